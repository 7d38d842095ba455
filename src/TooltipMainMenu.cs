/*
 * Shows the main menu's shared tooltip when the pointer enters a button and hides it when the
 * pointer leaves. On enter, it writes title and description text for the current language, chosen
 * by buttonType. Exit only hides the tooltip, so the text left on it comes from the last button
 * that was hovered.
 */
using UnityEngine;

public class TooltipMainMenu : MonoBehaviour {

    public MainMenu mainmenu;

    /// <summary>
    /// Selects the text set in SetButtonTypeTooltip. Only 0 is handled; any other value shows the
    /// tooltip with the text it already had.
    /// </summary>
    public int buttonType;

    private void Awake() {
    }

    public void OnMouseEnter_Button(GameObject thisButtonObject) {
        mainmenu.TooltipButton.SetActive(true);
        SetButtonTypeTooltip(mainmenu.TooltipButton);
    }
    public void OnMouseExit_Button(GameObject thisButtonObject) {
        mainmenu.TooltipButton.SetActive(false);
    }

    private void SetButtonTypeTooltip(GameObject tooltip) {
        switch (buttonType) {
            case 0:
                // Child 1 and child 2 of the tooltip must carry Text components. Any language
                // other than these three leaves both texts as they were.
                if (mainmenu.GetLanguage() == GameManager.Language.Chinese) {
                    tooltip.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "更换头像";
                    tooltip.transform.GetChild(2).GetComponent<UnityEngine.UI.Text>().text = "点击更改幸存者的头像";
                }
                if (mainmenu.GetLanguage() == GameManager.Language.Spanish) {
                    tooltip.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Cambiar retrato";
                    tooltip.transform.GetChild(2).GetComponent<UnityEngine.UI.Text>().text = "Haga clic para cambiar el retrato del sobreviviente";
                }
                if (mainmenu.GetLanguage() == GameManager.Language.Portuguese) {
                    tooltip.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>().text = "Alterar retrato";
                    tooltip.transform.GetChild(2).GetComponent<UnityEngine.UI.Text>().text = "Clique para mudar o retrato do sobrevivente";
                }
            break;
        }

        
    }
}

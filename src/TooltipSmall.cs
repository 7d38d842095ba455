/*
 * Shows one shared tooltip while the pointer is over this UI element and hides it when the pointer
 * leaves, using the EventSystem pointer callbacks. On enter, tooltipNumber picks one of twelve
 * label cases, and the text for the current language is written into the Text on the tooltip's
 * first child. The tooltip's FollowMouse component then receives this element's distance values,
 * and the tooltip is activated. The language is read from the GameManager on every enter, so a
 * language change shows on the next hover.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class TooltipSmall : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler {

    /// <summary>
    /// Shared tooltip object, which needs a FollowMouse component and a Text on child 0. Several
    /// elements may point at the same object, so whichever was entered last sets its text.
    /// </summary>
    public GameObject tooltip;
    /// <summary>
    /// Found by tag in Awake and read on every enter for the current language.
    /// </summary>
    GameManager gameManager;
    MapGenerator mapGenerator;

    /// <summary>
    /// Case index for SetTooltip, from 0 to 11. Any other value matches no case and leaves the text
    /// unchanged.
    /// </summary>
    public int tooltipNumber;
    /// <summary>
    /// Passed unchanged to FollowMouse.SetValues on each enter, together with distanceY.
    /// </summary>
    public float distanceX;
    public float distanceY;

    private void Awake() {
        // If no active object has the tag, FindGameObjectWithTag returns null and the chained
        // GetComponent throws. Both tagged objects must therefore exist in the scene before this
        // component wakes.
        gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
        mapGenerator = GameObject.FindGameObjectWithTag("generator").GetComponent<MapGenerator>();
    }

    /// <summary>
    /// Called by the EventSystem when the pointer enters this element. This needs an EventSystem in
    /// the scene and a graphic on this object that receives raycasts.
    /// </summary>
    public void OnPointerEnter(PointerEventData eventData) {
        // The text is set and the follow values are passed before activation, so the tooltip is
        // already filled when it appears.
        SetTooltip(tooltipNumber);
        // If the tooltip has no FollowMouse component, this call throws after the text has been
        // written and before the tooltip is shown.
        tooltip.GetComponent<FollowMouse>().SetValues(distanceX, distanceY);
        tooltip.SetActive(true);
    }

    public void OnPointerExit(PointerEventData eventData) {
        // Only hides the tooltip. Its text and follow values stay until the next enter overwrites
        // them.
        tooltip.SetActive(false);
    }

    private void SetTooltip(int tipNumber) {
        // Each case tests the three languages with separate if statements. GetLanguage returns one
        // value, so at most one branch writes, and any other language leaves the text untouched.
        switch(tipNumber) {
            case 0:
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) {
                    // The key letter in the label, here X, is only part of the displayed string;
                    // nothing in this class reacts to that key.
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "下个幸存者（X）";
                }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish) {
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Sobreviviente seguiente (X)";
                }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese) {
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Sobrevivente Seguinte (X)";
                }
            break;
            case 1:
                // OBJECTIVES MODULE
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) {
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Objectives";
                }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish) {
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Objetivos";
                }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese) {
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Objetivos";
                }
            break;
            case 2:
                // NPC MODULE
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) {
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "NPC团队&地点";
                }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish) {
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "NPC Grupos y Ubicaciones";
                }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese) {
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "NPC Grupos e Localizações";
                }
            break;
            case 3:
                // SURVIVAL MANUAL BUTTON
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) {
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "生存手册";
                }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish) {
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Libro de Supervivencia";
                }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese) {
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Livro de Sobrevivência";
                }
            break;
            case 4:
                // HOME CAMP BUTTON
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) {
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "大本营";
                }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish) {
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Campamento Casa";
                }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese) {
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Acampamento Casa";
                }
            break;
            case 5:
                // PREV GROUP BUTTON
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) {
                    // Cases 5 and 6 form a previous/next pair, with C and V shown in their labels.
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "上个幸存者 (C)";
                }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish) {
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Sobreviviente Anterior (C)";
                }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese) {
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Sobrevivente Anterior (C)";
                }
            break;
            case 6:
                // NEXT GROUP BUTTON
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) {
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "下个幸存者 (V)";
                }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish) {
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Sobreviviente Siguiente (V)";
                }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese) {
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Próximo Sobrevivente (V)";
                }
            break;
            case 7:
                // SWAP WEAPON BUTTON
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) {
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "切换备用武器";
                }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish) {
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Cambia al arma alternativa";
                }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese) {
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Troque para a arma alternativa";
                }
            break;
            case 8:
                // SHOW GRIDS BUTTON
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) {
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "显示网格";
                }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish) {
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Mostrar Cuadrículas";
                }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese) {
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Mostrar Grelhas";
                }
            break;
            case 9:
                // FOLLOW SURVIVOR BUTTON
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) {
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "视角跟随团队";
                }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish) {
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "La cámara sigue al grupo";
                }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese) {
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Câmera segue o grupo";
                }
            break;
            case 10:
                // SESSION INFORMATION BUTTON
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) {
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Session Information";
                }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish) {
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Información de la Sesión";
                }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese) {
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Informações da Sessão";
                }
            break;
            // Case 11 writes a full sentence rather than a short label, so the tooltip's Text
            // layout has to fit the longest of these strings.
            case 11:
                // SWAP ALL WEAPON BUTTON
                if (gameManager.GetLanguage() == GameManager.Language.Chinese) {
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Swaps to the alternative weapon of all group members.";
                }
                if (gameManager.GetLanguage() == GameManager.Language.Spanish) {
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Cambia al arma alternativa de todos los miembros del grupo.";
                }
                if (gameManager.GetLanguage() == GameManager.Language.Portuguese) {
                    tooltip.transform.GetChild(0).GetComponent<Text>().text = "Troca para a arma alternativa de todos os membros do grupo.";
                }
            break;
        }
    }
}

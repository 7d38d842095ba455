using UnityEngine;

public class MainMenu : MonoBehaviour
{
    public GameObject TooltipButton;

    // 0, 1 or 2 as GameManager.language; TooltipMainMenu has a text for each.
    public int language;

    public int GetLanguage()
    {
        return language;
    }
}

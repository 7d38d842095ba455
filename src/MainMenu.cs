using UnityEngine;

/// <summary>
/// The main menu scene's script, as far as the scripts here use it: the tooltip its buttons share,
/// and the language, which the menu reads from settings.txt as the game does.
/// </summary>
public class MainMenu : MonoBehaviour
{
    public GameObject TooltipButton;

    // 0, 1 or 2 as GameManager.language; TooltipMainMenu has a text for each.
    public int language;

    void Awake()
    {
        if (ES2.Exists("settings.txt?tag=language"))
        {
            language = ES2.Load<int>("settings.txt?tag=language");
        }
    }

    public int GetLanguage()
    {
        return language;
    }
}

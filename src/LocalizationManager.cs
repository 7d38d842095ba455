using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Holds the game's texts by key for the current language. Callers reach it through the static
/// instance, which the first LocalizationManager to wake sets.
/// </summary>
public class LocalizationManager : MonoBehaviour
{
    public static LocalizationManager instance;

    public Dictionary<string, string> localizedText = new Dictionary<string, string>();

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        LoadLocalizedText("localization.txt");
    }

    /// <summary>
    /// Reads the texts from a file of key=text lines shipped with the game.
    /// </summary>
    void LoadLocalizedText(string fileName)
    {
        foreach (string line in File.ReadAllLines(Path.Combine(Application.streamingAssetsPath, fileName)))
        {
            int separator = line.IndexOf('=');
            if (separator > 0)
            {
                localizedText[line.Substring(0, separator)] = line.Substring(separator + 1).Replace("\\n", "\n");
            }
        }
    }

    /// <summary>
    /// Returns the text stored for key. A key with no text returns the key itself, so a missing
    /// entry shows up in the UI instead of leaving the label empty.
    /// </summary>
    public string GetLocalizedValue(string key)
    {
        string result;
        if (localizedText.TryGetValue(key, out result))
        {
            return result;
        }
        return key;
    }
}

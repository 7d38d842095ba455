using System.Collections.Generic;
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

using UnityEngine;

/// <summary>
/// One notification of the pool under GameManager.NotificationArea. GameManager reuses the first
/// one whose isActivated is false, sets its portrait and text, then its type, which activates it.
/// </summary>
public class NotificationScript : MonoBehaviour
{
    public bool isActivated;

    int typeOfNotification = -1;
    // The group or location the notification is about.
    GameObject objectOfNotification;
    int indexOfPortraitToShow = -1;
    string textOfTooltip = "";

    /// <summary>
    /// Set last by every caller: stores the type and its object and marks the notification active.
    /// </summary>
    public void SetTypeOfNotification(int type, GameObject objectOfTheNotification)
    {
        typeOfNotification = type;
        objectOfNotification = objectOfTheNotification;
        isActivated = true;
        gameObject.SetActive(true);
    }

    public void SetTextOfTooltip(string text)
    {
        textOfTooltip = text;
    }

    public void SetIndexOfPortraitToShow(int index)
    {
        indexOfPortraitToShow = index;
    }

    /// <summary>
    /// Frees the notification for reuse.
    /// </summary>
    public void RemoveNotification()
    {
        isActivated = false;
        objectOfNotification = null;
        gameObject.SetActive(false);
    }
}

using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// One notification of the pool under GameManager.NotificationArea. GameManager reuses the first
/// one whose isActivated is false, sets its portrait and text, then its type, which activates it.
/// Hovering shows its text in GameManager.NotificationInfoTooltip; a click points the camera at the
/// group or location it is about.
/// </summary>
public class NotificationScript : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler
{
    public bool isActivated;

    int typeOfNotification = -1;
    // The group or location the notification is about.
    GameObject objectOfNotification;
    int indexOfPortraitToShow = -1;
    string textOfTooltip = "";

    GameManager gameManager;

    void Awake()
    {
        gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
    }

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

    /// <summary>
    /// The tooltip's text is its child 0, as for the other shared tooltips.
    /// </summary>
    public void OnPointerEnter(PointerEventData eventData)
    {
        gameManager.NotificationInfoTooltip.transform.GetChild(0).GetComponent<Text>().text = textOfTooltip;
        gameManager.NotificationInfoTooltip.SetActive(true);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        gameManager.NotificationInfoTooltip.SetActive(false);
    }

    /// <summary>
    /// Moves the camera target 60 units above the object, as the game does for its other views.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        Camera.main.GetComponent<CameraRTS>().target.transform.position = objectOfNotification.transform.position + new Vector3(0, 60, 0);
    }
}

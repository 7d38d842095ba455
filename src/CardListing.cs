using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A character card of the selected group's listing. Dragging it carries its character to the drop
/// zones that give jobs (AssignBuilderDropCard, AssignTrainStatsDropCard).
/// </summary>
public class CardListing : MonoBehaviour, IBeginDragHandler
{
    // The flashing sign (WarningSign) over the card.
    public GameObject warningSign;

    /// <summary>
    /// Shows the card's warning (the character is infected).
    /// </summary>
    public void SetWarning()
    {
        warningSign.SetActive(true);
    }

    public void DisableWarning()
    {
        warningSign.SetActive(false);
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        GameManager gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
        gameManager.isDraggingCharacterCard = true;
        gameManager.numberOfCharacterCardBeingDragged = System.Array.IndexOf(gameManager.characterGroupListingList, gameObject);
    }
}

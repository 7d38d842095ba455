using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A character card of the selected group's listing. Dragging it carries its character to the drop
/// zones that give jobs (AssignBuilderDropCard, AssignTrainStatsDropCard). A hover that lasts
/// shows TooltipCharCards.
/// </summary>
public class CardListing : MonoBehaviour, IBeginDragHandler, IPointerEnterHandler, IPointerExitHandler
{
    // The hover is counted in frames; the code gives no length: 15 frames, half a second at 30 frames a second.
    const int framesOfHoverToShowTooltip = 15;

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

    public void OnPointerEnter(PointerEventData eventData)
    {
        GameManager gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
        gameManager.mouseOverCardChar = true;
        StartCoroutine(CountHover(gameManager));
    }

    // timerMouseOnCards counts the hover's frames until the tooltip shows, unless the pointer leaves first.
    IEnumerator CountHover(GameManager gameManager)
    {
        while (gameManager.mouseOverCardChar && gameManager.timerMouseOnCards < framesOfHoverToShowTooltip)
        {
            gameManager.timerMouseOnCards++;
            yield return null;
        }
        gameManager.TooltipCharCards.SetActive(gameManager.mouseOverCardChar);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        GameManager gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
        gameManager.mouseOverCardChar = false;
        gameManager.timerMouseOnCards = 0;
        gameManager.TooltipCharCards.SetActive(false);
    }
}

using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A survivor card of the split/join panel, in SplitJoinListOfCharactersSelected or
/// SplitJoinListOfCharactersDestiny, whose card i shows survivor i of that list. Hovering it shows
/// the survivor in SplitJoinCharacterCardInfo; dragging it picks the survivor up for the other
/// list's SplitJoinDropCard.
/// </summary>
public class SplitJoinCharacterCard : MonoBehaviour, IBeginDragHandler, IPointerEnterHandler
{
    public bool isFromSelectedCharacterGroup;

    GameManager gameManager => GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();

    public void OnBeginDrag(PointerEventData eventData)
    {
        gameManager.numberOfCharacterCardBeingDragged = transform.GetSiblingIndex();
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        gameManager.RefreshSplitJoinCharacterInfoTooltip(transform.GetSiblingIndex(), isFromSelectedCharacterGroup);
    }
}

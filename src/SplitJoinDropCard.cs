using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A list of survivor cards of the split/join panel. A card of the other list dropped on it moves
/// its survivor over to this list's side, and the panel is redrawn.
/// </summary>
public class SplitJoinDropCard : MonoBehaviour, IDropHandler
{
    public bool isSelectedCharacterGroupList;

    public void OnDrop(PointerEventData eventData)
    {
        GameManager gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
        // Only a card of the panel's other list is taken; whatever else is dropped here is ignored.
        GameObject otherList = isSelectedCharacterGroupList ? gameManager.SplitJoinListOfCharactersDestiny : gameManager.SplitJoinListOfCharactersSelected;
        if (eventData.pointerDrag == null || eventData.pointerDrag.transform.parent != otherList.transform)
            return;
        if (isSelectedCharacterGroupList)
            gameManager.MoveAuxCharacterToCurrentGroup();
        else
            gameManager.MoveAuxCharacterToDestiny();
        gameManager.RefreshSplitJoinCharactersPortraits();
    }
}

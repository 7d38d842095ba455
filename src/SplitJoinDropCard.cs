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
        bool isFromSelectedCharacterGroup = eventData.pointerDrag.GetComponent<SplitJoinCharacterCard>().isFromSelectedCharacterGroup;
        if (isFromSelectedCharacterGroup == isSelectedCharacterGroupList)
            return;
        if (isFromSelectedCharacterGroup)
            gameManager.MoveAuxCharacterToDestiny();
        else
            gameManager.MoveAuxCharacterToCurrentGroup();
        gameManager.RefreshSplitJoinCharactersPortraits();
    }
}

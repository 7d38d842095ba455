/*
 * Drives one inventory slot on the split/join screen or the camp-store transfer screen. Hovering
 * shows a child highlight and GameManager's tooltip for this slot's index. Clicking asks
 * GameManager to move the item at that index between the current group and the destination group,
 * then refreshes either the store or the split/join portraits. Awake looks up the shared objects
 * by tag, so hover and click depend on it having run.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ItemSplitJoin : MonoBehaviour, IPointerClickHandler
{
	public GameObject itemImageSlot;

	private GameObject itemImageToMove;

	private GameManager gameManager;

	private MapGenerator mapGenerator;

	private GameObject canvas;

	public int indexInTheInventory;

	private bool isLongHover;

	private bool isTransferToStoreItem;

	public bool isCurrentSelectedCharacterGroupItem;

	public bool isDestinyCharacterGroupItem;

	private Vector2 pos;

	/// <summary>
	/// Once this is set, clicks refresh the camp store instead of the split/join portraits; nothing
	/// in this class clears it again.
	/// </summary>
	public void SetIsTransferToStoreItem()
	{
		isTransferToStoreItem = true;
	}

	public void OnMouseEnter_Button(GameObject thisButtonObject)
	{
		// Child 0 of the button serves as the hover highlight, and OnMouseExit_Button hides it
		// again.
		thisButtonObject.transform.GetChild(0).gameObject.SetActive(value: true);
		isLongHover = true;
		gameManager.SetCorrectTooltip(false, base.gameObject, indexInTheInventory, false, false, isCurrentSelectedCharacterGroupItem, isDestinyCharacterGroupItem);
		gameManager.isMouseOverInventorySlot = true;
		gameManager.numberOfEquipmentWithMouseOver = indexInTheInventory;
	}

	public void OnMouseExit_Button(GameObject thisButtonObject)
	{
		thisButtonObject.transform.GetChild(0).gameObject.SetActive(value: false);
		isLongHover = false;
		gameManager.TooltipItemSlot.SetActive(value: false);
	}

	private void Awake()
	{
		gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
		mapGenerator = GameObject.FindGameObjectWithTag("generator").GetComponent<MapGenerator>();
		canvas = GameObject.FindGameObjectWithTag("canvas");
		itemImageToMove = GameObject.FindGameObjectWithTag("itemMover");
	}

	public void OnPointerClick(PointerEventData eventData)
	{
		// The tooltip is hidden before any move, whichever branch then runs.
		gameManager.TooltipItemSlot.SetActive(value: false);
		if (isTransferToStoreItem)
		{
			// The two flags are checked independently, so a slot with both set triggers both moves
			// in this order. With neither set, a click only hides the tooltip.
			if (isCurrentSelectedCharacterGroupItem)
			{
				gameManager.MoveAuxItemToDestiny(indexInTheInventory);
				gameManager.RefreshStoreAtCamp();
			}
			if (isDestinyCharacterGroupItem)
			{
				gameManager.MoveAuxItemToCurrentGroup(indexInTheInventory);
				gameManager.RefreshStoreAtCamp();
			}
		}
		else
		{
			if (isCurrentSelectedCharacterGroupItem)
			{
				gameManager.MoveAuxItemToDestiny(indexInTheInventory);
				gameManager.RefreshSplitJoinCharactersPortraits();
			}
			if (isDestinyCharacterGroupItem)
			{
				gameManager.MoveAuxItemToCurrentGroup(indexInTheInventory);
				gameManager.RefreshSplitJoinCharactersPortraits();
			}
		}
	}
}

using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// An item slot: of the group's inventory (InventoryContent), of the camp storage tab's group list
/// or storage list, or one of the stats panel's equipment slots. Hovering shows the item's tooltip,
/// clicking selects or deselects the item, dragging picks it up for the equipment slots, where a
/// drop equips it. The tooltip's buttons act on the slot last hovered.
/// </summary>
public class ItemSlotScript : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler, IPointerClickHandler, IBeginDragHandler, IDropHandler
{
    // The index of this slot's item in the inventory it shows; for an equipment slot, the slot's
    // number as SetCorrectTooltip reads it (0 weapon, 1 cloth, 2 and 3 utility, 4 helmet, 5
    // secondary weapon).
    public int indexInTheInventory;

    public bool isCharacterSlot, isEncampmentStorageInventory, isEncampmentGroupInventory;

    GameManager gameManager => GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();

    public void OnPointerEnter(PointerEventData eventData)
    {
        gameManager.itemSlotWithMouseOver = this;
        gameManager.isMouseOverInventorySlot = !isCharacterSlot;
        gameManager.numberOfEquipmentWithMouseOver = indexInTheInventory;
        gameManager.SetCorrectTooltip(isCharacterSlot, gameObject, indexInTheInventory, isEncampmentStorageInventory, isEncampmentGroupInventory, false, false);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        gameManager.TooltipItemSlot.SetActive(false);
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (isEncampmentStorageInventory || isEncampmentGroupInventory)
        {
            SelectItemOnEncampment();
        }
        else if (!isCharacterSlot)
        {
            // The inventory open during a talk is the offer's (ChooseDiplomacyOption 1).
            gameManager.SelectItemOnInventory(indexInTheInventory, eventData.button == PointerEventData.InputButton.Right, gameManager.DiplomaticChatPanel.activeSelf);
        }
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        gameManager.currentSlotIndexBeingDragged = indexInTheInventory;
    }

    /// <summary>
    /// An inventory item dropped on an equipment slot is equipped there.
    /// </summary>
    public void OnDrop(PointerEventData eventData)
    {
        if (isCharacterSlot)
        {
            gameManager.EquipInventoryItem(gameManager.currentSlotIndexBeingDragged, indexInTheInventory);
        }
    }

    /// <summary>
    /// Marks (child 1) or unmarks the item for PressTransferItems. A selection in the other list
    /// than the last one starts again, since a transfer moves the items of one list.
    /// </summary>
    void SelectItemOnEncampment()
    {
        if (isEncampmentStorageInventory ? gameManager.wasGroupInventoryLastSelection : gameManager.wasStorageInventoryLastSelection)
        {
            gameManager.encampmentSelectedItems.Clear();
            gameManager.DeselectAllEncampmentGroupInventoryItems();
            gameManager.DeselectAllEncampmentStorageInventoryItems();
        }
        gameManager.wasStorageInventoryLastSelection = isEncampmentStorageInventory;
        gameManager.wasGroupInventoryLastSelection = isEncampmentGroupInventory;
        GameObject mark = transform.GetChild(1).gameObject;
        mark.SetActive(!mark.activeSelf);
        if (mark.activeSelf)
        {
            gameManager.encampmentSelectedItems.Add(indexInTheInventory);
        }
        else
        {
            gameManager.encampmentSelectedItems.Remove(indexInTheInventory);
        }
    }

    /// <summary>
    /// The tooltip's button (TooltipItemSlot child 6 to 10) as SetCorrectTooltip labelled it for
    /// this slot: on an equipment slot 6 unequips; at the camp 6 transfers the item and 7 scraps
    /// it; in the inventory 6 uses food and medicine and equips the rest, 7 and 8 discard, 9
    /// groups the ammo and 10 equips a weapon as the secondary one.
    /// </summary>
    public void PressTooltipButton(int button)
    {
        CharacterGroup group = gameManager.mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>();
        if (isCharacterSlot)
        {
            if (button == 6)
                gameManager.UnequipItem(indexInTheInventory);
            return;
        }
        Item item = isEncampmentStorageInventory ? gameManager.auxCurrentLocation.GetComponent<Location>().GetItemsInInventory()[indexInTheInventory]
            : group.GetItemsInInventory()[indexInTheInventory];
        if (isEncampmentStorageInventory || isEncampmentGroupInventory)
        {
            if (button == 6)
            {
                if (!transform.GetChild(1).gameObject.activeSelf)
                    SelectItemOnEncampment();
                gameManager.PressTransferItems();
            }
            if (button == 7 && item.IsScrapable())
                gameManager.DisplayScrapConfirmationPanel(isEncampmentStorageInventory, indexInTheInventory);
            else if (button == 7)
                gameManager.SetMessageCantScrapThatItem();
            return;
        }
        if (button == 6 && (item.IsFood() || item.GetTypeOfItem() == Item.TypeOfItem.isMedicalConsumable))
        {
            group.UseItem(gameManager.currentSelectedCharacterIndex, indexInTheInventory);
            gameManager.RefreshAfterEquipmentChange(group, -1);
        }
        else if (button == 6 || button == 10)
            gameManager.EquipInventoryItem(indexInTheInventory, button == 10 ? 5 : gameManager.EquipmentSlotOf(item));
        if (button == 7 || button == 8)
            gameManager.AskToThrowAwayItem(indexInTheInventory);
        if (button == 9)
        {
            group.GroupAmmo(indexInTheInventory);
            gameManager.RefreshAfterEquipmentChange(group, -1);
        }
    }
}

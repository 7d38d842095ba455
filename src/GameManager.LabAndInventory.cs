/*
 * Handles the camp's lab, the camp-to-inventory resource transfer and the inventory panel for the
 * map generator's selected character group, all by reaching fixed child indices under the panel
 * objects. The lab code switches the lab section between an idle layout and a crafting layout
 * driven by the current location's med being crafted, and fills worker cards into the first free
 * slot. Resource transfers move one unit from the location's counters into the group's item list,
 * then redraw the camp counters and storage. The inventory refresh builds slot prefabs lazily,
 * tracked by currentSlotsCreated, and greys out capacity lost to dead characters.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Fills the first inactive card under lab child 2 with the chosen character's portrait and
    /// character ID, then stops, so each call uses at most one card and does nothing when every
    /// card is already shown. indexOfCharacterCard indexes both characterGroupListingList and the
    /// selected group's character list, so the two must share the same order. The card's field
    /// named indexOfCharacterCard receives the characterID, not the list index.
    /// </summary>
    private void SetAssignToCrafMedtCharacterCards(int indexOfCharacterCard)
    {
        for (int i = 0; i < EncampmentArmouryPanel.transform.GetChild(3).GetChild(2).childCount; i++)
        {
            if (!EncampmentArmouryPanel.transform.GetChild(3).GetChild(2).GetChild(i).gameObject.activeSelf)
            {
                EncampmentArmouryPanel.transform.GetChild(3).GetChild(2).GetChild(i).GetChild(0).GetChild(0).GetComponent<Image>().sprite = characterGroupListingList[indexOfCharacterCard].transform.GetChild(1).GetChild(0).GetComponent<Image>().sprite;
                // The card is turned on here, so the next call skips it and takes the next free
                // slot.
                EncampmentArmouryPanel.transform.GetChild(3).GetChild(2).GetChild(i).gameObject.SetActive(true);
                EncampmentArmouryPanel.transform.GetChild(3).GetChild(2).GetChild(i).GetComponent<LocationZoneCard>().indexOfCharacterCard = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacterCard].characterID;
                EncampmentArmouryPanel.transform.GetChild(3).GetChild(2).GetChild(i).GetChild(1).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("crafting");
                return;
            }
        }
    }
    /// <summary>
    /// Chooses between two layouts of the lab section (armoury child 3). Children 0 and 1 belong to
    /// the idle state and children 2 to 6 to the crafting state, so both branches must set all
    /// seven children.
    /// </summary>
    public void RefreshLabPanel()
    {
        if (auxCurrentLocation.GetComponent<Location>().GetMedBeingCrafted() != null)
        {
            //meds in crafting
            EncampmentArmouryPanel.transform.GetChild(3).GetChild(0).gameObject.SetActive(false);
            EncampmentArmouryPanel.transform.GetChild(3).GetChild(1).gameObject.SetActive(false);
            EncampmentArmouryPanel.transform.GetChild(3).GetChild(2).gameObject.SetActive(true);
            EncampmentArmouryPanel.transform.GetChild(3).GetChild(3).gameObject.SetActive(true);
            EncampmentArmouryPanel.transform.GetChild(3).GetChild(4).gameObject.SetActive(true);
            EncampmentArmouryPanel.transform.GetChild(3).GetChild(5).gameObject.SetActive(true);
            EncampmentArmouryPanel.transform.GetChild(3).GetChild(6).gameObject.SetActive(true);
            // Worker cards are rebuilt before the status text is chosen, and that text depends on
            // whether anyone is assigned to crafting.
            RefreshSurvivorsAssignToProduceMeds();

            // With nobody assigned, child 3 shows a prompt to assign workers instead of a turn
            // countdown.
            if (!HasAtLeastOnePersonCraftingMeds())
            {
                // The language checks are separate ifs, not else-ifs, and only the three languages
                // listed write text here, so any other language leaves child 3's text unchanged.
                if (language == Language.Chinese)
                {
                    EncampmentArmouryPanel.transform.GetChild(3).GetChild(3).GetComponent<Text>().text = "分配负责制作的幸存者";
                }
                if (language == Language.Spanish)
                {
                    EncampmentArmouryPanel.transform.GetChild(3).GetChild(3).GetComponent<Text>().text = "Asignar personas para produzir";
                }
                if (language == Language.Portuguese)
                {
                    EncampmentArmouryPanel.transform.GetChild(3).GetChild(3).GetComponent<Text>().text = "Atribua pessoas para produzir";
                }                             
            }
            else
            {
                
                if (language == Language.Chinese)
                {
                    // The remaining-turns count is appended after a line break, so child 3 shows
                    // two lines.
                    EncampmentArmouryPanel.transform.GetChild(3).GetChild(3).GetComponent<Text>().text = "制作中\n剩余回合：" + GetTurnsUntilCraftingMedIsCompleted();
                }
                if (language == Language.Spanish)
                {
                    EncampmentArmouryPanel.transform.GetChild(3).GetChild(3).GetComponent<Text>().text = "A produzir\nTurnos restantes: " + GetTurnsUntilCraftingMedIsCompleted();
                }
                if (language == Language.Portuguese)
                {
                    EncampmentArmouryPanel.transform.GetChild(3).GetChild(3).GetComponent<Text>().text = "Produzindo\nTurnos restantes: " + GetTurnsUntilCraftingMedIsCompleted();
                }
            }                
            //REFRESH ITEM PRODUCING
            SetCorrectItemImageAccordingToItem(EncampmentArmouryPanel.transform.GetChild(3).GetChild(4).GetChild(2).gameObject, auxCurrentLocation.GetComponent<Location>().GetMedBeingCrafted());
            // Shows the current number of crafting workers over a fixed cap of 6, for example
            // "4/6".
            EncampmentArmouryPanel.transform.GetChild(3).GetChild(5).GetComponent<Text>().text = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfMedCraftingWorkersReal() + "/6";                      
        }
        else
        {
            EncampmentArmouryPanel.transform.GetChild(3).GetChild(0).gameObject.SetActive(true);
            EncampmentArmouryPanel.transform.GetChild(3).GetChild(1).gameObject.SetActive(true);
            EncampmentArmouryPanel.transform.GetChild(3).GetChild(2).gameObject.SetActive(false);
            EncampmentArmouryPanel.transform.GetChild(3).GetChild(3).gameObject.SetActive(false);
            EncampmentArmouryPanel.transform.GetChild(3).GetChild(4).gameObject.SetActive(false);
            EncampmentArmouryPanel.transform.GetChild(3).GetChild(5).gameObject.SetActive(false);
            EncampmentArmouryPanel.transform.GetChild(3).GetChild(6).gameObject.SetActive(false);
        }
    }    
    
    /// <summary>
    /// resourceNumber comes from the camp resource buttons and ranges from 0 to 5. Each case moves
    /// one unit from one location counter into the selected group as a new Item with that case's
    /// ID. The move happens only when that counter is above zero, so a press on an empty resource
    /// or an unknown number changes nothing, though the labels below are still redrawn.
    /// </summary>
    public void PressSendResourceToInventory(int resourceNumber)
    {
        // The click sound plays before the capacity check, so it also plays when the transfer is
        // refused.
        soundClickSelect.Play();
        // Capacity is checked once, before the switch, and each press adds at most one item.
        if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().InventoryIsFull())
        {
            switch (resourceNumber)
            {
                case 0:
                    if (auxCurrentLocation.GetComponent<Location>().GetWoodInNumber() > 0)
                    {
                        // The item is added before the counter is decremented. Both must happen
                        // together, or a unit would be lost or duplicated.
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Add(new Item(1001));
                        auxCurrentLocation.GetComponent<Location>().SubtractWood();
                    }
                    
                    break;
                case 1:
                    if (auxCurrentLocation.GetComponent<Location>().GetConstructionMaterialsNumber() > 0)
                    {
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Add(new Item(1002));
                        auxCurrentLocation.GetComponent<Location>().SubtractConstructionMaterials();
                    }
                    break;
                case 2:
                    if (auxCurrentLocation.GetComponent<Location>().GetToolsNumber() > 0)
                    {
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Add(new Item(1005));
                        auxCurrentLocation.GetComponent<Location>().SubtractTools();
                    }
                    break;
                case 3:
                    if (auxCurrentLocation.GetComponent<Location>().GetMechanicPiecesNumber() > 0)
                    {
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Add(new Item(1004));
                        auxCurrentLocation.GetComponent<Location>().SubtractMechanicPieces();
                    }
                    break;
                case 4:
                    if (auxCurrentLocation.GetComponent<Location>().GetCircuitsNumber() > 0)
                    {
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Add(new Item(1003));
                        auxCurrentLocation.GetComponent<Location>().SubtractCircuits();
                    }
                    break;
                case 5:
                    if (auxCurrentLocation.GetComponent<Location>().GetAdvancedToolsNumber() > 0)
                    {
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Add(new Item(1006));
                        auxCurrentLocation.GetComponent<Location>().SubtractAdvancedTools();
                    }
                    break;               
            }
            
            
            // The counter labels sit at odd child indices from 1 to 11, in the same order as the
            // switch cases. All six are rewritten, whichever resource moved.
            EncampmentResourcesHolder.transform.GetChild(1).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetWoodInNumber();
            EncampmentResourcesHolder.transform.GetChild(3).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetConstructionMaterialsNumber();
            EncampmentResourcesHolder.transform.GetChild(5).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetToolsNumber();
            EncampmentResourcesHolder.transform.GetChild(7).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetMechanicPiecesNumber();
            EncampmentResourcesHolder.transform.GetChild(9).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetCircuitsNumber();
            EncampmentResourcesHolder.transform.GetChild(11).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetAdvancedToolsNumber();
            // Refreshes the storage view too, since the location's stock has changed.
            RefreshEncampmentStorageHolder();
        }
        else
        {
            // When the inventory is full, nothing is taken from the location.
            SetMessageInventoryIsFull();
        }        
    }
    
    //INVENTORY PANEL
    public void OnClick_OpenInventory(bool openFromButton)
    {
        soundClickSelect.Play();
        // -1 marks that no camp building panel is open. The camp, location, split/join and dialog
        // panels close first, so the inventory is the only panel showing.
        currentEncampmentBuildingOpen = -1;
        EncampmentManagerPanel.SetActive(false);
        LocationPanel.SetActive(false);
        DisableSplitJoinMode();
        CloseSplitJoinGroupPanel();

        TooltipsTutorialLocation.SetActive(false);
        TooltipsTutorialEncampment.SetActive(false);
        TooltipsTutorialAssignJob.SetActive(false);
        AttackDialogPanelChoice.SetActive(false);
        
        // Opening the inventory while tutorial step Tut6 is visible moves the tutorial forward
        // with step argument 5.
        if (Tut6.activeSelf)
        {
            PressContinueTutorial(5);
        }

        
        if (openFromButton)
        {
            // Inventory child 15 is hidden only when the panel is opened from the button, and this
            // happens before the toggle check.
            InventoryUI.transform.GetChild(15).gameObject.SetActive(false);
        }
        
        if (InventoryUI.activeSelf & openFromButton)
        {
            OnClick_CloseInventory();
        }
        else
        {
            InventoryUI.SetActive(true);
            
            // The carry text is set before the slots are redrawn, and both come from the same
            // selected group.
            InventoryUI.transform.GetChild(3).GetComponent<Text>().text = GetCurrentAndMaxCarryValue();
            RefreshInventoryOfSelectedCharacterGroup(mapGenerator.selectedCharacterGroup);
        }   
    }
    public void OnClick_CloseInventory()
    {
        // Closing the inventory also clears the pending diplomacy choice, stored as -1, and hides
        // both tooltips, so none stays visible over a panel that is no longer shown.
        chooseDiplomacy = -1;
        soundClickSelect.Play();
        InventoryUI.SetActive(false);
        
        TooltipItemSlot.SetActive(false);
        TooltipPerk.SetActive(false);
    }
    
    private string GetCurrentAndMaxCarryValue()
    {
        return mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetCarryValuesFormattedString();
    }

    /// <summary>
    /// Builds or refreshes one UI slot for each unit of thisCharGroup's max carry value, reusing
    /// slots already created. Each slot uses child 3 for the item image, child 6 for a second
    /// element hidden on empty slots, and children 4 and 5 as the blocked overlay. Any current
    /// selection is cleared first, because slot contents may change.
    /// </summary>
    public void RefreshInventoryOfSelectedCharacterGroup(GameObject thisCharGroup)
    {
        DeselectAnyInventoryItem();
            
        // Each dead character (health 0 or less) still counts toward max carry, but its carry
        // value is added here as unusable space that gets blocked at the end of the grid.
        int unusableInventorySpace = 0;
        bool isThereAnyDeadCharacter = false;
        for (int i = 0; i < thisCharGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count; i++)
        {
            if (thisCharGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentHealth <= 0)
            {
                unusableInventorySpace += thisCharGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].GetCarryValueOfCharacter();
                isThereAnyDeadCharacter = true;
            }
        }

        for (int i = 0; i < thisCharGroup.GetComponent<CharacterGroup>().GetMaxCarryValue(); i++)
        {
            // New slots are appended to InventoryContent in index order. The GetChild(i) calls
            // below reach the new object only while InventoryContent holds exactly
            // currentSlotsCreated children.
            if (i >= currentSlotsCreated)
            {
                //create slot prefabs because there aren't any created
                GameObject newObj = Instantiate(InventorySlotItemPrefab,new Vector3(0f,0f,0f), Quaternion.identity);
                newObj.transform.SetParent(InventoryContent.transform);
                newObj.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);
                newObj.GetComponent<ItemSlotScript>().indexInTheInventory = i;
                // The bound check runs first, so the inventory list is indexed only below the
                // current max carry value. Slots past that value, or empty ones, are shown as
                // empty.
                if (i < thisCharGroup.GetComponent<CharacterGroup>().GetCurrentMaxCarryValue() && thisCharGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[i] != null)
                {
                    SetCorrectItemImageAccordingToItem(newObj.transform.GetChild(3).gameObject, thisCharGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[i]);
                }
                else
                {
                    //disable the entire slot
                    InventoryContent.transform.GetChild(i).GetChild(6).gameObject.SetActive(false);
                    InventoryContent.transform.GetChild(i).GetChild(3).gameObject.SetActive(false);
                }

                //check if unusable inventory space needs to be blocked
                if (i >= thisCharGroup.GetComponent<CharacterGroup>().GetMaxCarryValue() - unusableInventorySpace && isThereAnyDeadCharacter)
                {
                    InventoryContent.transform.GetChild(i).GetChild(4).gameObject.SetActive(true);
                    InventoryContent.transform.GetChild(i).GetChild(5).gameObject.SetActive(true);
                }
                else
                {
                    InventoryContent.transform.GetChild(i).GetChild(4).gameObject.SetActive(false);
                    InventoryContent.transform.GetChild(i).GetChild(5).gameObject.SetActive(false);
                }

                // The counter grows only after the slot is set up, so the next refresh treats
                // index i as an existing slot.
                currentSlotsCreated++;
            }
            else
            {
                //refresh current slots to display new data
                if (i < thisCharGroup.GetComponent<CharacterGroup>().GetCurrentMaxCarryValue())
                {
                    SetCorrectItemImageAccordingToItem(InventoryContent.transform.GetChild(i).gameObject.transform.GetChild(3).gameObject,thisCharGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[i]);

                    //check if unusable inventory space needs to be blocked
                    if (i >= thisCharGroup.GetComponent<CharacterGroup>().GetMaxCarryValue() - unusableInventorySpace && isThereAnyDeadCharacter)
                    {
                        InventoryContent.transform.GetChild(i).GetChild(4).gameObject.SetActive(true);
                        InventoryContent.transform.GetChild(i).GetChild(5).gameObject.SetActive(true);
                    }
                    else
                    {
                        InventoryContent.transform.GetChild(i).GetChild(4).gameObject.SetActive(false);
                        InventoryContent.transform.GetChild(i).GetChild(5).gameObject.SetActive(false);
                    }   
                }
                else
                {
                    //disable this extra slot
                    InventoryContent.transform.GetChild(i).GetChild(3).gameObject.SetActive(false);
                    InventoryContent.transform.GetChild(i).GetChild(6).gameObject.SetActive(false);
                    
                    //check if unusable inventory space needs to be blocked
                    if (i >= thisCharGroup.GetComponent<CharacterGroup>().GetMaxCarryValue() - unusableInventorySpace && isThereAnyDeadCharacter)
                    {
                        InventoryContent.transform.GetChild(i).GetChild(4).gameObject.SetActive(true);
                        InventoryContent.transform.GetChild(i).GetChild(5).gameObject.SetActive(true);
                    }
                    else
                    {
                        InventoryContent.transform.GetChild(i).GetChild(4).gameObject.SetActive(false);
                        InventoryContent.transform.GetChild(i).GetChild(5).gameObject.SetActive(false);
                    }   
                }
            }
        }

        // Slots created for a larger group earlier are kept but hidden when this group's max carry
        // is smaller. Only the first max-carry slots stay active.
        for (int i = 0; i < InventoryContent.transform.childCount; i++)
        {
            if (i < thisCharGroup.GetComponent<CharacterGroup>().GetMaxCarryValue())
            {
                InventoryContent.transform.GetChild(i).gameObject.SetActive(true);
            }
            else
            {
                InventoryContent.transform.GetChild(i).gameObject.SetActive(false);
            }
        }        
    }
   
    
}

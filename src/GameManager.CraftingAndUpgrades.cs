/*
 * Drives the encampment's crafting and weapon-upgrade panels for the location in
 * auxCurrentLocation and the group in mapGenerator.selectedCharacterGroup. Accepting a craft gives
 * the chosen Item to the Location as its item or med job, charges its six cost entries through
 * SpendResourcesByCost, then rewrites the six resource counters in EncampmentResourcesHolder.
 * Cancelling has the Location refund the cost, clears the job and removes the group's matching
 * crafting jobs. The upgrade panel lists each group member holding a firearm, reusing pooled rows
 * counted by workshopUpgradeSlotsCreated. Nearly all UI is reached by child index, so this code
 * depends on the order of children in each panel's hierarchy.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Commits the choice made in the craft panel. The chosen row's Item goes to the armoury job
    /// for categories 0 to 2 or to the med job for category 3, and each path refreshes only its own
    /// panel. The spending and counter refresh at the end run whatever the category is.
    /// </summary>
    public void PressAcceptCraftItem()
    {
        soundClickSelect.Play();
        // Hides the craft panel, which is child 4 of the armoury panel and the same object
        // PressCraftMedEquipment opens.
        EncampmentArmouryPanel.transform.GetChild(4).gameObject.SetActive(false);

        // The selected row's ArmouryItem component carries the Item.
        // currentIndexOfCraftEquipmentSelected must be a valid child index of the workshop list,
        // or GetChild throws.
        Item itemBeingCrafted = EncampmentArmouryWorkshopList.transform.GetChild(currentIndexOfCraftEquipmentSelected).gameObject
            .GetComponent<ArmouryItem>().item;

        // Categories 0, 1 and 2 all share the Location's single item slot. The item is set before
        // the craft times, so the times are set for this item.
        if (currentCraftEquipmentSelected == 0 || currentCraftEquipmentSelected == 1 || currentCraftEquipmentSelected == 2)
        {
            auxCurrentLocation.GetComponent<Location>().SetItemBeingCrafted(itemBeingCrafted);
            auxCurrentLocation.GetComponent<Location>().SetCraftTimesAccordingToItem();
            RefreshArmouryPanel();
        }

        // Category 3 is the value PressCraftMedEquipment passes to RefreshCraftEquipmentPanel. It
        // uses the Location's separate med slot and the lab panel instead.
        if (currentCraftEquipmentSelected == 3)
        {
            auxCurrentLocation.GetComponent<Location>().SetMedBeingCrafted(itemBeingCrafted);
            auxCurrentLocation.GetComponent<Location>().SetCraftMedTimesAccordingToItem();
            RefreshLabPanel();
        }

        // Clears the open-panel flag to match the panel hidden at the top of the method.
        hasCraftItemPanelOpen = false;
        // GetCost() is read at indices 0 through 5, so the cost array needs at least six entries.
        // Each entry is passed by position as one argument to SpendResourcesByCost.
        SpendResourcesByCost(itemBeingCrafted.GetCost()[0], itemBeingCrafted.GetCost()[1], itemBeingCrafted.GetCost()[2], itemBeingCrafted.GetCost()[3], itemBeingCrafted.GetCost()[4], itemBeingCrafted.GetCost()[5]);

        // The six counters sit on the odd children 1, 3, 5, 7, 9 and 11 of the holder. Prefixing
        // "" turns each number returned by the Location into text. They are read after spending,
        // so they show the reduced totals.
        EncampmentResourcesHolder.transform.GetChild(1)
                .GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetWoodInNumber();
        EncampmentResourcesHolder.transform.GetChild(3)
                .GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetConstructionMaterialsNumber();
        EncampmentResourcesHolder.transform.GetChild(5)
                .GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetToolsNumber();
        EncampmentResourcesHolder.transform.GetChild(7)
                .GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetMechanicPiecesNumber();
        EncampmentResourcesHolder.transform.GetChild(9)
                .GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetCircuitsNumber();
        EncampmentResourcesHolder.transform.GetChild(11)
                .GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetAdvancedToolsNumber();
    }

    /// <summary>
    /// Starts an armoury job for an Item passed in by the caller rather than one read from the
    /// workshop list. It plays no sound, checks no category and does not touch the craft panel, but
    /// it charges the cost and refreshes the counters exactly as PressAcceptCraftItem does.
    /// </summary>
    public void CraftPreviousItem(Item thisItem)
    {
        Item itemBeingCrafted = thisItem;

        auxCurrentLocation.GetComponent<Location>().SetItemBeingCrafted(itemBeingCrafted);
        auxCurrentLocation.GetComponent<Location>().SetCraftTimesAccordingToItem();
        RefreshArmouryPanel();

        hasCraftItemPanelOpen = false;
        SpendResourcesByCost(itemBeingCrafted.GetCost()[0], itemBeingCrafted.GetCost()[1], itemBeingCrafted.GetCost()[2], itemBeingCrafted.GetCost()[3], itemBeingCrafted.GetCost()[4], itemBeingCrafted.GetCost()[5]);

        EncampmentResourcesHolder.transform.GetChild(1)
                .GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetWoodInNumber();
        EncampmentResourcesHolder.transform.GetChild(3)
                .GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetConstructionMaterialsNumber();
        EncampmentResourcesHolder.transform.GetChild(5)
                .GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetToolsNumber();
        EncampmentResourcesHolder.transform.GetChild(7)
                .GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetMechanicPiecesNumber();
        EncampmentResourcesHolder.transform.GetChild(9)
                .GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetCircuitsNumber();
        EncampmentResourcesHolder.transform.GetChild(11)
                .GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetAdvancedToolsNumber();
    }

    /// <summary>
    /// The med version of CraftPreviousItem. The passed Item becomes the Location's med job, the
    /// lab panel is refreshed, and the same six-entry cost is spent.
    /// </summary>
    public void CraftPreviousMed(Item thisItem)
    {
        Item itemBeingCrafted = thisItem;

        auxCurrentLocation.GetComponent<Location>().SetMedBeingCrafted(itemBeingCrafted);
        auxCurrentLocation.GetComponent<Location>().SetCraftMedTimesAccordingToItem();
        RefreshLabPanel();

        hasCraftItemPanelOpen = false;
        SpendResourcesByCost(itemBeingCrafted.GetCost()[0], itemBeingCrafted.GetCost()[1], itemBeingCrafted.GetCost()[2], itemBeingCrafted.GetCost()[3], itemBeingCrafted.GetCost()[4], itemBeingCrafted.GetCost()[5]);

        EncampmentResourcesHolder.transform.GetChild(1)
                .GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetWoodInNumber();
        EncampmentResourcesHolder.transform.GetChild(3)
                .GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetConstructionMaterialsNumber();
        EncampmentResourcesHolder.transform.GetChild(5)
                .GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetToolsNumber();
        EncampmentResourcesHolder.transform.GetChild(7)
                .GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetMechanicPiecesNumber();
        EncampmentResourcesHolder.transform.GetChild(9)
                .GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetCircuitsNumber();
        EncampmentResourcesHolder.transform.GetChild(11)
                .GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetAdvancedToolsNumber();
    }

    /// <summary>
    /// Undoes an armoury job. The Location's refund runs while its item job is still set, and only
    /// then is the job cleared to null. The counters are rewritten afterwards so they show the
    /// refunded totals.
    /// </summary>
    public void PressCancelCraftItem()
    {
        soundClickSelect.Play();
        ReturnCostOfItemThatWasAboutToBeCrafted();
        auxCurrentLocation.GetComponent<Location>().SetItemBeingCrafted(null);

        // Rebuilds the armoury panel from the Location, now that it holds no item job.
        RefreshArmouryPanel();

        EncampmentResourcesHolder.transform.GetChild(1)
            .GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetWoodInNumber();
        EncampmentResourcesHolder.transform.GetChild(3)
            .GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetConstructionMaterialsNumber();
        EncampmentResourcesHolder.transform.GetChild(5)
            .GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetToolsNumber();
        EncampmentResourcesHolder.transform.GetChild(7)
            .GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetMechanicPiecesNumber();
        EncampmentResourcesHolder.transform.GetChild(9)
            .GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetCircuitsNumber();
        EncampmentResourcesHolder.transform.GetChild(11)
            .GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetAdvancedToolsNumber();

        // Removes the crafting job from the selected group's characters and redraws the group
        // info. mapGenerator.selectedCharacterGroup must be set, or both lines fail.
        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().RemoveAllCraftingJob();
        ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
    }

    /// <summary>
    /// Med counterpart of PressCancelCraftItem, in the same order: refund through the Location,
    /// clear the med job, refresh the lab panel and counters, then drop the group's med crafting
    /// jobs.
    /// </summary>
    public void PressCancelCraftMedItem()
    {
        soundClickSelect.Play();
        // The refund comes before SetMedBeingCrafted(null), the same ordering rule the armoury
        // cancel keeps.
        ReturnCostOfMedThatWasAboutToBeCrafted();
        auxCurrentLocation.GetComponent<Location>().SetMedBeingCrafted(null);

        RefreshLabPanel();

        EncampmentResourcesHolder.transform.GetChild(1)
            .GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetWoodInNumber();
        EncampmentResourcesHolder.transform.GetChild(3)
            .GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetConstructionMaterialsNumber();
        EncampmentResourcesHolder.transform.GetChild(5)
            .GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetToolsNumber();
        EncampmentResourcesHolder.transform.GetChild(7)
            .GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetMechanicPiecesNumber();
        EncampmentResourcesHolder.transform.GetChild(9)
            .GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetCircuitsNumber();
        EncampmentResourcesHolder.transform.GetChild(11)
            .GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetAdvancedToolsNumber();

        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().RemoveAllCraftingMedJob();
        ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
    }

    /// <summary>
    /// A one-line wrapper that leaves the refund itself to Location.ReturnCraftCost.
    /// </summary>
    private void ReturnCostOfItemThatWasAboutToBeCrafted()
    {
        auxCurrentLocation.GetComponent<Location>().ReturnCraftCost();
    }

    /// <summary>
    /// A one-line wrapper that leaves the med refund to Location.ReturnCraftMedCost.
    /// </summary>
    private void ReturnCostOfMedThatWasAboutToBeCrafted()
    {
        auxCurrentLocation.GetComponent<Location>().ReturnCraftMedCost();
    }

    /// <summary>
    /// Opens the craft panel in consumables mode. Sub-children 1, 2, 3, 5 and 6 are hidden;
    /// sub-child 4 and its first child are shown. The panel's texts are then localised, and the
    /// list is filled for category 3.
    /// </summary>
    public void PressCraftMedEquipment()
    {
        soundClickSelect.Play();
        hasCraftItemPanelOpen = true;

        EncampmentArmouryPanel.transform.GetChild(4).gameObject.SetActive(true);
        EncampmentArmouryPanel.transform.GetChild(4).GetChild(1).gameObject.SetActive(false);
        EncampmentArmouryPanel.transform.GetChild(4).GetChild(2).gameObject.SetActive(false);
        EncampmentArmouryPanel.transform.GetChild(4).GetChild(3).gameObject.SetActive(false);
        EncampmentArmouryPanel.transform.GetChild(4).GetChild(4).gameObject.SetActive(true);
        EncampmentArmouryPanel.transform.GetChild(4).GetChild(4).GetChild(0).gameObject.SetActive(true);
        EncampmentArmouryPanel.transform.GetChild(4).GetChild(5).gameObject.SetActive(false);
        EncampmentArmouryPanel.transform.GetChild(4).GetChild(6).gameObject.SetActive(false);

        // Only Chinese, Spanish and Portuguese rewrite the two texts. Any other language keeps
        // whatever text the objects already hold.
        if (language == Language.Chinese)
        {
            EncampmentArmouryPanel.transform.GetChild(4).GetChild(0).GetComponent<Text>().text = "制作1件消耗品";
            EncampmentArmouryPanel.transform.GetChild(4).GetChild(1).GetChild(1).GetComponent<Text>().text = "Consumables";
        }

        if (language == Language.Spanish)
        {
            EncampmentArmouryPanel.transform.GetChild(4).GetChild(0).GetComponent<Text>().text = "Produzir consumibles";
            EncampmentArmouryPanel.transform.GetChild(4).GetChild(1).GetChild(1).GetComponent<Text>().text = "Consumibles";
        }

        if (language == Language.Portuguese)
        {
            EncampmentArmouryPanel.transform.GetChild(4).GetChild(0).GetComponent<Text>().text = "Produzir Consumíveis";
            EncampmentArmouryPanel.transform.GetChild(4).GetChild(1).GetChild(1).GetComponent<Text>().text = "Consumíveis";
        }

        // Passes category 3, the value PressAcceptCraftItem sends down the med path.
        RefreshCraftEquipmentPanel(3);
    }

    /// <summary>
    /// Opens the upgrade panel, which is child 5 of the armoury panel, and marks it open. It
    /// localises the header and the mods label, then rebuilds the row list for the currently
    /// selected group.
    /// </summary>
    public void PressUpgradeEquipment()
    {
        soundClickSelect.Play();
        hasUpgradeItemPanelOpen = true;
        EncampmentArmouryPanel.transform.GetChild(5).gameObject.SetActive(true);

        if (language == Language.Chinese)
        {
            EncampmentArmouryPanel.transform.GetChild(5).GetChild(0).GetComponent<Text>().text = "武器可升级（武器必须装备在幸存者身上）";
            EncampmentArmouryPanel.transform.GetChild(5).GetChild(1).GetComponent<Text>().text = "Mods Available";
        }

        if (language == Language.Spanish)
        {
            EncampmentArmouryPanel.transform.GetChild(5).GetChild(0).GetComponent<Text>().text = "Armas disponibles para actualizar (armas tienem de estar equipadas)";
            EncampmentArmouryPanel.transform.GetChild(5).GetChild(1).GetComponent<Text>().text = "Mods disponibles";
        }

        if (language == Language.Portuguese)
        {
            EncampmentArmouryPanel.transform.GetChild(5).GetChild(0).GetComponent<Text>().text = "Armas disponíveis para atualização (armas tem de estar equipadas)";
            EncampmentArmouryPanel.transform.GetChild(5).GetChild(1).GetComponent<Text>().text = "Mods disponíveis";
        }

        RefreshUpgradeEquipmentPanel();
    }

    /// <summary>
    /// Hides the upgrade panel only. Its rows stay in place and are reused on the next open.
    /// </summary>
    public void PressCloseUpgradeItemPanel()
    {
        soundClickSelect.Play();
        EncampmentArmouryPanel.transform.GetChild(5).gameObject.SetActive(false);
    }

    /// <summary>
    /// Rebuilds the upgrade rows. Every existing row is first deactivated, then one row per firearm
    /// holder is reactivated or created. For example, with three rows already made and five
    /// holders, rows 0 to 2 are reused and two new rows are instantiated, bringing
    /// workshopUpgradeSlotsCreated to 5. If a later call finds one holder, only row 0 is shown and
    /// rows 1 to 4 stay hidden but kept.
    /// </summary>
    private void RefreshUpgradeEquipmentPanel()
    {
        // Hides child 3 of the upgrade panel on every rebuild.
        EncampmentArmouryPanel.transform.GetChild(5).GetChild(3).gameObject.SetActive(false);

        // Desativar Todos os Objetos no momento
        for (int i = 0; i < EncampmentArmouryWorkshopUpgradeList.transform.childCount; i++)
        {
            EncampmentArmouryWorkshopUpgradeList.transform.GetChild(i).gameObject.SetActive(false);
        }

        // Get Characters equipped with a firearm on this group
        List<CharacterStats> charListEquipped = new List<CharacterStats>();
        // Characters with a null weapon are skipped before IsFirearm is called, so that check
        // never runs on null. Order follows the group's character list, which makes row i match
        // the i-th firearm holder.
        for (int i = 0; i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count; i++)
        {
            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].EquipmentWeaponItem != null)
            {
                if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].EquipmentWeaponItem.IsFirearm())
                {
                    charListEquipped.Add(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i]);
                }
            }
        }

        for (int i = 0; i < charListEquipped.Count; i++)
        {
            // Rows are never destroyed, so row i already exists whenever i is below the created
            // count. This relies on workshopUpgradeSlotsCreated matching the number of children in
            // the list.
            if (i >= workshopUpgradeSlotsCreated) // Criar um novo
            {
                // SetParent keeps world scale by default, and under a scaled canvas that can make
                // the new row the wrong size, so local scale is reset to 1 after parenting.
                GameObject newUpgradableItem = Instantiate(WoprkshopUpgradableItem, new Vector3(0, 0, 0), Quaternion.identity);
                newUpgradableItem.transform.SetParent(EncampmentArmouryWorkshopUpgradeList.transform);
                newUpgradableItem.GetComponent<RectTransform>().localScale = new Vector3(1.0f, 1.0f, 1.0f);
                // SetParent appends the row as the last child, so its index i matches its child
                // position. This index is set only at creation; a reused row keeps the index it
                // was built with, which is the same i.
                newUpgradableItem.GetComponent<ArmouryItem>().indexOfWorkshopItem = i;
                newUpgradableItem.GetComponent<ArmouryItem>().charWithFireArm = charListEquipped[i];

                // Child 0 of the row is its image slot, filled from the holder's weapon.
                SetCorrectItemImageAccordingToItem(newUpgradableItem.transform.GetChild(0).gameObject, charListEquipped[i].EquipmentWeaponItem);

                // SETTING THE INFORMATION ON THE BUTTONS
                SetInfoOnUpgradebleItem(newUpgradableItem, charListEquipped[i]);

                // Counts the new row so later calls reuse it instead of creating another.
                workshopUpgradeSlotsCreated += 1;
            }
            else // Reutilizar algum que já existe na lista
            {
                // A reused row gets the new character and a fresh image and text, since it may
                // have shown a different weapon last time.
                EncampmentArmouryWorkshopUpgradeList.transform.GetChild(i).gameObject.SetActive(true);
                EncampmentArmouryWorkshopUpgradeList.transform.GetChild(i).gameObject.GetComponent<ArmouryItem>().charWithFireArm = charListEquipped[i];
                SetCorrectItemImageAccordingToItem(EncampmentArmouryWorkshopUpgradeList.transform.GetChild(i).GetChild(0).gameObject, charListEquipped[i].EquipmentWeaponItem);

                // SETTING THE INFORMATION ON THE BUTTONS
                SetInfoOnUpgradebleItem(EncampmentArmouryWorkshopUpgradeList.transform.GetChild(i).gameObject, charListEquipped[i]);
            }
        }
    }

    /// <summary>
    /// Fills one row. Child 1 gets the weapon name, the word for "Equipped on" and the character
    /// name on three lines; child 2 gets the damage range. Children 3, 4 and 5 are mod buttons tied
    /// to mod indices 0, 1 and 2. The weapon's item ID decides which buttons are shown. For
    /// example, weapon 3001 with mods {0, 1, x}: button 3 shows its cost and is clickable, while
    /// button 4 shows its other state and ignores clicks.
    /// </summary>
    private void SetInfoOnUpgradebleItem(GameObject upgradableItemObject, CharacterStats charWithFirearm)
    {
        // English is the default. Only Spanish and Portuguese change it, since the Chinese branch
        // assigns the same English text.
        string equippedOn = "Equipped on";

        // Language translation
        if (language == Language.Chinese)
        {
            equippedOn = "Equipped on";
        }

        if (language == Language.Spanish)
        {
            equippedOn = "Equipado en";
        }

        if (language == Language.Portuguese)
        {
            equippedOn = "Equipado em";
        }

        // Put Name Of the Item being upgraded
        upgradableItemObject.transform.GetChild(1).GetComponent<Text>().text = charWithFirearm.EquipmentWeaponItem.GetItemName(GetLanguage()) + "\n" + equippedOn + "\n" + charWithFirearm.CharacterName;

        // Put Damage Range
        upgradableItemObject.transform.GetChild(2).GetComponent<Text>().text = "伤害" + charWithFirearm.EquipmentWeaponItem.GetMinAttackBonus() + "-" + charWithFirearm.EquipmentWeaponItem.GetMaxAttackBonus();

        // SET Buttons to inactive first, so it start from a clean slate
        upgradableItemObject.transform.GetChild(3).gameObject.SetActive(false);
        // All three buttons are hidden first, so an ID with no case below leaves the row with no
        // mod buttons.
        upgradableItemObject.transform.GetChild(4).gameObject.SetActive(false);
        upgradableItemObject.transform.GetChild(5).gameObject.SetActive(false);

        // Sub-child 3 of every button is hidden here, and nothing later in this method shows it
        // again.
        upgradableItemObject.transform.GetChild(3).GetChild(3).gameObject.SetActive(false);
        upgradableItemObject.transform.GetChild(4).GetChild(3).gameObject.SetActive(false);
        upgradableItemObject.transform.GetChild(5).GetChild(3).gameObject.SetActive(false);

        // SET Buttons active that are being used on this item
        switch (charWithFirearm.EquipmentWeaponItem.GetItemID())
        {
            // ID 3000 shows only button 5, driven by mod index 2.
            case 3000:
                upgradableItemObject.transform.GetChild(5).gameObject.SetActive(true);

                // A zero entry shows the cost view (sub-child 2) and hides sub-child 4. Any
                // non-zero entry shows sub-child 4 instead.
                if (charWithFirearm.EquipmentWeaponItem.GetMods()[2] == 0)
                {
                    upgradableItemObject.transform.GetChild(5).GetChild(2).gameObject.SetActive(true);
                    upgradableItemObject.transform.GetChild(5).GetChild(4).gameObject.SetActive(false);

                    // Costs are filled only on the branch where the cost view is shown, passing
                    // the same mod index the button checks.
                    SetUpgradeItemCosts(upgradableItemObject.transform.GetChild(5).GetChild(2).gameObject, charWithFirearm.EquipmentWeaponItem, 2);

                    // raycastTarget decides whether the button's Image receives pointer events.
                    // True makes it clickable; false in the other branch lets clicks pass through.
                    upgradableItemObject.transform.GetChild(5).GetComponent<Image>().raycastTarget = true;
                }
                else
                {
                    upgradableItemObject.transform.GetChild(5).GetChild(2).gameObject.SetActive(false);
                    upgradableItemObject.transform.GetChild(5).GetChild(4).gameObject.SetActive(true);

                    upgradableItemObject.transform.GetChild(5).GetComponent<Image>().raycastTarget = false;
                }
                break;
            // IDs 3001, 3002 and 3005 each show buttons 3 and 4 and check mod indices 0 and 1 on
            // their own, so one slot can be clickable while the other is not.
            case 3001:
                upgradableItemObject.transform.GetChild(3).gameObject.SetActive(true);
                upgradableItemObject.transform.GetChild(4).gameObject.SetActive(true);

                if (charWithFirearm.EquipmentWeaponItem.GetMods()[0] == 0)
                {
                    upgradableItemObject.transform.GetChild(3).GetChild(2).gameObject.SetActive(true);
                    upgradableItemObject.transform.GetChild(3).GetChild(4).gameObject.SetActive(false);

                    SetUpgradeItemCosts(upgradableItemObject.transform.GetChild(3).GetChild(2).gameObject, charWithFirearm.EquipmentWeaponItem, 0);

                    upgradableItemObject.transform.GetChild(3).GetComponent<Image>().raycastTarget = true;
                }
                else
                {
                    upgradableItemObject.transform.GetChild(3).GetChild(2).gameObject.SetActive(false);
                    upgradableItemObject.transform.GetChild(3).GetChild(4).gameObject.SetActive(true);

                    upgradableItemObject.transform.GetChild(3).GetComponent<Image>().raycastTarget = false;
                }

                // Same zero test on mod index 1 for button 4, using the same sub-child layout and
                // raycast rule as button 3.
                if (charWithFirearm.EquipmentWeaponItem.GetMods()[1] == 0)
                {
                    upgradableItemObject.transform.GetChild(4).GetChild(2).gameObject.SetActive(true);
                    upgradableItemObject.transform.GetChild(4).GetChild(4).gameObject.SetActive(false);

                    SetUpgradeItemCosts(upgradableItemObject.transform.GetChild(4).GetChild(2).gameObject, charWithFirearm.EquipmentWeaponItem, 1);

                    upgradableItemObject.transform.GetChild(4).GetComponent<Image>().raycastTarget = true;
                }
                else
                {
                    upgradableItemObject.transform.GetChild(4).GetChild(2).gameObject.SetActive(false);
                    upgradableItemObject.transform.GetChild(4).GetChild(4).gameObject.SetActive(true);

                    upgradableItemObject.transform.GetChild(4).GetComponent<Image>().raycastTarget = false;
                }
                break;
            case 3002:
                upgradableItemObject.transform.GetChild(3).gameObject.SetActive(true);
                upgradableItemObject.transform.GetChild(4).gameObject.SetActive(true);

                if (charWithFirearm.EquipmentWeaponItem.GetMods()[0] == 0)
                {
                    upgradableItemObject.transform.GetChild(3).GetChild(2).gameObject.SetActive(true);
                    upgradableItemObject.transform.GetChild(3).GetChild(4).gameObject.SetActive(false);

                    SetUpgradeItemCosts(upgradableItemObject.transform.GetChild(3).GetChild(2).gameObject, charWithFirearm.EquipmentWeaponItem, 0);

                    upgradableItemObject.transform.GetChild(3).GetComponent<Image>().raycastTarget = true;
                }
                else
                {
                    upgradableItemObject.transform.GetChild(3).GetChild(2).gameObject.SetActive(false);
                    upgradableItemObject.transform.GetChild(3).GetChild(4).gameObject.SetActive(true);

                    upgradableItemObject.transform.GetChild(3).GetComponent<Image>().raycastTarget = false;
                }

                if (charWithFirearm.EquipmentWeaponItem.GetMods()[1] == 0)
                {
                    upgradableItemObject.transform.GetChild(4).GetChild(2).gameObject.SetActive(true);
                    upgradableItemObject.transform.GetChild(4).GetChild(4).gameObject.SetActive(false);

                    SetUpgradeItemCosts(upgradableItemObject.transform.GetChild(4).GetChild(2).gameObject, charWithFirearm.EquipmentWeaponItem, 1);

                    upgradableItemObject.transform.GetChild(4).GetComponent<Image>().raycastTarget = true;
                }
                else
                {
                    upgradableItemObject.transform.GetChild(4).GetChild(2).gameObject.SetActive(false);
                    upgradableItemObject.transform.GetChild(4).GetChild(4).gameObject.SetActive(true);

                    upgradableItemObject.transform.GetChild(4).GetComponent<Image>().raycastTarget = false;
                }
                break;
            // ID 3003 behaves like 3000: only button 5, checked against mod index 2.
            case 3003:
                upgradableItemObject.transform.GetChild(5).gameObject.SetActive(true);

                if (charWithFirearm.EquipmentWeaponItem.GetMods()[2] == 0)
                {
                    upgradableItemObject.transform.GetChild(5).GetChild(2).gameObject.SetActive(true);
                    upgradableItemObject.transform.GetChild(5).GetChild(4).gameObject.SetActive(false);

                    SetUpgradeItemCosts(upgradableItemObject.transform.GetChild(5).GetChild(2).gameObject, charWithFirearm.EquipmentWeaponItem, 2);

                    upgradableItemObject.transform.GetChild(5).GetComponent<Image>().raycastTarget = true;
                }
                else
                {
                    upgradableItemObject.transform.GetChild(5).GetChild(2).gameObject.SetActive(false);
                    upgradableItemObject.transform.GetChild(5).GetChild(4).gameObject.SetActive(true);

                    upgradableItemObject.transform.GetChild(5).GetComponent<Image>().raycastTarget = false;
                }
                break;
            // ID 3004 shows only button 4, tied to mod index 1; buttons 3 and 5 stay hidden from
            // the reset above.
            case 3004:
                upgradableItemObject.transform.GetChild(4).gameObject.SetActive(true);

                if (charWithFirearm.EquipmentWeaponItem.GetMods()[1] == 0)
                {
                    upgradableItemObject.transform.GetChild(4).GetChild(2).gameObject.SetActive(true);
                    upgradableItemObject.transform.GetChild(4).GetChild(4).gameObject.SetActive(false);

                    SetUpgradeItemCosts(upgradableItemObject.transform.GetChild(4).GetChild(2).gameObject, charWithFirearm.EquipmentWeaponItem, 1);

                    upgradableItemObject.transform.GetChild(4).GetComponent<Image>().raycastTarget = true;
                }
                else
                {
                    upgradableItemObject.transform.GetChild(4).GetChild(2).gameObject.SetActive(false);
                    upgradableItemObject.transform.GetChild(4).GetChild(4).gameObject.SetActive(true);

                    upgradableItemObject.transform.GetChild(4).GetComponent<Image>().raycastTarget = false;
                }
                break;
            // ID 3005 repeats the two-button layout of 3001 and 3002 for mod indices 0 and 1.
            case 3005:
                upgradableItemObject.transform.GetChild(3).gameObject.SetActive(true);
                upgradableItemObject.transform.GetChild(4).gameObject.SetActive(true);

                if (charWithFirearm.EquipmentWeaponItem.GetMods()[0] == 0)
                {
                    upgradableItemObject.transform.GetChild(3).GetChild(2).gameObject.SetActive(true);
                    upgradableItemObject.transform.GetChild(3).GetChild(4).gameObject.SetActive(false);

                    SetUpgradeItemCosts(upgradableItemObject.transform.GetChild(3).GetChild(2).gameObject, charWithFirearm.EquipmentWeaponItem, 0);

                    upgradableItemObject.transform.GetChild(3).GetComponent<Image>().raycastTarget = true;
                }
                else
                {
                    upgradableItemObject.transform.GetChild(3).GetChild(2).gameObject.SetActive(false);
                    upgradableItemObject.transform.GetChild(3).GetChild(4).gameObject.SetActive(true);

                    upgradableItemObject.transform.GetChild(3).GetComponent<Image>().raycastTarget = false;
                }

                // The mod index 1 check for ID 3005. A non-zero entry shows sub-child 4 and makes
                // the button ignore clicks.
                if (charWithFirearm.EquipmentWeaponItem.GetMods()[1] == 0)
                {
                    upgradableItemObject.transform.GetChild(4).GetChild(2).gameObject.SetActive(true);
                    upgradableItemObject.transform.GetChild(4).GetChild(4).gameObject.SetActive(false);

                    SetUpgradeItemCosts(upgradableItemObject.transform.GetChild(4).GetChild(2).gameObject, charWithFirearm.EquipmentWeaponItem, 1);

                    upgradableItemObject.transform.GetChild(4).GetComponent<Image>().raycastTarget = true;
                }
                else
                {
                    upgradableItemObject.transform.GetChild(4).GetChild(2).gameObject.SetActive(false);
                    upgradableItemObject.transform.GetChild(4).GetChild(4).gameObject.SetActive(true);

                    upgradableItemObject.transform.GetChild(4).GetComponent<Image>().raycastTarget = false;
                }
                break;
        }
    }
}

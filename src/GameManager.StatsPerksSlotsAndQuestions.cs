/*
 * Drives the per-character side of the map screen: the stats panel, the attack preview with
 * per-character attack markers, weapon swaps, spending level points on stats and perks,
 * equipment-slot and drag checks, and a yes/no confirmation dialog that runs map actions. Nearly
 * every method reads the group in mapGenerator.selectedCharacterGroup. The stats and slot methods
 * index its character list with currentSelectedCharacterIndex, and the drag checks index its
 * inventory with currentSlotIndexBeingDragged, so these must be valid before the methods run.
 * Panels are reached by fixed child indices, so reordering children in the scene hierarchy changes
 * what these methods touch. SetQuestionPanel must come before OnClick_QuestionPanelYes, which acts
 * on the saved questionType, and SelectPerk must come before PressAcceptPerk, which adds whatever
 * perk was last stored.
 */
using Gamelogic;
using Gamelogic.Grids;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Toggles the extra stats block at child 58 of the stats panel and turns child 57 to match it.
    /// Child 57 is set to 180 degrees on Z while the block is hidden and to 0 while it is shown, so
    /// each click flips both together and they can never disagree after a click.
    /// </summary>
    public void ShowMoreStatsOfCharacter()
    {
        // The click sound plays before the state check, so it is heard whichever way the toggle
        // goes.
        soundClickSelect.Play();
        if (characterStatsPanel.transform.GetChild(58).gameObject.activeSelf == true)
        {
            characterStatsPanel.transform.GetChild(57).GetComponent<RectTransform>().SetLocalRotationZ(180);
            characterStatsPanel.transform.GetChild(58).gameObject.SetActive(false);
        }
        else
        {
            characterStatsPanel.transform.GetChild(58).gameObject.SetActive(true);
            characterStatsPanel.transform.GetChild(57).GetComponent<RectTransform>().SetLocalRotationZ(0);
        }
    }

    /// <summary>
    /// Fills the damage preview panel (BattleResume) and sets the marker at child 18 of each
    /// character listing entry. hasEnemyNear picks the close-range layout; otherwise only
    /// characters holding firearms are marked. The marker loops walk the selected group's
    /// characters and use the same index into characterGroupListingList, so that list must be at
    /// least as long as the character list and in the same order. The damage numbers come from
    /// characterGroupSelected, while the markers always come from
    /// mapGenerator.selectedCharacterGroup.
    /// </summary>
    public void SetCharactersThatCanAttack(bool hasEnemyNear, GameObject characterGroupSelected, GameObject characterGroupToAttack)
    {
        // damagePlus scales only the retaliation figure shown for close zombie fights: difficulty
        // 0 gives 1, difficulty 1 gives 1.2, difficulty 2 gives 1.5, and any other value keeps the
        // starting 1.
        float damagePlus = 1;
        if (gameDifficulty == 0)
            damagePlus = 1;
        if (gameDifficulty == 1)
            damagePlus = 1.2f;
        if (gameDifficulty == 2)
            damagePlus = 1.5f;
        // When an enemy is near but the target is not a zombie group and no throwable is chosen,
        // only the markers change and BattleResume keeps whatever state it had before.
        if (hasEnemyNear)
        {
            // Each character flagged isEnableToAttack gets its marker shown; markers of the other
            // characters are left exactly as they were.
            for (int i = 0; i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                .GetListOfCharacters().Count;
                i++)
            {
                if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i]
                    .isEnableToAttack)
                {
                    characterGroupListingList[i].transform.GetChild(18).gameObject.SetActive(true);
                }
            }

            // A selected throwable takes precedence over the target faction: its bonus range is
            // shown and the retaliation row at child 2 is hidden.
            if (isThrowableItem == true)
            {
                // currentThrowableSelected 0 selects item 101 and 1 selects item 102; any other
                // value keeps the default of 101.
                Item throwableItemToCountDamage = new Item(101);
                if(currentThrowableSelected == 0)
                    throwableItemToCountDamage = new Item(101);
                if(currentThrowableSelected == 1)
                    throwableItemToCountDamage = new Item(102);
                // Both ends of the range are divided by 6 before display, so bonuses of 12 and 30
                // show as 2-5, wrapped in the orange color tag.
                BattleResume.transform.GetChild(1).GetChild(2).GetComponent<Text>().text =
                    "<color=#FFA300>" + throwableItemToCountDamage.GetMinAttackBonus()/6 + "-" + throwableItemToCountDamage.GetMaxAttackBonus()/6 +
                    "</color>";
                BattleResume.transform.GetChild(2).gameObject.SetActive(false);
                BattleResume.SetActive(true);
            }
            else if (characterGroupToAttack.GetComponent<CharacterGroup>().SupportFaction ==
                     CharacterGroup.Faction.zombie)
            {
                // Close fight with a zombie group: the attacker's total attack range is shown
                // divided by 6, and the red retaliation row runs from 0 to the alive count times
                // damagePlus, truncated by the int cast. With 4 alive at difficulty 1 that is 4.8,
                // shown as 0-4; at difficulty 2 it is 6, shown as 0-6.
                BattleResume.transform.GetChild(2).gameObject.SetActive(true);
                BattleResume.transform.GetChild(1).GetChild(2).GetComponent<Text>().text =
                    "<color=#FFA300>" + characterGroupSelected.GetComponent<CharacterGroup>().GetMinTotalAttack()/6 + "-" +
                    characterGroupSelected.GetComponent<CharacterGroup>().GetMaxTotalAttack()/6 +
                    "</color>";
                BattleResume.transform.GetChild(2).GetChild(2).GetComponent<Text>().text =
                    "<color=#D90000>0-" + (int)(characterGroupSelected.GetComponent<CharacterGroup>()
                        .GetNumberOfAliveCharacters() * damagePlus) + "</color>";
                BattleResume.SetActive(true);
            }
        }
        else
        {
            // Without an enemy near, the preview appears only for zombie targets, and the
            // retaliation row is always hidden at range.
            if (characterGroupToAttack.GetComponent<CharacterGroup>().SupportFaction ==
                     CharacterGroup.Faction.zombie)
            {
                if (isThrowableItem == true)
                {
                    Item throwableItemToCountDamage = new Item(101);
                    if(currentThrowableSelected == 0)
                        throwableItemToCountDamage = new Item(101);
                    if(currentThrowableSelected == 1)
                        throwableItemToCountDamage = new Item(102);
                    BattleResume.transform.GetChild(1).GetChild(2).GetComponent<Text>().text =
                        "<color=#FFA300>" + throwableItemToCountDamage.GetMinAttackBonus()/6 + "-" + throwableItemToCountDamage.GetMaxAttackBonus()/6 +
                        "</color>";
                    BattleResume.transform.GetChild(2).gameObject.SetActive(false);
                    BattleResume.SetActive(true);
                }
                else
                {
                    BattleResume.transform.GetChild(2).gameObject.SetActive(false);
                    // The ranged preview uses the firearm totals rather than the general attack
                    // totals, divided by 6 in the same way.
                    BattleResume.transform.GetChild(1).GetChild(2).GetComponent<Text>().text =
                        "<color=#FFA300>" + characterGroupSelected.GetComponent<CharacterGroup>().GetMinTotalFireArmAttack() /
                        6 + "-" + characterGroupSelected.GetComponent<CharacterGroup>().GetMaxTotalFireArmAttack()/6 + "</color>";
                    BattleResume.SetActive(true);
                }
            }
            // Each attack-enabled character's marker is first hidden and then shown again only if
            // a primary weapon is equipped and IsFirearm is true, so melee fighters lose any
            // marker left over from a close-range preview.
            for (int i = 0; i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                .GetListOfCharacters().Count;
                i++)
            {
                if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i]
                    .isEnableToAttack)
                {
                    characterGroupListingList[i].transform.GetChild(18).gameObject.SetActive(false);
                    // The null test comes first, so IsFirearm is never called on an empty weapon
                    // slot.
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i]
                            .EquipmentWeaponItem != null && mapGenerator.selectedCharacterGroup
                            .GetComponent<CharacterGroup>().GetListOfCharacters()[i].EquipmentWeaponItem
                            .IsFirearm())
                    {
                    characterGroupListingList[i].transform.GetChild(18).gameObject.SetActive(true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Swaps the primary and secondary weapons of the character at cardNumber through a temporary,
    /// so an empty primary slot simply ends up as the empty secondary. Afterwards the group info is
    /// refreshed, and the stats view only while its panel is open. When the secondary slot is empty
    /// nothing moves and a message is shown instead.
    /// </summary>
    public void SwapToTheAlternativeWeapon(int cardNumber)
    {
        soundClickSelect.Play();
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[cardNumber]
                .EquipmentWeaponSecondaryItem != null)
        {
            Item weaponItemTemp = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                .GetListOfCharacters()[cardNumber].EquipmentWeaponSecondaryItem;
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                .GetListOfCharacters()[cardNumber].EquipmentWeaponSecondaryItem =
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[cardNumber]
                    .EquipmentWeaponItem;
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                .GetListOfCharacters()[cardNumber].EquipmentWeaponItem = weaponItemTemp;
            ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
            if (characterStatsPanel.activeSelf)
            {
                RefreshCharacterStats();
            }
        }
        else
        {
            SetMessageNoAlternativeWeapon();
        }

    }
    /// <summary>
    /// Applies the same swap to every character in the selected group. Characters without a
    /// secondary weapon are skipped silently, with no message, and the refreshes run once after the
    /// loop rather than once per character.
    /// </summary>
    public void SwapAllToAlternativeWeapon()
    {
        soundClickSelect.Play();
        for (int i = 0; i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                .GetListOfCharacters().Count; i++)
        {
            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[i].EquipmentWeaponSecondaryItem !=
                null)
            {
                Item weaponItemTemp = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[i].EquipmentWeaponSecondaryItem;
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[i].EquipmentWeaponSecondaryItem =
                    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i]
                        .EquipmentWeaponItem;
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters()[i].EquipmentWeaponItem = weaponItemTemp;
            }
        }
        ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
        if (characterStatsPanel.activeSelf)
        {
            RefreshCharacterStats();
        }
    }

    /// <summary>
    /// Undoes what SetCharactersThatCanAttack shows; both dialog answers call it first, so no
    /// preview stays on screen after a choice.
    /// </summary>
    public void HideAllCharactersThatCanAttackSignal()
    {
        // Markers are cleared only for the player's groups (controllable survivors), but the damage
        // preview is always hidden.
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().IsControllable &&
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().SupportFaction ==
            CharacterGroup.Faction.survivor)
        {
            for (int i = 0; i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                    .GetListOfCharacters().Count; i++)
            {
                // Only characters flagged isEnableToAttack are touched, mirroring the condition
                // under which the markers were shown.
                if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i]
                    .isEnableToAttack)
                {
                    characterGroupListingList[i].transform.GetChild(18).gameObject.SetActive(false);
                }
            }
        }

        BattleResume.SetActive(false);
    }

    /// <summary>
    /// Spends one unspent level point on a stat: 0 strength, 1 speed, 2 focus, 3 endurance, 4
    /// intelligence. With no points left nothing changes, but both views are still refreshed.
    /// </summary>
    public void IncreaseStatButton(int statToIncrease)
    {
        soundClickSelect.Play();
        CharacterStats charactertToShow =
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[
                currentSelectedCharacterIndex];
        // A point is taken only while unspendedLevelPoint is above zero, so this method never
        // drives it below zero.
        if (charactertToShow.unspendedLevelPoint > 0)
        {
            switch (statToIncrease)
            {
                case 0:
                    charactertToShow.IncrementStrength();
                    break;
                case 1:
                    charactertToShow.IncrementSpeed();
                    break;
                case 2:
                    charactertToShow.IncrementFocus();
                    break;
                case 3:
                    charactertToShow.IncrementEndurance();
                    break;
                case 4:
                    charactertToShow.IncrementIntelligence();
                    break;
                default:
                    break;
            }

            charactertToShow.unspendedLevelPoint--;
        }

        RefreshCharacterStats();
        ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
    }

    /// <summary>
    /// Copies the text of the InputField at child 3 of the stats panel into the selected
    /// character's name and clears isNameEditing, the flag that IsBeenEdited sets.
    /// </summary>
    public void RenameCharacter()
    {
        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[
                currentSelectedCharacterIndex]
            .SetCharacterName(characterStatsPanel.transform.GetChild(3).GetComponent<InputField>().text);
        isNameEditing = false;
    }

    public void IsBeenEdited()
    {
        isNameEditing = true;
    }

    /// <summary>
    /// Highlights a perk for purchase if the character meets its requirement; perk numbers not
    /// tested below have no requirement at all. The method checks neither unspent points nor
    /// whether the perk is already owned.
    /// </summary>
    public void SelectPerk(int perkNumber)
    {
        bool showPerk = true;
        CharacterStats charactertToShow =
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[
                currentSelectedCharacterIndex];

        // Chained perks need their predecessor already in the perk list: perk 1 needs 0, 2 needs
        // 1, 5 needs 4 and 6 needs 5.
        if (perkNumber == 1 && charactertToShow.GetPerkList().Contains(0) == false)
        {
            showPerk = false;
        }

        if (perkNumber == 2 && charactertToShow.GetPerkList().Contains(1) == false)
        {
            showPerk = false;
        }

        if (perkNumber == 5 && charactertToShow.GetPerkList().Contains(4) == false)
        {
            showPerk = false;
        }

        if (perkNumber == 6 && charactertToShow.GetPerkList().Contains(5) == false)
        {
            showPerk = false;
        }

        // Level gates: perk 10 needs level 5, perk 12 needs level 8 and perk 16 needs level 10.
        if (perkNumber == 10 && charactertToShow.currentLevel < 5)
        {
            showPerk = false;
        }

        if (perkNumber == 12 && charactertToShow.currentLevel < 8)
        {
            showPerk = false;
        }

        if (perkNumber == 16 && charactertToShow.currentLevel < 10)
        {
            showPerk = false;
        }

        // Perk 17 needs level 12 and intelligence 5; perk 18 needs level 20, perk 17 and
        // intelligence 8, so a level 20 character holding perk 17 with intelligence 7 is refused.
        if (perkNumber == 17 && (charactertToShow.currentLevel < 12 || charactertToShow.GetIntelligence() < 5))
        {
            showPerk = false;
        }

        if (perkNumber == 18 && (charactertToShow.currentLevel < 20 || charactertToShow.GetPerkList().Contains(17)==false || charactertToShow.GetIntelligence() < 8))
        {
            showPerk = false;
        }

        // When refused nothing changes, so the highlight and selectedPerkToAdd from an earlier
        // pick stay as they were.
        if (showPerk)
        {
            // Clears the highlight (child 1) of every entry under child 2 of child 49, then
            // activates child 3 of child 49 and highlights the entry whose index equals
            // perkNumber, so the entries must be ordered by perk number.
            for (int i = 0; i < characterStatsPanel.transform.GetChild(49).GetChild(2).childCount; i++)
            {
                characterStatsPanel.transform.GetChild(49).GetChild(2).GetChild(i).GetChild(1).gameObject.SetActive(
                    false);
            }

            characterStatsPanel.transform.GetChild(49).GetChild(3).gameObject.SetActive(true);
            characterStatsPanel.transform.GetChild(49).GetChild(2).GetChild(perkNumber).GetChild(1).gameObject
                .SetActive(true);
            selectedPerkToAdd = perkNumber;
        }
    }

    /// <summary>
    /// Adds the perk last stored by SelectPerk to the selected character and spends one level
    /// point, then refreshes the stats view and the group summary.
    /// </summary>
    public void PressAcceptPerk()
    {
        soundClickSelect.Play();
        CharacterStats charactertToShow =
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[
                currentSelectedCharacterIndex];
        charactertToShow.GetPerkList().Add(selectedPerkToAdd);
        charactertToShow.unspendedLevelPoint--;
        RefreshCharacterStats();
        ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
    }

    /// <summary>
    /// Looks at the item at currentSlotIndexBeingDragged in the selected group's inventory; the
    /// melee and firearm types count as weapons. The index must be within range of
    /// GetItemsInInventory.
    /// </summary>
    public bool IsInventoryItemDraggedWeapon()
    {
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[
                currentSlotIndexBeingDragged].GetTypeOfItem() ==
            Item.TypeOfItem.isMelee ||
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[
                currentSlotIndexBeingDragged].GetTypeOfItem() == Item.TypeOfItem.isFireArm)
            return true;
        return false;
    }

    /// <summary>
    /// Only the isArmor type counts as cloth.
    /// </summary>
    public bool IsInventoryItemDraggedCloth()
    {
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[
                currentSlotIndexBeingDragged].GetTypeOfItem() ==
            Item.TypeOfItem.isArmor)
            return true;
        return false;
    }

    /// <summary>
    /// Only the isHelmet type passes.
    /// </summary>
    public bool IsInventoryItemDraggedHelmet()
    {
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[
                currentSlotIndexBeingDragged].GetTypeOfItem() ==
            Item.TypeOfItem.isHelmet)
            return true;
        return false;
    }

    /// <summary>
    /// Accessories fit a utility slot, and so does any item whose GetCanBeSecondHand is true, so
    /// such a weapon passes both this check and IsInventoryItemDraggedWeapon.
    /// </summary>
    public bool IsInventoryItemDraggedUtility()
    {
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[
                currentSlotIndexBeingDragged].GetTypeOfItem() ==
            Item.TypeOfItem.isAccessory ||
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[
                currentSlotIndexBeingDragged].GetCanBeSecondHand())
            return true;
        return false;
    }

    /// <summary>
    /// This and the five slot checks after it test the character at currentSelectedCharacterIndex,
    /// returning true only when that equipment reference is null.
    /// </summary>
    public bool SelectedCharacterWeaponSlotEmpty()
    {
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                .GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentWeaponItem ==
            null)
            return true;
        return false;
    }

    public bool SelectedCharacterClothSlotEmpty()
    {
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                .GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentClothItem ==
            null)
            return true;
        return false;
    }

    public bool SelectedCharacterUtilitySlot1Empty()
    {
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                .GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentUtilityItem1 ==
            null)
            return true;
        return false;
    }

    public bool SelectedCharacterUtilitySlot2Empty()
    {
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                .GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentUtilityItem2 ==
            null)
            return true;
        return false;
    }

    public bool SelectedCharacterHelmetSlotEmpty()
    {
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                .GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentHelmetItem ==
            null)
            return true;
        return false;
    }

    public bool SelectedCharacterWeaponSecondarySlotEmpty()
    {
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                .GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentWeaponSecondaryItem ==
            null)
            return true;
        return false;
    }

    /// <summary>
    /// The group counts as full only when GetMaxCarryValue and GetCurrentMaxCarryValue are equal by
    /// Equals.
    /// </summary>
    public bool IsCharacterInventoryFull()
    {
        return mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetMaxCarryValue().Equals(
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetCurrentMaxCarryValue());
    }


    /// <summary>
    /// Opens the confirmation dialog for action typeOfQuestion and remembers the selected group in
    /// characterGroupInEvent; case 2 of OnClick_QuestionPanelYes builds the camp from that
    /// remembered group's inventory and cell.
    /// </summary>
    public void SetQuestionPanel(int typeOfQuestion)
    {
        questionType = typeOfQuestion;
        QuestionConfirmationPanel.SetActive(true);
        characterGroupInEvent = mapGenerator.selectedCharacterGroup;
        SetQuestionType(questionType);
    }

    /// <summary>
    /// Sets the dialog text at child 1 for Chinese, Spanish and Portuguese only; for any other
    /// language, and for ids outside 0 to 8, the text already in the field is kept.
    /// </summary>
    void SetQuestionType(int questionID)
    {
        switch (questionID)
        {
            // Ids 0, 1 and 8 share the warning that characters in exploration mode will stop.
            case 0:
            case 1:
                if (language == Language.Chinese)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text = "这样做会让探索模式的角色停止行动，确认继续？";
                }

                if (language == Language.Spanish)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text =
                        "Esta acción eliminará cualquier personaje en modo exploración, ¿estás seguro ?";
                }

                if (language == Language.Portuguese)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text =
                        "Esta ação removerá qualquer personagem no modo de exploração, você tem certeza ?";
                }

                break;
            // Id 2 asks the player to confirm building a camp at this location.
            case 2:
                if (language == Language.Chinese)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text = "确定在这里建造营地？";
                }

                if (language == Language.Spanish)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text =
                        "¿Estás seguro de que quieres construir un campamento en esta ubicación?";
                }

                if (language == Language.Portuguese)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text =
                        "Tem certeza de que deseja construir um acampamento nesse local?";
                }

                break;
            // Id 3 warns that the action costs one action point.
            case 3:
                if (language == Language.Chinese)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text = "该行动会消耗1点行动点，确定继续？";
                }

                if (language == Language.Spanish)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text =
                        "Esta acción cuesta 1 punto de acción. ¿Estás seguro?";
                }

                if (language == Language.Portuguese)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text =
                        "Esta ação custa 1 Ponto de Ação. Você tem certeza?";
                }

                break;
            // Ids 4 and 7 share the text about the group being taken off wood collection.
            case 4:
                if (language == Language.Chinese)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text = "该行动会让小队停止采集木材，确定继续？";
                }

                if (language == Language.Spanish)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text =
                        "Esta acción eliminará al grupo de la recolección de madera, ¿estás seguro?";
                }

                if (language == Language.Portuguese)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text =
                        "Essa ação irá remover o grupo da coleta de madeira, tem certeza?";
                }

                break;
            // Id 5 warns that items in storage are lost when the camp is packed up.
            case 5:
                if (language == Language.Chinese)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text = "确定收起营地？将会丢失仓库中的物品。";
                }

                if (language == Language.Spanish)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text =
                        "¿Estás seguro de que quieres empacar el campamento? Los artículos en el almacenamiento se perderán.";
                }

                if (language == Language.Portuguese)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text =
                        "Tem certeza de que quer empacotar o acampamento? Itens no Armazenamento serão perdidos.";
                }

                break;
            // Id 6 confirms dismissing a survivor from the group.
            case 6:
                if (language == Language.Chinese)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text = "确定将该名幸存者移出队伍？";
                }

                if (language == Language.Spanish)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text =
                        "¿Seguro que quieres expulsar a este sobreviviente del grupo?";
                }

                if (language == Language.Portuguese)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text =
                        "Tem certeza de que quer dispensar esse sobrevivente do grupo?";
                }

                break;
            case 7:
                if (language == Language.Chinese)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text = "该行动会让小队停止采集木材，确定继续？";
                }

                if (language == Language.Spanish)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text =
                        "Esta acción eliminará al grupo de la recolección de madera, ¿estás seguro?";
                }

                if (language == Language.Portuguese)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text =
                        "Essa ação irá remover o grupo da coleta de madeira, tem certeza?";
                }

                break;
            case 8:
                if (language == Language.Chinese)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text = "这样做会让探索模式的角色停止行动，确认继续？";
                }

                if (language == Language.Spanish)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text =
                        "Esta acción eliminará cualquier personaje en modo exploración, ¿estás seguro ?";
                }

                if (language == Language.Portuguese)
                {
                    QuestionConfirmationPanel.transform.GetChild(1).GetComponent<Text>().text =
                        "Esta ação removerá qualquer personagem no modo de exploração, você tem certeza ?";
                }

                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Runs the action saved by SetQuestionPanel: 0 attack, 1 and 4 move, 2 build a camp, 3 collect
    /// wood, 5 pack up the camp, 6 dismiss, 7 throw at zombies, 8 throw at NPCs. The panel is
    /// closed whatever the outcome, and the attack preview with it.
    /// </summary>
    public void OnClick_QuestionPanelYes()
    {
        soundClickSelect.Play();
        // Markers and the preview are hidden first, so they disappear whichever action follows.
        HideAllCharactersThatCanAttackSignal();
        switch (questionType)
        {
            case 0:
                // The NPC branch is taken only when auxCharacterGroup exists, there is an NPC
                // group at the target, and the group is the player's. Otherwise the target is
                // treated as a zombie.
                if (auxCharacterGroup &&
                    mapGenerator.HasNPCSurvivorGroup(auxPointToAttackOrMove) &&
                    auxCharacterGroup.GetComponent<CharacterGroup>().SupportFaction ==
                    CharacterGroup.Faction.survivor)
                {
                    // Ranged handling is chosen when the target is within range 2, or farther but
                    // within the maximum while the group has a sniper on a tower; otherwise the
                    // melee branch runs.
                    if ((mapGenerator.HasNPCSurvivorAt2Range(
                             mapGenerator.selectedCharacterGroup,
                             auxPointToAttackOrMove)
                         || (mapGenerator.HasNPCSurvivorMoreThan2DistanceAndLessThanMax(
                                 mapGenerator.selectedCharacterGroup, auxPointToAttackOrMove)
                             && mapGenerator.SelectedGroupHasASniperOnTower()
                         )))
                    {
                        // Firing needs all of these: a firearm in the group, ammo, the red channel
                        // of the target cell's vegetation sprite above 0.5, an enabled firearm
                        // character and a hostile group at the target.
                        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                                .HasCharactersWithFirearms() &&
                            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasAtLeastOneAmmo() &&
                            mapGenerator.GetGrid()[auxPointToAttackOrMove]
                                .GetComponent<WalkableNodeCell>().hexVegetation.GetComponent<SpriteRenderer>().color.r >
                            0.5f &&
                            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                                .HasAtLeast1FireArmCharacterEnable() &&
                            mapGenerator.HasNPCSurvivorGroupIsHostile(
                                mapGenerator.ReturnCharacterGroupIn(auxPointToAttackOrMove)))
                        {
                            // On a shot the group's job is cleared and the split/join and throw
                            // modes are turned off before the attack runs.
                            mapGenerator.RemoveAnyCharacterJob(auxCharacterGroup);
                            DisableSplitJoinMode();
                            DisableThrowItemMode();
                            mapGenerator.AttackRangedEnemyNPCSurvivor(
                                mapGenerator.selectedCharacterGroup,
                                auxPointToAttackOrMove);
                        }
                        else
                        {
                            // Split/join and throw modes are turned off even when no shot is
                            // fired. The first matching reason wins, and a hostile target that
                            // fails only the vegetation test gets no message.
                            DisableSplitJoinMode();
                            DisableThrowItemMode();
                            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                                    .HasAtLeast1FireArmCharacterEnable() == false
                                && mapGenerator.HasNPCSurvivorGroupIsHostile(
                                    mapGenerator.ReturnCharacterGroupIn(auxPointToAttackOrMove)))
                            {
                                SetMessageNoCharsWithFirearms();
                            }
                            else if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                                         .HasCharactersWithFirearms() == false
                                     && mapGenerator.HasNPCSurvivorGroupIsHostile(
                                         mapGenerator.ReturnCharacterGroupIn(auxPointToAttackOrMove)))
                            {
                                SetMessageNoCharsWithFirearms();
                            }
                            else if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                                         .HasAtLeastOneAmmo() == false
                                     && mapGenerator.HasNPCSurvivorGroupIsHostile(
                                         mapGenerator.ReturnCharacterGroupIn(auxPointToAttackOrMove)))
                            {
                                SetMessageNotEnoughAmmo();
                                outOfAmmoSound.Play();
                            }
                            else if (mapGenerator.HasNPCSurvivorGroupIsHostile(
                                         mapGenerator.ReturnCharacterGroupIn(auxPointToAttackOrMove)) == false)
                            {
                                // A non-hostile NPC group opens the attack dialog for the target
                                // point, flagged as ranged, instead of firing.
                                mapGenerator.RemoveAnyCharacterJob(auxCharacterGroup);
                                SetAuxPointOfAttackDialogOption(auxPointToAttackOrMove);
                                SetIsRangedAttack(true);
                                AttackDialogPanelChoice.SetActive(true);
                            }
                        }
                    }
                    else
                        //Melee Attack
                    {
                        // Hostile NPCs are attacked at once; non-hostile ones open the same
                        // dialog, flagged as melee.
                        if (mapGenerator.HasNPCSurvivorGroupIsHostile(
                            mapGenerator.ReturnCharacterGroupIn(auxPointToAttackOrMove)))
                        {
                            mapGenerator.RemoveAnyCharacterJob(auxCharacterGroup);
                            DisableSplitJoinMode();
                            DisableThrowItemMode();
                            mapGenerator.AttackEnemyNPCSurvivor(
                                mapGenerator.selectedCharacterGroup, auxPointToAttackOrMove);
                        }
                        else
                        {
                            mapGenerator.RemoveAnyCharacterJob(auxCharacterGroup);
                            DisableSplitJoinMode();
                            DisableThrowItemMode();
                            SetAuxPointOfAttackDialogOption(auxPointToAttackOrMove);
                            SetIsRangedAttack(false);
                            AttackDialogPanelChoice.SetActive(true);
                        }
                    }
                }
                else
                {
                    if ((mapGenerator.HasZombieAt2Range(
                             mapGenerator.selectedCharacterGroup,
                             auxPointToAttackOrMove) || (mapGenerator.HasZombieMoreThan2DistanceAndLessThanMax(
                                                             mapGenerator.selectedCharacterGroup,
                                                             auxPointToAttackOrMove)
                                                         && mapGenerator.SelectedGroupHasASniperOnTower()
                        )))
                    {
                        // Same firing tests as in the NPC branch, without the hostility test.
                        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                                .HasCharactersWithFirearms() &&
                            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasAtLeastOneAmmo() &&
                            mapGenerator.GetGrid()[auxPointToAttackOrMove]
                                .GetComponent<WalkableNodeCell>().hexVegetation.GetComponent<SpriteRenderer>().color.r >
                            0.5f &&
                            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                                .HasAtLeast1FireArmCharacterEnable())
                        {
                            mapGenerator.RemoveAnyCharacterJob(auxCharacterGroup);
                            DisableSplitJoinMode();
                            DisableThrowItemMode();
                            mapGenerator.AttackRangedEnemyCharacterZombie(
                                mapGenerator.selectedCharacterGroup,
                                auxPointToAttackOrMove);
                            ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                        }
                        else if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                            .HasAtLeast1FireArmCharacterEnable() == false)
                        {
                            // Reasons are checked in the same order as for NPCs; unlike that
                            // branch, a failure here leaves the group's job and the split/join and
                            // throw modes untouched.
                            SetMessageNoCharsWithFirearms();
                        }
                        else if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                                     .HasCharactersWithFirearms() == false)
                        {
                            SetMessageNoCharsWithFirearms();
                        }
                        else if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                                     .HasAtLeastOneAmmo() == false)
                        {
                            SetMessageNotEnoughAmmo();
                            outOfAmmoSound.Play();
                        }
                        else
                        {
                            // Reached when only the vegetation test fails: no message is shown and
                            // only the group info is refreshed.
                            ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                        }
                    }
                    else
                        //Melee Attack
                    {
                        // Melee against a zombie target runs with no further checks.
                        mapGenerator.RemoveAnyCharacterJob(auxCharacterGroup);
                        DisableSplitJoinMode();
                        DisableThrowItemMode();
                        mapGenerator.AttackEnemyCharacterZombie(
                            mapGenerator.selectedCharacterGroup,
                            auxPointToAttackOrMove);
                        ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                    }
                }

                break;
            case 1:
                // Cases 1 and 4 do the same thing: move the remembered group to the saved point,
                // then drop its current job.
                mapGenerator.MovePlayerCharacterGroupTo(auxCharacterGroup, auxPointToAttackOrMove);
                mapGenerator.RemoveAnyCharacterJob(auxCharacterGroup);
                break;
            case 2:
                // Building a camp takes one action point from the selected group, uses up the camp
                // item of characterGroupInEvent and places the camp at that group's current cell.
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().SetActionPoints(
                    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().actionPoints - 1);
                characterGroupInEvent.GetComponent<CharacterGroup>()
                    .RemoveEncampmentItemFromInventory();
                mapGenerator.SetEncampment(characterGroupInEvent.GetComponent<CharacterGroup>()
                    .currentPositionCell);
                RefreshUICharacterSelected();
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().UpdateCharacterAfterMove();
                // TurnsUntilAutoBuildCamp is hidden once the camp has been placed.
                TurnsUntilAutoBuildCamp.SetActive(false);
                break;
            case 3:
                // Switches the selected group to wood collection and refreshes its info.
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().SetCollectingWood();
                ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                break;
            case 4:
                mapGenerator.MovePlayerCharacterGroupTo(auxCharacterGroup, auxPointToAttackOrMove);
                mapGenerator.RemoveAnyCharacterJob(auxCharacterGroup);
                break;
            case 5:
                // Packing up and dismissal are handled by their own confirm methods.
                ConfirmPackUpEncampment();
                break;
            case 6:
                ConfirmDismissCharacter();
                break;
            case 7:
                Debug.Log("Launch grenade!");
                DisableSplitJoinMode();
                DisableThrowItemMode();
                // Cases 7 and 8 throw at the saved point, against zombies and NPCs respectively,
                // passing true, and then drop the group's job.
                mapGenerator.AttackEnemyCharacterWithThrowable(
                    mapGenerator.selectedCharacterGroup,
                    auxPointToAttackOrMove, true);
                mapGenerator.RemoveAnyCharacterJob(auxCharacterGroup);
                ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                break;
            case 8:
                Debug.Log("Launch grenade!");
                DisableSplitJoinMode();
                DisableThrowItemMode();
                mapGenerator.AttackEnemyNPCCharacterWithThrowable(
                    mapGenerator.selectedCharacterGroup,
                    auxPointToAttackOrMove, true);
                mapGenerator.RemoveAnyCharacterJob(auxCharacterGroup);
                ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                break;
            default:
                break;
        }

        // The dialog closes after every case, including when case 0 has opened
        // AttackDialogPanelChoice in its place.
        QuestionConfirmationPanel.SetActive(false);
    }

    /// <summary>
    /// Cancels the action: hides the markers and preview and closes the dialog; questionType keeps
    /// its value until the next SetQuestionPanel.
    /// </summary>
    public void OnClick_QuestionPanelNo()
    {
        soundClickSelect.Play();
        HideAllCharactersThatCanAttackSignal();
        QuestionConfirmationPanel.SetActive(false);
    }

    //Check if any menu is open, return true, if not false.
    public bool HasAnyMenuOpen()
    {
        // Eight panels are checked; the stats panel and the damage preview are not among them, so
        // those alone do not count as an open menu.
        if (InventoryUI.activeSelf ||
            LocationPanel.activeSelf ||
            EventPanel.activeSelf ||
            EncampmentManagerPanel.activeSelf ||
            QuestionConfirmationPanel.activeSelf ||
            EncampmentExtensionManager.activeSelf ||
            DiplomaticChatPanel.activeSelf ||
            Tut2.activeSelf)
        {
            return true;
        }

        return false;
    }
}

using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Gamelogic.Grids;

public partial class GameManager : MonoBehaviour
{
    #region Manages Inventory

    /// <summary>
    /// Builds and shows the tooltip for one slot. With isCharacterSlot set, indexOfItem picks an
    /// equipment slot of the current character; otherwise it indexes whichever list the flags and
    /// the open panels select. A later matching branch overwrites both the item and the child 6
    /// label set by an earlier one, so when the inventory and an encampment view are both open, the
    /// button reads the transfer label. The method returns without showing the tooltip when the
    /// equipment slot is empty or the index is past the group inventory's count.
    /// </summary>
    public void SetCorrectTooltip(bool isCharacterSlot, GameObject slotItem, int indexOfItem, bool isEncampmentStorageInventory, bool isEncampmentGroupInventory, bool isCurrentSelectedCharacterGroupItem, bool isDestinyCharacterGroupItem)
    {
        // These are the defaults used when language matches none of the branches below; each
        // branch replaces the labels for its language.
        string meleDamageText = "[近战伤害]";
        string dmgText = "DMG";

        string gunshotDamageText = "[枪械伤害]";

        string accessory = "[Accessory]";
        string clothing = "[Clothing]";
        string headgear = "[Headwear]";
        string medicine = "[Consumable]";
        string food = "[Food]";
        string resource = "[Resource]";
        string ammo = "[Ammo]";
        string junk = "[Junk]";
        string restore = "Restore";
        string onlyHealth = "全员有效";
        string apRestore = "降低饥饿度";
        string actionPoints = "行动点";
        string equipText = "装备";
        string equipForSecondaryWeapon = "装备为\n备用武器";
        string unequipText = "卸下";
        string useItem = "使用";
        string useItemOnlyMedic = "使用";
        string giveItem = "转移";
        string scrapItem = "回收利用";
        string discardItem = "移除";
        string groupItems = "分组";

        // Short stat labels put in front of each bonus line for armor, accessories and helmets.
        string strText = "STR";
        string speText = "SPD";
        string forText = "FOC";
        string endText = "END";
        string intText = "INT";
        string itemWillBeRemoved = "Item will be removed!";

        if (language == Language.Chinese)
        {
            meleDamageText = "[近战攻击]";
            gunshotDamageText = "[远程攻击，会产生噪音]";
            accessory = "[Accessory]";
            clothing = "[Clothing]";
            headgear = "[Headwear]";
            medicine = "[Consumable]";
            food = "[Food]";
            resource = "[Resource]";
            junk = "[Junk]";
            restore = "Restore";
            actionPoints = "行动点";
            onlyHealth = "全员有效";
            apRestore = "降低饥饿度";
            equipText = "装备";
            unequipText = "卸下";
            useItem = "使用";
            groupItems = "分组";
            useItemOnlyMedic = "使用（仅限医师）";
            equipForSecondaryWeapon = "装备为\n备用武器";
            giveItem = "转移";
            scrapItem = "回收利用";
            itemWillBeRemoved = "Item will be removed!";
            ammo = "[Ammo]";
            discardItem = "丢弃";
            strText = "STR";
            speText = "SPD";
            forText = "FOC";
            endText = "END";
            intText = "INT";


        }
        else if (language == Language.Spanish)
        {
            meleDamageText = "[Ataque Cuerpo-Cuerpo]";
            gunshotDamageText = "[Ataque de Distancia, hace ruido]";
            accessory = "[Accesorio]";
            clothing = "[Vestimenta]";
            headgear = "[Cabeça]";
            medicine = "[Consumible]";
            junk = "[Basura]";
            food = "[Comida]";
            resource = "[Recurso]";
            actionPoints = "Punto de Acción";
            restore = "Restaura";
            onlyHealth = "a todos";
            apRestore = "Disminuí la Hambre";
            equipText = "equipar";
            unequipText = "desequipar";
            useItem = "consumir";
            groupItems = "dividir";
            useItemOnlyMedic = "consumir (sólo Médico)";
            equipForSecondaryWeapon = "equipar como\nalternativa";
            giveItem = "transferir";
            scrapItem = "para desguazar";
            itemWillBeRemoved = "¡Objeto será eliminado!";
            ammo = "[Munición]";
            discardItem = "descartar";
            strText = "FUZ";
            speText = "VEL";
            forText = "ATN";
            endText = "RES";
            intText = "INT";
        }
        else if (language == Language.Portuguese)
        {
            meleDamageText = "[Ataque Corpo-a-Corpo]";
            gunshotDamageText = "[Ataque de Distancia, faz barulho]";
            accessory = "[Acessório]";
            clothing = "[Roupas]";
            headgear = "[Cabeça]";
            medicine = "[Consumível]";
            food = "[Comida]";
            junk = "[Lixo]";
            resource = "[Recurso]";
            restore = "Restaura";
            actionPoints = "Ponto de Acão";
            onlyHealth = "a todos";
            apRestore = "Diminui a Fome";
            equipText = "equipar";
            unequipText = "desequipar";
            useItem = "consumir";
            useItemOnlyMedic = "consumir (apenas Médico)";
            giveItem = "transferir";
            groupItems = "dividir";
            scrapItem = "para reciclar";
            itemWillBeRemoved = "Item será removido!";
            ammo = "[Munição]";
            discardItem = "deitar fora";
            equipForSecondaryWeapon = "equipar como\nalternativa";
            strText = "FOR";
            speText = "VEL";
            forText = "FOC";
            endText = "RES";
            intText = "INT";
        }

        // Children 3 to 10 and the warning under child 6 all start hidden so that nothing from the
        // previously shown item remains; the branches below turn back on only what applies to this
        // item.
        Item itemOnSlot = null;
        TooltipItemSlot.transform.GetChild(3).gameObject.SetActive(false);
        TooltipItemSlot.transform.GetChild(4).gameObject.SetActive(false);
        TooltipItemSlot.transform.GetChild(5).gameObject.SetActive(false);
        TooltipItemSlot.transform.GetChild(6).gameObject.SetActive(false);
        TooltipItemSlot.transform.GetChild(6).GetChild(2).gameObject.SetActive(false);
        TooltipItemSlot.transform.GetChild(7).gameObject.SetActive(false);
        TooltipItemSlot.transform.GetChild(8).gameObject.SetActive(false);
        TooltipItemSlot.transform.GetChild(9).gameObject.SetActive(false);
        TooltipItemSlot.transform.GetChild(10).gameObject.SetActive(false);

        if (isCharacterSlot)
        {
            // Slot order: 0 weapon, 1 clothing, 2 and 3 utility, 4 helmet; any other index means
            // the secondary weapon.
            switch (indexOfItem)
            {
                case 0:
                    // Each case reads the character at currentSelectedCharacterIndex in the
                    // selected group, so that index has to be in range of GetListOfCharacters.
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentWeaponItem != null)
                        itemOnSlot = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentWeaponItem;
                    break;
                case 1:
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentClothItem != null)
                        itemOnSlot = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentClothItem;
                    break;
                case 2:
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentUtilityItem1 != null)
                        itemOnSlot = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentUtilityItem1;
                    break;
                case 3:
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentUtilityItem2 != null)
                        itemOnSlot = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentUtilityItem2;
                    break;
                case 4:
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentHelmetItem != null)
                        itemOnSlot = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentHelmetItem;
                    break;
                default:
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentWeaponSecondaryItem != null)
                        itemOnSlot = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex].EquipmentWeaponSecondaryItem;
                    break;
            }
            // An empty equipment slot leaves the tooltip itself hidden, with its children already
            // reset above.
            if (itemOnSlot == null)
                return;

            // Unequip is offered only while both the inventory and the character stats panel are
            // open.
            if (InventoryUI.activeSelf && characterStatsPanel.activeSelf)
            {
                TooltipItemSlot.transform.GetChild(6).gameObject.SetActive(true);
                TooltipItemSlot.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = unequipText;
            }
        }
        else
        {
            if (InventoryUI.activeSelf && !isCharacterSlot)
            {
                // Discard on child 8 is the default action for an inventory item; the stats panel
                // branch below may move it to child 7.
                TooltipItemSlot.transform.GetChild(8).gameObject.SetActive(true);
                TooltipItemSlot.transform.GetChild(8).GetChild(0).GetComponent<Text>().text = discardItem;

                // An index at or past the inventory count, for example 7 in a 7-item inventory,
                // returns before the tooltip is shown.
                if (indexOfItem < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Count || isCharacterSlot)
                {
                    itemOnSlot = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexOfItem];
                    // Only items whose ID is 100 get the group button on child 9.
                    if (itemOnSlot.GetItemID() == 100)
                    {
                        TooltipItemSlot.transform.GetChild(9).gameObject.SetActive(true);
                        TooltipItemSlot.transform.GetChild(9).GetChild(0).GetComponent<Text>().text = groupItems;
                        
                    }
                    // With the stats panel open the item can be equipped: child 6 becomes equip,
                    // discard moves to child 7, and melee weapons and firearms also get the
                    // secondary-weapon button on child 10.
                    if (characterStatsPanel.activeSelf)
                    {
                        TooltipItemSlot.transform.GetChild(8).gameObject.SetActive(false);
                        TooltipItemSlot.transform.GetChild(6).gameObject.SetActive(true);
                        TooltipItemSlot.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = equipText;
                        TooltipItemSlot.transform.GetChild(7).gameObject.SetActive(true);
                        TooltipItemSlot.transform.GetChild(7).GetChild(0).GetComponent<Text>().text = discardItem;
                        if (itemOnSlot.IsFirearm() || itemOnSlot.IsMelee())
                        {

                            TooltipItemSlot.transform.GetChild(10).gameObject.SetActive(true);
                            TooltipItemSlot.transform.GetChild(10).GetChild(0).GetComponent<Text>().text = equipForSecondaryWeapon;
                        }
                        // Medical consumables and food relabel child 6 as use, and ID 6010 uses
                        // the medic-only wording instead.
                        if (itemOnSlot.GetTypeOfItem() == Item.TypeOfItem.isMedicalConsumable || itemOnSlot.GetTypeOfItem() == Item.TypeOfItem.isFood)
                        {
                            TooltipItemSlot.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = useItem;
                            if (itemOnSlot.GetItemID().Equals(6010))
                            {
                                TooltipItemSlot.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = useItemOnlyMedic;
                            }
                        }
                        // Resources, ammo and junk send discard back from child 7 to child 8.
                        if (itemOnSlot.GetTypeOfItem() == Item.TypeOfItem.isResource || itemOnSlot.GetTypeOfItem() == Item.TypeOfItem.isAmmo || itemOnSlot.GetTypeOfItem() == Item.TypeOfItem.isJunk)
                        {
                            TooltipItemSlot.transform.GetChild(7).gameObject.SetActive(false);
                            TooltipItemSlot.transform.GetChild(8).gameObject.SetActive(true);
                            TooltipItemSlot.transform.GetChild(8).GetChild(0).GetComponent<Text>().text = discardItem;
                        }

                    }




                }
                else
                {
                    return;
                }
                

            }

            // In the encampment views child 6 becomes the transfer button, and child 7 offers
            // scrapping when IsScrapable is true. The group list reads from the selected group,
            // and the storage list reads from auxCurrentLocation.
            if (isEncampmentStorageInventory || isEncampmentGroupInventory)
            {
                TooltipItemSlot.transform.GetChild(6).gameObject.SetActive(true);
                TooltipItemSlot.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = giveItem;

                if (isEncampmentGroupInventory)
                {
                    itemOnSlot = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[indexOfItem];
                    if (itemOnSlot.IsScrapable())
                    {
                        TooltipItemSlot.transform.GetChild(7).gameObject.SetActive(true);
                        TooltipItemSlot.transform.GetChild(7).GetChild(0).GetComponent<Text>().text = scrapItem;
                    }
                }
                if (isEncampmentStorageInventory)
                {
                    itemOnSlot = auxCurrentLocation.GetComponent<Location>().GetItemsInInventory()[indexOfItem];
                    if (itemOnSlot.IsScrapable())
                    {
                        TooltipItemSlot.transform.GetChild(7).gameObject.SetActive(true);
                        TooltipItemSlot.transform.GetChild(7).GetChild(0).GetComponent<Text>().text = scrapItem;
                    }
                }

            }
            // The split/join panel reads from two auxiliary lists, the current group's items and
            // the destination group's items, chosen by the two group flags.
            if (SplitJoinGroupPanel.activeSelf && !isCharacterSlot)
            {
                TooltipItemSlot.transform.GetChild(6).gameObject.SetActive(true);
                TooltipItemSlot.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = giveItem;
                if (isCurrentSelectedCharacterGroupItem)
                {
                    itemOnSlot = aux_itemOnListOfSelectedChars[indexOfItem];
                    // The carry capacity of dead characters (currentHealth at or below zero) is
                    // subtracted from the list total, and any item whose index falls at or past
                    // what remains shows the removal warning under child 6. Example: a total of 12
                    // from GetMaxCarryValueFromListOfStats with one dead character carrying 4
                    // leaves 8, so items at index 8 and up are warned.
                    int charMaxCarryValueOfDeadChars = 0;
                    for (int i1 = 0; i1 < aux_currentListOfSelectedChars.Count; i1++)
                    {
                        if (aux_currentListOfSelectedChars[i1].currentHealth <= 0)
                        {
                            charMaxCarryValueOfDeadChars += aux_currentListOfSelectedChars[i1].GetCarryValueOfCharacter();
                        }
                    }
                    if (indexOfItem >= GetMaxCarryValueFromListOfStats(aux_currentListOfSelectedChars) - charMaxCarryValueOfDeadChars)
                    {
                        TooltipItemSlot.transform.GetChild(6).GetChild(2).gameObject.SetActive(true);
                        TooltipItemSlot.transform.GetChild(6).GetChild(2).GetChild(0).GetComponent<Text>().text = itemWillBeRemoved;
                    }
                }
                // The same capacity check, applied to the destination group's list and its dead
                // characters.
                if (isDestinyCharacterGroupItem)
                {
                    itemOnSlot = aux_itemsOnDestinyListOfChars[indexOfItem];
                    int charMaxCarryValueOfDeadChars = 0;
                    for (int i1 = 0; i1 < aux_destinyListOfChars.Count; i1++)
                    {
                        if (aux_destinyListOfChars[i1].currentHealth <= 0)
                        {
                            charMaxCarryValueOfDeadChars += aux_destinyListOfChars[i1].GetCarryValueOfCharacter();
                        }
                    }
                    if (indexOfItem >= GetMaxCarryValueFromListOfStats(aux_destinyListOfChars) - charMaxCarryValueOfDeadChars)
                    {
                        TooltipItemSlot.transform.GetChild(6).GetChild(2).gameObject.SetActive(true);
                        TooltipItemSlot.transform.GetChild(6).GetChild(2).GetChild(0).GetComponent<Text>().text = itemWillBeRemoved;
                    }

                }
            }
            // The store-at-camp panel applies the capacity warning only to the current group's
            // items; destination items just get the transfer button.
            if (StoreAtCampPanel.activeSelf && !isCharacterSlot)
            {
                TooltipItemSlot.transform.GetChild(6).gameObject.SetActive(true);
                TooltipItemSlot.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = giveItem;
                if (isCurrentSelectedCharacterGroupItem)
                {
                    itemOnSlot = aux_itemOnListOfSelectedChars[indexOfItem];
                    int charMaxCarryValueOfDeadChars = 0;
                    for (int i1 = 0; i1 < aux_currentListOfSelectedChars.Count; i1++)
                    {
                        if (aux_currentListOfSelectedChars[i1].currentHealth <= 0)
                        {
                            charMaxCarryValueOfDeadChars += aux_currentListOfSelectedChars[i1].GetCarryValueOfCharacter();
                        }
                    }
                    if (indexOfItem >= GetMaxCarryValueFromListOfStats(aux_currentListOfSelectedChars) - charMaxCarryValueOfDeadChars)
                    {
                        TooltipItemSlot.transform.GetChild(6).GetChild(2).gameObject.SetActive(true);
                        TooltipItemSlot.transform.GetChild(6).GetChild(2).GetChild(0).GetComponent<Text>().text = itemWillBeRemoved;
                    }
                }

                if (isDestinyCharacterGroupItem)
                {
                    itemOnSlot = aux_itemsOnDestinyListOfChars[indexOfItem];
                }
            }


        }
        // tooltipHeight is the panel height, and halfHeight lowers the tooltip by that amount,
        // because the y offset is 215 - halfHeight. Melee weapons and firearms keep the starting
        // values of 62 and 0, and medical items keep 0 for halfHeight.
        float tooltipHeight = 62;
        float halfHeight = 0;
        TooltipItemSlot.transform.GetChild(1).GetComponent<Text>().text = itemOnSlot.GetItemName(language);
        if (itemOnSlot.GetTypeOfItem() == Item.TypeOfItem.isMelee)
        {
            TooltipItemSlot.transform.GetChild(2).GetComponent<Text>().text = meleDamageText;
            TooltipItemSlot.transform.GetChild(5).gameObject.SetActive(true);
            // The damage line shows the attack bonus range in red, e.g. a 3 to 7 bonus reads DMG
            // 3-7.
            TooltipItemSlot.transform.GetChild(5).GetComponent<Text>().text = dmgText + "<color=#FF0000>  " + itemOnSlot.GetMinAttackBonus() + "-" + itemOnSlot.GetMaxAttackBonus() + "</color>";
        }
        if (itemOnSlot.GetTypeOfItem() == Item.TypeOfItem.isFireArm)
        {
            TooltipItemSlot.transform.GetChild(2).GetComponent<Text>().text = gunshotDamageText;
            TooltipItemSlot.transform.GetChild(5).gameObject.SetActive(true);
            TooltipItemSlot.transform.GetChild(5).GetComponent<Text>().text = dmgText + "<color=#FF0000>  " + itemOnSlot.GetMinAttackBonus() + "-" + itemOnSlot.GetMaxAttackBonus() + "</color>";
        }
        // Armor, accessories and helmets list each positive stat bonus on its own line, and zero
        // or negative bonuses are skipped. Height starts at 48 with halfHeight -7, and each line
        // adds 15 and 7. Example: with STR and END bonuses the height is 78 and halfHeight is 7,
        // so the y offset becomes 208.
        if (itemOnSlot.GetTypeOfItem() == Item.TypeOfItem.isArmor || itemOnSlot.GetTypeOfItem() == Item.TypeOfItem.isAccessory || itemOnSlot.GetTypeOfItem() == Item.TypeOfItem.isHelmet)
        {
            if (itemOnSlot.GetTypeOfItem() == Item.TypeOfItem.isAccessory)
            {
                TooltipItemSlot.transform.GetChild(2).GetComponent<Text>().text = accessory;
            }
            if (itemOnSlot.GetTypeOfItem() == Item.TypeOfItem.isArmor)
            {
                TooltipItemSlot.transform.GetChild(2).GetComponent<Text>().text = clothing;
            }
            if (itemOnSlot.GetTypeOfItem() == Item.TypeOfItem.isHelmet)
            {
                TooltipItemSlot.transform.GetChild(2).GetComponent<Text>().text = headgear;
            }
            tooltipHeight = 48;
            halfHeight = -7;
            string aux = "";
            if (itemOnSlot.GetStrenghBonus() > 0)
            {
                aux = strText + "  +<color=#FFFF00>" + itemOnSlot.GetStrenghBonus() + "</color>\n";
                tooltipHeight += 15;
                halfHeight += 7;
            }
            if (itemOnSlot.GetSpeedBonus() > 0)
            {
                aux += speText + "  +<color=#FFFF00>" + itemOnSlot.GetSpeedBonus() + "</color>\n";
                tooltipHeight += 15;
                halfHeight += 7;
            }
            if (itemOnSlot.GetFocusBonus() > 0)
            {
                aux += forText + "  +<color=#FFFF00>" + itemOnSlot.GetFocusBonus() + "</color>\n";
                tooltipHeight += 15;
                halfHeight += 7;
            }
            if (itemOnSlot.GetEnduranceBonus() > 0)
            {
                aux += endText + "  +<color=#FFFF00>" + itemOnSlot.GetEnduranceBonus() + "</color>\n";
                tooltipHeight += 15;
                halfHeight += 7;
            }
            if (itemOnSlot.GetIntelligenceBonus() > 0)
            {
                aux += intText + "  +<color=#FFFF00>" + itemOnSlot.GetIntelligenceBonus() + "</color>\n";
                tooltipHeight += 15;
                halfHeight += 7;
            }
            TooltipItemSlot.transform.GetChild(5).GetComponent<Text>().text = aux;
            TooltipItemSlot.transform.GetChild(5).gameObject.SetActive(true);
        }
        // Consumables show the HP restore amount, and IDs 6010, 6002, 6011 and 6012 replace that
        // line. For 6002 the same GetHpRestore value is shown as action points.
        if (itemOnSlot.GetTypeOfItem() == Item.TypeOfItem.isMedicalConsumable)
        {
            TooltipItemSlot.transform.GetChild(5).gameObject.SetActive(true);
            TooltipItemSlot.transform.GetChild(2).GetComponent<Text>().text = medicine;
            string aux = restore + " " + itemOnSlot.GetHpRestore() + " HP";
            TooltipItemSlot.transform.GetChild(5).GetComponent<Text>().text = aux;
            if (itemOnSlot.GetItemID() == 6010)
            {
                aux = restore + " " + itemOnSlot.GetHpRestore() + " HP " + onlyHealth;
                TooltipItemSlot.transform.GetChild(5).GetComponent<Text>().text = aux;
            }
            else if (itemOnSlot.GetItemID() == 6002)
            {
                aux = restore + " " + itemOnSlot.GetHpRestore() + " " + actionPoints;
                TooltipItemSlot.transform.GetChild(5).GetComponent<Text>().text = aux;
            }
            else if (itemOnSlot.GetItemID() == 6011)
            {
                // Only Chinese, Spanish and Portuguese have text here. Any other language keeps
                // the restore line set above, while the height still grows by 15.
                tooltipHeight += 15;
                TooltipItemSlot.transform.GetChild(5).gameObject.SetActive(true);
                switch (language)
                {
                    case Language.Chinese:
                        TooltipItemSlot.transform.GetChild(5).GetComponent<Text>().text = "幸存者获得Z病毒免疫性";
                        break;
                    case Language.Spanish:
                        TooltipItemSlot.transform.GetChild(5).GetComponent<Text>().text = "El sobreviviente se vuelve inmune al virus Z";
                        break;
                    case Language.Portuguese:
                        TooltipItemSlot.transform.GetChild(5).GetComponent<Text>().text = "Sobrevivente tornar-se imune ao vírus Z";
                        break;
                }
            }
            else if (itemOnSlot.GetItemID() == 6012)
            {
                tooltipHeight += 15;
                TooltipItemSlot.transform.GetChild(5).gameObject.SetActive(true);
                switch (language)
                {
                    case Language.Chinese:
                        // Same pattern as 6011: one extra line of height, and text only for the
                        // three listed languages.
                        TooltipItemSlot.transform.GetChild(5).GetComponent<Text>().text = "用Z病毒感染幸存者";
                        break;
                    case Language.Spanish:
                        TooltipItemSlot.transform.GetChild(5).GetComponent<Text>().text = "Infecta el sobreviviente con el virus Z";
                        break;
                    case Language.Portuguese:
                        TooltipItemSlot.transform.GetChild(5).GetComponent<Text>().text = "Infecta o sobrevivente com o vírus Z";
                        break;
                }
            }
        }
        // Food adds a second line for the hunger effect, so the height becomes 77 and halfHeight
        // becomes 7.
        if (itemOnSlot.GetTypeOfItem() == Item.TypeOfItem.isFood)
        {
            TooltipItemSlot.transform.GetChild(5).gameObject.SetActive(true);
            string aux = restore + " " + itemOnSlot.GetHpRestore() + " HP\n" + apRestore;
            TooltipItemSlot.transform.GetChild(2).GetComponent<Text>().text = food;
            tooltipHeight += 15;
            halfHeight += 7;
            TooltipItemSlot.transform.GetChild(5).GetComponent<Text>().text = aux;
        }
        // Single-line types shrink the tooltip: 62 - 22 = 40, with halfHeight -7.
        if (itemOnSlot.GetTypeOfItem() == Item.TypeOfItem.isResource)
        {
            TooltipItemSlot.transform.GetChild(2).GetComponent<Text>().text = resource;
            tooltipHeight -= 22;
            halfHeight -= 7;
        }
        if (itemOnSlot.GetTypeOfItem() == Item.TypeOfItem.isAmmo)
        {
            TooltipItemSlot.transform.GetChild(2).GetComponent<Text>().text = ammo;
            // Ammo that GetIsSupportWeapon marks shows a damage line, keeps the height of 62 and
            // moves down by 7. Other ammo shrinks the same way resources do.
            if (itemOnSlot.GetIsSupportWeapon())
            {
                TooltipItemSlot.transform.GetChild(5).gameObject.SetActive(true);
                TooltipItemSlot.transform.GetChild(5).GetComponent<Text>().text = dmgText + "<color=#FF0000>  " + itemOnSlot.GetMinAttackBonus() + "-" + itemOnSlot.GetMaxAttackBonus() + "</color>";
                halfHeight += 7;
            }
            else
            {
                tooltipHeight -= 22;
                halfHeight -= 7;
            }
            
        }
        if (itemOnSlot.GetTypeOfItem() == Item.TypeOfItem.isJunk)
        {
            TooltipItemSlot.transform.GetChild(2).GetComponent<Text>().text = junk;
            tooltipHeight -= 22;
            halfHeight -= 7;
        }

        // Width is fixed at 180; only the height varies from item to item.
        TooltipItemSlot.GetComponent<RectTransform>().sizeDelta = new Vector2(180, tooltipHeight);

        TooltipItemSlot.SetActive(true);
        // The tooltip is shown first and then placed relative to the slot's anchored position: 200
        // units to the left, and 215 - halfHeight above it.
        TooltipItemSlot.GetComponent<RectTransform>().anchoredPosition = slotItem.GetComponent<RectTransform>().anchoredPosition + new Vector2(-200, 215 - halfHeight);


    }

    /// <summary>
    /// Sorts the selected group's inventory by the given type code, then reopens the inventory view
    /// to redraw the rows in the new order.
    /// </summary>
    public void SortInventoryItemsBy(int typeOfitem)
    {
        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().SortInventoryBy(typeOfitem);
        OnClick_OpenInventory(false);
    }

    /// <summary>
    /// Sorts the same group inventory, but redraws through PressButtonSetStorage for the camp
    /// storage screen.
    /// </summary>
    public void SortStorageInventoryItemsBy(int typeOfitem)
    {
        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().SortInventoryBy(typeOfitem);
        PressButtonSetStorage();
    }

    /// <summary>
    /// Sorts the camp location's stored items and redraws the storage screen.
    /// </summary>
    public void SortStoredItemsItemsBy(int typeOfItem)
    {
        auxCurrentLocation.GetComponent<Location>().SortInventoryBy(typeOfItem);
        PressButtonSetStorage();
    }



    /// <summary>
    /// Child 0 of a sort button is shown only while the button is held down, and
    /// OnMouseUp_ButtonSort hides it again.
    /// </summary>
    public void OnMouseDown_ButtonSort(GameObject thisButtonObject)
    {
        thisButtonObject.transform.GetChild(0).gameObject.SetActive(true);
    }

    public void OnMouseUp_ButtonSort(GameObject thisButtonObject)
    {
        thisButtonObject.transform.GetChild(0).gameObject.SetActive(false);
    }

    /// <summary>
    /// Confirms the dialog on InventoryUI child 15. When PressRemoveSelectedItems has set
    /// isToRemoveMultipleItems, the whole index list goes to RemoveItemsWithId; otherwise only the
    /// item at aux_inventoryItemIndex is removed. Both paths close the dialog, play the throw sound
    /// and rebuild the inventory.
    /// </summary>
    public void PressYesThrowItem()
    {
        if (isToRemoveMultipleItems)
        {
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().RemoveItemsWithId(indexOfItemsSelectedToThrowAway);
            InventoryUI.transform.GetChild(15).gameObject.SetActive(false);
            itemThrowAwaySound.Play();
            OnClick_OpenInventory(false);
            return;
        }

        // RemoveAt shifts every later item down by one, so the rows are rebuilt right after,
        // before any other index refers to this list.
        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().RemoveAt(aux_inventoryItemIndex);
        InventoryUI.transform.GetChild(15).gameObject.SetActive(false);
        itemThrowAwaySound.Play();
        OnClick_OpenInventory(false);
    }
    /// <summary>
    /// Cancelling clears every pending selection as well as closing the dialog.
    /// </summary>
    public void PressNoThrowAway()
    {
        soundClickSelect.Play();
        InventoryUI.transform.GetChild(15).gameObject.SetActive(false);
        DeselectAnyInventoryItem();
    }

    /// <summary>
    /// Toggles the marker (child 1) of an inventory row and keeps indexOfItemsSelectedToThrowAway
    /// in step. A right-click always takes the select path, so right-clicking a row that is already
    /// marked adds its index a second time, and List.Remove later takes out only one copy.
    /// Selecting shows the remove-selected button (child 16), plus child 18 when the call comes
    /// from the offer panel.
    /// </summary>
    public void SelectItemOnInventory(int indexOfItem, bool hasComeFromRightClick, bool isFromOfferPanel)
    {
        if (!InventoryContent.transform.GetChild(indexOfItem).gameObject.transform.GetChild(1).gameObject.activeSelf || hasComeFromRightClick)
        {
            InventoryContent.transform.GetChild(indexOfItem).gameObject.transform.GetChild(1).gameObject.SetActive(true);
            indexOfItemsSelectedToThrowAway.Add(indexOfItem);
            InventoryUI.transform.GetChild(16).gameObject.SetActive(true);
            if (isFromOfferPanel)
            {                
                InventoryUI.transform.GetChild(18).gameObject.SetActive(true);
            }
        }
        else
        {
            InventoryContent.transform.GetChild(indexOfItem).gameObject.transform.GetChild(1).gameObject.SetActive(false);
            indexOfItemsSelectedToThrowAway.Remove(indexOfItem);
        }
    }

    /// <summary>
    /// Resets the selection: empties the index list, hides children 16 and 18, and unmarks every
    /// row currently under InventoryContent.
    /// </summary>
    void DeselectAnyInventoryItem()
    {
        indexOfItemsSelectedToThrowAway.Clear();
        InventoryUI.transform.GetChild(16).gameObject.SetActive(false);
        InventoryUI.transform.GetChild(18).gameObject.SetActive(false);
        for (int i = 0; i < InventoryContent.transform.childCount; i++)
        {
            InventoryContent.transform.GetChild(i).gameObject.transform.GetChild(1).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Opens the shared confirm dialog with the localized multi-item question; the removal itself
    /// happens in PressYesThrowItem, which the flag set here routes to the multi-item path.
    /// </summary>
    public void PressRemoveSelectedItems()
    {
        isToRemoveMultipleItems = true;
        InventoryUI.transform.GetChild(15).GetChild(1).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("removeItemsQuestion");
        InventoryUI.transform.GetChild(15).gameObject.SetActive(true);        
    }
    #endregion


    #region SplitGroup
    /// <summary>
    /// Toggles split/join mode and closes the inventory in both directions. Turning the mode off
    /// also closes the panel. Turning it on needs at least one action point on the selected group,
    /// hides the normal move points and asks mapGenerator to mark candidate hexes; with zero points
    /// only the not-enough-action-points message is shown.
    /// </summary>
    public void OnPressSplitJoinGroup()
    {
        soundClickSelect.Play();
        InventoryUI.SetActive(false);
        if (isSplitJoinEnable)
        {
            DisableSplitJoinMode();
            CloseSplitJoinGroupPanel();
        }
        else
        {
            if(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().actionPoints > 0)
            {
                mapGenerator.HideAllAvailableMovePoints();
                isSplitJoinEnable = true;
                mapGenerator.SetPossibleSplitJoinHexLocations();
            }
            else
            {
                SetMessageNotEnoughActionPoints();
            }
            
        }
    }

    /// <summary>
    /// Clears the flag and the hex marks but leaves the panel as it is, which is why the opening
    /// path can call it after the panel is shown.
    /// </summary>
    public void DisableSplitJoinMode()
    {
        isSplitJoinEnable = false;
        mapGenerator.DisablePossibleSplitJoinHexLocations();
    }

    /// <summary>
    /// Shows the panel with child 11 hidden, fills it for the clicked hex, and then ends hex
    /// selection mode.
    /// </summary>
    public void OpenSplitJoinGroupPanel(PointyHexPoint pointClicked)
    {

        SplitJoinGroupPanel.SetActive(true);
        SplitJoinGroupPanel.transform.GetChild(11).gameObject.SetActive(false);
        RefreshSplitJoinGroupPanel(pointClicked);
        DisableSplitJoinMode();
    }

    /// <summary>
    /// Hides the panel with a click sound; isSplitJoinEnable is not changed here.
    /// </summary>
    public void CloseSplitJoinGroupPanel()
    {
        soundClickSelect.Play();
        SplitJoinGroupPanel.SetActive(false);
    }
    #endregion



}

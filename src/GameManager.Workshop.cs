/*
 * Runs the encampment workshop screens: it checks whether a training-stat row is full, and it
 * opens, fills and updates the item-crafting panel. PressCraftEquipment sets hasCraftItemPanelOpen
 * and loads tab 0, and SelectEquipmentTab reloads other tabs only while that flag is set.
 * RefreshCraftEquipmentPanel reuses pooled slot objects counted by workshopSlotsCreated and fills
 * each one through SetWorkshopItemInfo. Selecting a slot checks its item's cost against
 * auxCurrentLocation's Location resource counts, the same counts used to colour costs. Every UI
 * element is reached by a fixed child index, so the scene hierarchy's order is part of this code's
 * contract.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// StatPanels
    /// </summary>
    public bool LocationDropZoneTrainStatFull(int statNumber)
    {
        // Counts the active slot markers for one stat; the row for stat n is child n+1 of
        // EncampmentTrainStatPanel, and its markers are under that row's child 1.
        int num = 0;
        // Each case runs the same count on a different row. The result is true only when exactly 3
        // markers are active: 2 gives false, and 4 also gives false.
        switch (statNumber)
        {
            case 0:     //力量
                for (int i = 0; i < EncampmentTrainStatPanel.transform.GetChild(1).GetChild(1).childCount; i++)
                {
                    if (EncampmentTrainStatPanel.transform.GetChild(1).GetChild(1).GetChild(i).gameObject.activeSelf)
                    {
                        num++;
                    }
                }

                if (num == 3)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            case 1:     //速度
                for (int i = 0; i < EncampmentTrainStatPanel.transform.GetChild(2).GetChild(1).childCount; i++)
                {
                    if (EncampmentTrainStatPanel.transform.GetChild(2).GetChild(1).GetChild(i).gameObject.activeSelf)
                    {
                        num++;
                    }
                }

                if (num == 3)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            case 2:     //专注
                for (int i = 0; i < EncampmentTrainStatPanel.transform.GetChild(3).GetChild(1).childCount; i++)
                {
                    if (EncampmentTrainStatPanel.transform.GetChild(3).GetChild(1).GetChild(i).gameObject.activeSelf)
                    {
                        num++;
                    }
                }

                if (num == 3)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            case 3:     //体质
                for (int i = 0; i < EncampmentTrainStatPanel.transform.GetChild(4).GetChild(1).childCount; i++)
                {
                    if (EncampmentTrainStatPanel.transform.GetChild(4).GetChild(1).GetChild(i).gameObject.activeSelf)
                    {
                        num++;
                    }
                }

                if (num == 3)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            case 4:	//智力
                for (int i = 0; i < EncampmentTrainStatPanel.transform.GetChild(5).GetChild(1).childCount; i++)
                {
                    if (EncampmentTrainStatPanel.transform.GetChild(5).GetChild(1).GetChild(i).gameObject.activeSelf)
                    {
                        num++;
                    }
                }

                if (num == 3)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            // Any statNumber outside 0–4 counts as full, so callers get true for an unknown stat.
            default:
                return true;
        }
    }

    /// <summary>
    /// ITEM CRAFT
    /// </summary>

    public void SelectEquipmentTab(int typeOfEquipment)
    {
        // While the crafting panel has not been opened through PressCraftEquipment, clicking a tab
        // does nothing.
        if (hasCraftItemPanelOpen)
        {
            RefreshCraftEquipmentPanel(typeOfEquipment);
        }
    }

    /// <summary>
    /// Opens the crafting sub-panel (child 4 of the armoury panel) and shows the first tab's
    /// highlight with the others off. It then writes the localized headings and fills the list with
    /// tab 0.
    /// </summary>
    public void PressCraftEquipment()
    {
        soundClickSelect.Play();

        // Setting this flag lets SelectEquipmentTab refresh the list on later tab clicks.
        hasCraftItemPanelOpen = true;
        EncampmentArmouryPanel.transform.GetChild(4).gameObject.SetActive(true);
        EncampmentArmouryPanel.transform.GetChild(4).GetChild(1).gameObject.SetActive(true);
        EncampmentArmouryPanel.transform.GetChild(4).GetChild(1).GetChild(0).gameObject.SetActive(true);
        EncampmentArmouryPanel.transform.GetChild(4).GetChild(2).gameObject.SetActive(true);
        EncampmentArmouryPanel.transform.GetChild(4).GetChild(2).GetChild(0).gameObject.SetActive(false);
        EncampmentArmouryPanel.transform.GetChild(4).GetChild(3).gameObject.SetActive(true);
        EncampmentArmouryPanel.transform.GetChild(4).GetChild(3).GetChild(0).gameObject.SetActive(false);
        // Children 4, 5 and 6 of the sub-panel start hidden, so only the three tab buttons in
        // children 1–3 are visible on open.
        EncampmentArmouryPanel.transform.GetChild(4).GetChild(4).gameObject.SetActive(false);

        //armour, healing items
        EncampmentArmouryPanel.transform.GetChild(4).GetChild(5).gameObject.SetActive(false);
        EncampmentArmouryPanel.transform.GetChild(4).GetChild(6).gameObject.SetActive(false);

        // The language branches only overwrite label text. For any language not listed here, the
        // labels keep whatever text they already had.
        if (language == Language.Chinese)
        {
            EncampmentArmouryPanel.transform.GetChild(4).GetChild(0).GetComponent<Text>().text = "制作物品";
            EncampmentArmouryPanel.transform.GetChild(4).GetChild(1).GetChild(1).GetComponent<Text>().text = "Firearms";
            EncampmentArmouryPanel.transform.GetChild(4).GetChild(2).GetChild(1).GetComponent<Text>().text = "近战武器";
            EncampmentArmouryPanel.transform.GetChild(4).GetChild(3).GetChild(1).GetComponent<Text>().text = "Clothes";
        }
        if (language == Language.Spanish)
        {
            EncampmentArmouryPanel.transform.GetChild(4).GetChild(0).GetComponent<Text>().text = "Construir Objetos";
            EncampmentArmouryPanel.transform.GetChild(4).GetChild(1).GetChild(1).GetComponent<Text>().text = "Armas de Fuego";
            EncampmentArmouryPanel.transform.GetChild(4).GetChild(2).GetChild(1).GetComponent<Text>().text = "Armas Cuerpo a Cuerpo";
            EncampmentArmouryPanel.transform.GetChild(4).GetChild(3).GetChild(1).GetComponent<Text>().text = "Ropa";
        }
        if(language == Language.Portuguese)
        {
            EncampmentArmouryPanel.transform.GetChild(4).GetChild(0).GetComponent<Text>().text = "Construir Items";
            EncampmentArmouryPanel.transform.GetChild(4).GetChild(1).GetChild(1).GetComponent<Text>().text = "Armas de Fogo";
            EncampmentArmouryPanel.transform.GetChild(4).GetChild(2).GetChild(1).GetComponent<Text>().text = "Armas Corpo-a-Corpo";
            EncampmentArmouryPanel.transform.GetChild(4).GetChild(3).GetChild(1).GetComponent<Text>().text = "Roupas";
        }


            // Loads tab 0 so the list matches the tab highlight turned on above.
            RefreshCraftEquipmentPanel(0);
    }

    public void PressCloseCraftEquipment()
    {
        soundClickSelect.Play();
        // Only hides the sub-panel. The selection state, highlights and hasCraftItemPanelOpen are
        // left as they are.
        EncampmentArmouryPanel.transform.GetChild(4).gameObject.SetActive(false);
    }

    /// <summary>
    /// Rebuilds the craftable-item list for one tab. It first hides every slot, builds the item
    /// list for showOnly, and then shows one slot per item. New slot objects are made only when the
    /// list is longer than any earlier list.
    /// </summary>
    private void RefreshCraftEquipmentPanel(int showOnly)
    {
        // Stores the tab so later code can tell which list the slot indices refer to.
        currentCraftEquipmentSelected = showOnly;
        // Hides child 8, the control that SelectThisCraftableItem shows when the chosen item is
        // affordable. After a tab change nothing counts as selected until a slot is clicked again.
        EncampmentArmouryPanel.transform.GetChild(4).GetChild(8).gameObject.SetActive(false);

        // Hiding every slot first means slots past the new list's length stay hidden. For example,
        // going from 11 items on tab 0 to 6 on tab 1 leaves slots 6–10 hidden.
        for (int i = 0; i < EncampmentArmouryWorkshopList.transform.childCount; i++)
        {
            EncampmentArmouryWorkshopList.transform.GetChild(i).gameObject.SetActive(false);
        }

        // Items are built fresh on each refresh. Only the first one gets an explicit quantity
        // (20); the rest use what the Item constructor sets.
        List<Item> workshopItemsList = new List<Item>();

        //show ammo & weapons
        if (showOnly == 0)
        {
            EncampmentArmouryPanel.transform.GetChild(4).GetChild(1).GetChild(0).gameObject.SetActive(true);
            EncampmentArmouryPanel.transform.GetChild(4).GetChild(2).GetChild(0).gameObject.SetActive(false);
            EncampmentArmouryPanel.transform.GetChild(4).GetChild(3).GetChild(0).gameObject.SetActive(false);
            // Under the existing "ammo" heading this is the only entry with a quantity.
            // SetWorkshopItemInfo shows its quantity as text instead of an attack range.
            Item newItemAmmo = new Item(100);
            newItemAmmo.NewQuantiy(20);
            workshopItemsList.Add(newItemAmmo);
            workshopItemsList.Add(new Item(3000));
            workshopItemsList.Add(new Item(3001));
            workshopItemsList.Add(new Item(3002));
            workshopItemsList.Add(new Item(3003));
            workshopItemsList.Add(new Item(3004));
            workshopItemsList.Add(new Item(3005));
            workshopItemsList.Add(new Item(3006));
            workshopItemsList.Add(new Item(101));
            workshopItemsList.Add(new Item(102));
            workshopItemsList.Add(new Item(104));
        }
        //show melee weapons
        if (showOnly == 1)
        {
            EncampmentArmouryPanel.transform.GetChild(4).GetChild(1).GetChild(0).gameObject.SetActive(false);
            EncampmentArmouryPanel.transform.GetChild(4).GetChild(2).GetChild(0).gameObject.SetActive(true);
            EncampmentArmouryPanel.transform.GetChild(4).GetChild(3).GetChild(0).gameObject.SetActive(false);
            workshopItemsList.Add(new Item(2000));
            workshopItemsList.Add(new Item(2001));
            workshopItemsList.Add(new Item(2002));
            workshopItemsList.Add(new Item(2003));
            workshopItemsList.Add(new Item(2004));
            workshopItemsList.Add(new Item(2005));
        }
        //show armour, headgear, accessory
        if (showOnly == 2)
        {
            EncampmentArmouryPanel.transform.GetChild(4).GetChild(1).GetChild(0).gameObject.SetActive(false);
            EncampmentArmouryPanel.transform.GetChild(4).GetChild(2).GetChild(0).gameObject.SetActive(false);
            EncampmentArmouryPanel.transform.GetChild(4).GetChild(3).GetChild(0).gameObject.SetActive(true);
            workshopItemsList.Add(new Item(4000));
            workshopItemsList.Add(new Item(4001));
            workshopItemsList.Add(new Item(4002));
            workshopItemsList.Add(new Item(4003));
            workshopItemsList.Add(new Item(4004));
            workshopItemsList.Add(new Item(4005));
            workshopItemsList.Add(new Item(4006));
            workshopItemsList.Add(new Item(4007));
            workshopItemsList.Add(new Item(4008));
            workshopItemsList.Add(new Item(4009));
        }
        //Healing items
        if (showOnly == 3)
        {
            // The healing tab turns on a highlight under child 4 of the sub-panel. It does not
            // change the three tab highlights.
            EncampmentArmouryPanel.transform.GetChild(4).GetChild(4).GetChild(0).gameObject.SetActive(true);
            //Healing items
            workshopItemsList.Add(new Item(6001));
            workshopItemsList.Add(new Item(6002));
            workshopItemsList.Add(new Item(6003));
            //Transformation items
            workshopItemsList.Add(new Item(6011));
            workshopItemsList.Add(new Item(6012));
        }
       
        // Slot i in the list is always list child i, because slots are only ever appended here and
        // never removed or reordered. That is why GetChild(i) can reuse an earlier slot.
        for (int i = 0; i < workshopItemsList.Count; i++)
        {
            // workshopSlotsCreated is the pool size. Only items at or past it need a new instance;
            // for example, with 6 slots made and 11 items, items 6–10 are instantiated.
            if (i >= workshopSlotsCreated)
            {
                //instantiate
                GameObject newWorkshopItem = Instantiate(WorkshopItem, new Vector3(0.0f, 0.0f, 0.0f), Quaternion.identity);
                // SetParent keeps the world transform, so the scale is reset to 1 afterwards to
                // stop the prefab from taking on the parent's scaling.
                newWorkshopItem.transform.SetParent(EncampmentArmouryWorkshopList.transform);
                newWorkshopItem.GetComponent<RectTransform>().localScale = new Vector3(1.0f, 1.0f, 1.0f);
                // The index is set only when the slot is made. It stays correct on reuse because a
                // slot never changes position in the list.
                newWorkshopItem.GetComponent<ArmouryItem>().indexOfWorkshopItem = i;
                newWorkshopItem.GetComponent<ArmouryItem>().item = workshopItemsList[i];
                SetCorrectItemImageAccordingToItem(newWorkshopItem.transform.GetChild(0).gameObject, workshopItemsList[i]);
                SetWorkshopItemInfo(newWorkshopItem, workshopItemsList[i]);
                // The counter has to rise with each new instance so the next refresh treats this
                // slot as reusable.
                workshopSlotsCreated++;
            }
            else
            {
                //reactivate
                EncampmentArmouryWorkshopList.transform.GetChild(i).gameObject.SetActive(true);
                // Reused slots get the new item before the image and text are refreshed, so the
                // selection code reads the same item that is shown.
                EncampmentArmouryWorkshopList.transform.GetChild(i).gameObject.GetComponent<ArmouryItem>().item = workshopItemsList[i];
                SetCorrectItemImageAccordingToItem(EncampmentArmouryWorkshopList.transform.GetChild(i).GetChild(0).gameObject, workshopItemsList[i]);
                SetWorkshopItemInfo(EncampmentArmouryWorkshopList.transform.GetChild(i).gameObject, workshopItemsList[i]);
            }
        }
    }

    /// <summary>
    /// Fills one slot. Child 1 holds the name, children 2 and 3 hold the attack label and range,
    /// child 4 holds a free text line, and child 5 groups the cost icons and amounts. The type
    /// checks are separate ifs, so each one that matches sets the visibility of children 2–4.
    /// </summary>
    private void SetWorkshopItemInfo(GameObject workshopItem, Item item)
    {

        workshopItem.transform.GetChild(1).GetComponent<Text>().text = item.GetItemName(language);

        //ammo
        if(item.GetTypeOfItem() == Item.TypeOfItem.isAmmo)
        {
            // Only item 100 among this type shows a quantity line instead of an attack range. For
            // example, quantity 20 in Spanish gives "20 Munición".
            if (item.GetItemID() == 100)
            {
                workshopItem.transform.GetChild(2).gameObject.SetActive(false);
                workshopItem.transform.GetChild(3).gameObject.SetActive(false);
                workshopItem.transform.GetChild(4).gameObject.SetActive(true);
                if (language == Language.Chinese)
                {
                    workshopItem.transform.GetChild(4).GetComponent<Text>().text = item.GetQuantity() + "弹药";
                }
                if (language == Language.Spanish)
                {
                    workshopItem.transform.GetChild(4).GetComponent<Text>().text = item.GetQuantity() + " Munición";
                }
                if (language == Language.Portuguese)
                {
                    workshopItem.transform.GetChild(4).GetComponent<Text>().text = item.GetQuantity() + " Munição";
                }
            }
            // These three ammo IDs show the same "min-max" attack range as weapons.
            if (item.GetItemID() == 101 || item.GetItemID() == 102 || item.GetItemID() == 104)
            {
                workshopItem.transform.GetChild(2).gameObject.SetActive(true);
                workshopItem.transform.GetChild(3).gameObject.SetActive(true);
                workshopItem.transform.GetChild(4).gameObject.SetActive(false);
                // The range is the two bonuses joined by a dash; for example, min 3 and max 7
                // gives "3-7".
                workshopItem.transform.GetChild(3).GetComponent<Text>().text = item.GetMinAttackBonus() + "-" + item.GetMaxAttackBonus();
            }
        }
        //firearm or melee weapon
        if (item.GetTypeOfItem() == Item.TypeOfItem.isMelee || item.GetTypeOfItem() == Item.TypeOfItem.isFireArm)
        {
            workshopItem.transform.GetChild(2).gameObject.SetActive(true);
            workshopItem.transform.GetChild(3).gameObject.SetActive(true);
            workshopItem.transform.GetChild(4).gameObject.SetActive(false);
            workshopItem.transform.GetChild(3).GetComponent<Text>().text = item.GetMinAttackBonus() + "-" + item.GetMaxAttackBonus();
        }
        // Each language branch first writes the HP-restore line, then overwrites it for specific
        // IDs. Which text appears depends on the item ID, not on a separate type.
        if (item.GetTypeOfItem() == Item.TypeOfItem.isMedicalConsumable) {
            workshopItem.transform.GetChild(2).gameObject.SetActive(false);
            workshopItem.transform.GetChild(3).gameObject.SetActive(false);
            workshopItem.transform.GetChild(4).gameObject.SetActive(true);
            if (language == Language.Chinese)
            {
                workshopItem.transform.GetChild(4).GetComponent<Text>().text = "恢复<color=#FFC800FF>" + item.GetHpRestore() + "</color>生命值";
                if (item.GetItemID() == 6002)
                {
                    workshopItem.transform.GetChild(4).GetComponent<Text>().text = "恢复<color=#FFC800FF>" + item.GetHpRestore() + "</color>行动点";
                }
                if (item.GetItemID() == 6011)
                {
                    workshopItem.transform.GetChild(4).GetComponent<Text>().text = "幸存者获得Z病毒免疫性。";
                }
                if (item.GetItemID() == 6012)
                {
                    workshopItem.transform.GetChild(4).GetComponent<Text>().text = "用Z病毒感染幸存者。";
                }

            }
            if (language == Language.Spanish)
            {
                workshopItem.transform.GetChild(4).GetComponent<Text>().text = "Restaura <color=#FFC800FF>" + item.GetHpRestore() + "</color>  de Salud";
                if (item.GetItemID() == 6002)
                {
                    workshopItem.transform.GetChild(4).GetComponent<Text>().text = "Restaura <color=#FFC800FF>" + item.GetHpRestore() + "</color> Punto de Accíon";
                }
                if (item.GetItemID() == 6011)
                {
                    workshopItem.transform.GetChild(4).GetComponent<Text>().text = "El sobreviviente se vuelve inmune al virus Z.";
                }
                if (item.GetItemID() == 6012)
                {
                    workshopItem.transform.GetChild(4).GetComponent<Text>().text = "Infecta el sobreviviente con el virus Z.";
                }
            }
            if(language == Language.Portuguese)
            {
                workshopItem.transform.GetChild(4).GetComponent<Text>().text = "Restaura <color=#FFC800FF>" + item.GetHpRestore() + "</color>  de Vida";
                if (item.GetItemID() == 6002)
                {
                    workshopItem.transform.GetChild(4).GetComponent<Text>().text = "Restaura <color=#FFC800FF>" + item.GetHpRestore() + "</color> Ponto de Ação";
                }
                if (item.GetItemID() == 6011)
                {
                    workshopItem.transform.GetChild(4).GetComponent<Text>().text = "Sobrevivente tornar-se imune ao vírus Z.";
                }
                if (item.GetItemID() == 6012)
                {
                    workshopItem.transform.GetChild(4).GetComponent<Text>().text = "Infecta o sobrevivente com o vírus Z.";
                }
            }
        }
        // Equipment shows only the stat bonuses that are above zero, each followed by two spaces.
        // Strength 2 and speed 1 give "力量 +2  速度 +1  " with the numbers coloured. With no positive
        // bonus the line is empty.
        if (item.GetTypeOfItem() == Item.TypeOfItem.isArmor || item.GetTypeOfItem() == Item.TypeOfItem.isAccessory || item.GetTypeOfItem() == Item.TypeOfItem.isHelmet)
        {
            workshopItem.transform.GetChild(2).gameObject.SetActive(false);
            workshopItem.transform.GetChild(3).gameObject.SetActive(false);
            workshopItem.transform.GetChild(4).gameObject.SetActive(true);
            string modText = "";
            if (item.GetStrenghBonus() > 0)
            {
                modText += "力量 +<color=#FFC800FF>" + item.GetStrenghBonus() + "</color>  ";
            }
            if(item.GetSpeedBonus() > 0)
            {
                modText += "速度 +<color=#FFC800FF>" + item.GetSpeedBonus()+ "</color>  ";
            }
            if (item.GetFocusBonus() > 0)
            {
                modText += "专注 +<color=#FFC800FF>" + item.GetFocusBonus() + "</color>  ";
            }
            if (item.GetEnduranceBonus() > 0)
            {
                modText += "体质 +<color=#FFC800FF>" + item.GetEnduranceBonus() + "</color>  ";
            }
            if (item.GetIntelligenceBonus() > 0)
            {
                modText += "智慧 +<color=#FFC800FF>" + item.GetIntelligenceBonus() + "</color>";
            }
            workshopItem.transform.GetChild(4).GetComponent<Text>().text = modText;
        }

        //WOOD
        if (item.GetCost()[0] > 0)
        {
            workshopItem.transform.GetChild(5).GetChild(0).gameObject.SetActive(true);
            workshopItem.transform.GetChild(5).GetChild(1).gameObject.SetActive(true);
            workshopItem.transform.GetChild(5).GetChild(1).GetComponent<Text>().text = (item.GetCost()[0] + "");
            // The amount is white when the location has enough and red when it has too little. A
            // cost of 5 with 3 wood shows a red "5"; with 5 wood it shows white, because equal
            // counts as enough.
            if (auxCurrentLocation.GetComponent<Location>().GetWoodInNumber() >= item.GetCost()[0])
            {
                workshopItem.transform.GetChild(5).GetChild(1).GetComponent<Text>().color = new Color(1.0f, 1.0f, 1.0f);
            }
            else
            {
                workshopItem.transform.GetChild(5).GetChild(1).GetComponent<Text>().color = new Color(1.0f, 0.0f, 0.0f);
            }

        }
        else
        {
            // A zero cost hides both the icon and the number, so only the resources the item
            // actually needs appear.
            workshopItem.transform.GetChild(5).GetChild(0).gameObject.SetActive(false);
            workshopItem.transform.GetChild(5).GetChild(1).gameObject.SetActive(false);
        }

        //CONSTRUCTION MATERIALS
        if (item.GetCost()[1] > 0)
        {
            workshopItem.transform.GetChild(5).GetChild(2).gameObject.SetActive(true);
            workshopItem.transform.GetChild(5).GetChild(3).gameObject.SetActive(true);
            workshopItem.transform.GetChild(5).GetChild(3).GetComponent<Text>().text = (item.GetCost()[1] + "");
            if (auxCurrentLocation.GetComponent<Location>().GetConstructionMaterialsNumber() >= item.GetCost()[1])
            {
                workshopItem.transform.GetChild(5).GetChild(3).GetComponent<Text>().color = new Color(1.0f, 1.0f, 1.0f);
            }
            else
            {
                workshopItem.transform.GetChild(5).GetChild(3).GetComponent<Text>().color = new Color(1.0f, 0.0f, 0.0f);
            }
        }
        else
        {
            workshopItem.transform.GetChild(5).GetChild(2).gameObject.SetActive(false);
            workshopItem.transform.GetChild(5).GetChild(3).gameObject.SetActive(false);
        }

        //TOOLS
        if (item.GetCost()[2] > 0)
        {
            workshopItem.transform.GetChild(5).GetChild(4).gameObject.SetActive(true);
            workshopItem.transform.GetChild(5).GetChild(5).gameObject.SetActive(true);
            workshopItem.transform.GetChild(5).GetChild(5).GetComponent<Text>().text = (item.GetCost()[2] + "");
            if (auxCurrentLocation.GetComponent<Location>().GetToolsNumber() >= item.GetCost()[2])
            {
                workshopItem.transform.GetChild(5).GetChild(5).GetComponent<Text>().color = new Color(1.0f, 1.0f, 1.0f);
            }
            else
            {
                workshopItem.transform.GetChild(5).GetChild(5).GetComponent<Text>().color = new Color(1.0f, 0.0f, 0.0f);
            }
        }
        else
        {
            workshopItem.transform.GetChild(5).GetChild(4).gameObject.SetActive(false);
            workshopItem.transform.GetChild(5).GetChild(5).gameObject.SetActive(false);
        }

        //MECHANICAL PARTS
        if (item.GetCost()[3] > 0)
        {
            workshopItem.transform.GetChild(5).GetChild(6).gameObject.SetActive(true);
            workshopItem.transform.GetChild(5).GetChild(7).gameObject.SetActive(true);
            workshopItem.transform.GetChild(5).GetChild(7).GetComponent<Text>().text = (item.GetCost()[3] + "");
            if (auxCurrentLocation.GetComponent<Location>().GetMechanicPiecesNumber() >= item.GetCost()[3])
            {
                workshopItem.transform.GetChild(5).GetChild(7).GetComponent<Text>().color = new Color(1.0f, 1.0f, 1.0f);
            }
            else
            {
                workshopItem.transform.GetChild(5).GetChild(7).GetComponent<Text>().color = new Color(1.0f, 0.0f, 0.0f);
            }
        }
        else
        {
            workshopItem.transform.GetChild(5).GetChild(6).gameObject.SetActive(false);
            workshopItem.transform.GetChild(5).GetChild(7).gameObject.SetActive(false);
        }

        //CIRCUITS
        if (item.GetCost()[4] > 0)
        {
            workshopItem.transform.GetChild(5).GetChild(8).gameObject.SetActive(true);
            workshopItem.transform.GetChild(5).GetChild(9).gameObject.SetActive(true);
            workshopItem.transform.GetChild(5).GetChild(9).GetComponent<Text>().text = (item.GetCost()[4] + "");
            if (auxCurrentLocation.GetComponent<Location>().GetCircuitsNumber() >= item.GetCost()[4])
            {
                workshopItem.transform.GetChild(5).GetChild(9).GetComponent<Text>().color = new Color(1.0f, 1.0f, 1.0f);
            }
            else
            {
                workshopItem.transform.GetChild(5).GetChild(9).GetComponent<Text>().color = new Color(1.0f, 0.0f, 0.0f);
            }
        }
        else
        {
            workshopItem.transform.GetChild(5).GetChild(8).gameObject.SetActive(false);
            workshopItem.transform.GetChild(5).GetChild(9).gameObject.SetActive(false);
        }

        //ADVANCED TOOLS
        if (item.GetCost()[5] > 0)
        {
            workshopItem.transform.GetChild(5).GetChild(10).gameObject.SetActive(true);
            workshopItem.transform.GetChild(5).GetChild(11).gameObject.SetActive(true);
            workshopItem.transform.GetChild(5).GetChild(11).GetComponent<Text>().text = (item.GetCost()[5] + "");
            if (auxCurrentLocation.GetComponent<Location>().GetAdvancedToolsNumber() >= item.GetCost()[5])
            {
                workshopItem.transform.GetChild(5).GetChild(11).GetComponent<Text>().color = new Color(1.0f, 1.0f, 1.0f);
            }
            else
            {
                workshopItem.transform.GetChild(5).GetChild(11).GetComponent<Text>().color = new Color(1.0f, 0.0f, 0.0f);
            }
        }
        else
        {
            workshopItem.transform.GetChild(5).GetChild(10).gameObject.SetActive(false);
            workshopItem.transform.GetChild(5).GetChild(11).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Turns off the selection highlight (child 6) on every slot, hidden slots included.
    /// SelectThisCraftableItem only turns one highlight on, so this is what clears the previous
    /// choice.
    /// </summary>
    public void DeselectAllSelectedCraftableItems()
    {
        for (int i = 0; i < EncampmentArmouryWorkshopList.transform.childCount; i++)
        {
            EncampmentArmouryWorkshopList.transform.GetChild(i).transform.GetChild(6).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The index has to be a valid child of the workshop list; it is the slot's position, the same
    /// value stored in ArmouryItem.indexOfWorkshopItem.
    /// </summary>
    public void SelectThisCraftableItem(int indexOfTheCraftableItem)
    {
        soundClickSelect.Play();

        EncampmentArmouryWorkshopList.transform.GetChild(indexOfTheCraftableItem).transform.GetChild(6).gameObject.SetActive(true);
        // Remembers the chosen slot so other code can find the selected item by position within
        // the current tab's list.
        currentIndexOfCraftEquipmentSelected = indexOfTheCraftableItem;

        // Shows the panel's child 8 only when the selected item is affordable. The check reads the
        // item stored on the slot by RefreshCraftEquipmentPanel.
        if (CanCraftItemWithCost(EncampmentArmouryWorkshopList.transform.GetChild(indexOfTheCraftableItem).gameObject.GetComponent<ArmouryItem>().item))
        {
            EncampmentArmouryPanel.transform.GetChild(4).GetChild(8).gameObject.SetActive(true);
        }
        else
        {
            EncampmentArmouryPanel.transform.GetChild(4).GetChild(8).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Checks all six cost entries against the location's counts, using the same comparisons that
    /// choose red or white in SetWorkshopItemInfo. A resource blocks only when its cost is above
    /// zero and the stock is lower. For example, cost {2,0,1,...} with wood 2 and tools 0 fails on
    /// tools alone.
    /// </summary>
    public bool CanCraftItemWithCost(Item thisItem)
    {
        // Starts as true and is only ever cleared, so an item with all-zero costs can always be
        // crafted. Every check runs even after one fails.
        bool canCraft = true;

        //WOOD
        if (thisItem.GetCost()[0] > 0 && auxCurrentLocation.GetComponent<Location>().GetWoodInNumber() < thisItem.GetCost()[0])
        {
            canCraft = false;
        }
        //CONSTRUCTION MATERIALS
        if (thisItem.GetCost()[1] > 0 && auxCurrentLocation.GetComponent<Location>().GetConstructionMaterialsNumber() < thisItem.GetCost()[1])
        {
            canCraft = false;
        }
        //TOOLS
        if (thisItem.GetCost()[2] > 0 && auxCurrentLocation.GetComponent<Location>().GetToolsNumber() < thisItem.GetCost()[2])
        {
            canCraft = false;
        }
        //MECHANICAL PIECES
        if (thisItem.GetCost()[3] > 0 && auxCurrentLocation.GetComponent<Location>().GetMechanicPiecesNumber() < thisItem.GetCost()[3])
        {
            canCraft = false;
        }
        //CIRCUITS
        if (thisItem.GetCost()[4] > 0 && auxCurrentLocation.GetComponent<Location>().GetCircuitsNumber() < thisItem.GetCost()[4])
        {
            canCraft = false;
        }
        //ADVANCED TOOLS
        if (thisItem.GetCost()[5] > 0 && auxCurrentLocation.GetComponent<Location>().GetAdvancedToolsNumber() < thisItem.GetCost()[5])
        {
            canCraft = false;
        }
        return canCraft;
    }
}

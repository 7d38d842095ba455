/*
 * Shows an inventory item in a UI slot, choosing the slot's icon by the item's numeric ID and
 * switching on any overlay children that reflect the item's mods or stack size. The single method
 * first hides every child of the slot, plus the parent's quantity text, so nothing left from an
 * earlier item carries over. It then either hides the whole slot for a null item, or picks a
 * sprite from one of several sprite arrays and shows the slot again. IDs are grouped by range
 * (100s ammo, 1000s resources and junk, 2000s melee, 3000s firearms, 4000s clothing, 5000s
 * utilities, 6000s consumables), and within a group the last digits give the array index. The slot
 * is assumed to carry a UI Image, and its parent is assumed to hold the quantity text as its child
 * at index 6.
 */
using UnityEngine;
using UnityEngine.EventSystems;

using UnityEngine.UI;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// itemSlotObject is the GameObject whose Image shows the icon; its children are the mod
    /// overlays, and its parent is the surrounding slot that may hold a quantity label. A null item
    /// hides the slot, while an item whose ID matches no case keeps whatever sprite the Image
    /// already had and is still made visible. Example: ID 4105 is in the 4100 band, so it shows
    /// ImprovedClothSprites[5].
    /// </summary>
    public void SetCorrectItemImageAccordingToItem(GameObject itemSlotObject,Item item)
    {
        #region DISABLE ALL CHILDREN

        // Each call starts from a blank slot: every overlay child is switched off before the
        // switch below turns back on only the ones the new item needs.
        if (itemSlotObject.transform.childCount > 0)
        {
            // Indexing by position is fine here because SetActive changes only visibility, not the
            // child count or order.
            for (int i = 0; i < itemSlotObject.transform.childCount; i++)
            {
                // On firearm icons these children are the mod overlays that the firearm cases
                // switch on again by index 0, 1 or 2.
                itemSlotObject.transform.GetChild(i).gameObject.SetActive(false);
            }

        }
        // 6 child is quantity text
        if (itemSlotObject.transform.parent.childCount > 6 && itemSlotObject.transform.parent.gameObject.tag!= "upgradeItem")
        {
            // The quantity label lives on the parent, not on the icon, so it is hidden separately,
            // and only when the parent has at least seven children. A parent tagged "upgradeItem"
            // keeps its child 6 as it is, since that child is left alone here.
            itemSlotObject.transform.parent.GetChild(6).gameObject.SetActive(false);
        }

        #endregion
        // A null item means an empty slot. The children and quantity label have already been
        // cleared above, so returning here leaves nothing stale on screen.
        if (item == null)
        {
            // This hides the icon object itself, not just its children, so an empty slot shows no
            // image at all.
            itemSlotObject.gameObject.SetActive(false);

            return;
        }


        #region SET SPRITES
        // Each case maps an ID to one array entry, with index equal to the ID minus the start of
        // its band. Every array must have an entry at that index, or the lookup throws, and the
        // Image must exist on the slot for the assignment to work. A new item needs a new case
        // here as well as a sprite in the matching array.
        switch (item.GetItemID())
        {
            #region MELEE WEAPONS
            // Base melee band: 2000 to 2006 map to meleeWeaponSprites[0] to [6].
            case 2000:
                itemSlotObject.GetComponent<Image>().sprite = meleeWeaponSprites[0];
                break;
            case 2001:
                itemSlotObject.GetComponent<Image>().sprite = meleeWeaponSprites[1];
                break;
            case 2002:
                itemSlotObject.GetComponent<Image>().sprite = meleeWeaponSprites[2];
                break;
            case 2003:
                itemSlotObject.GetComponent<Image>().sprite = meleeWeaponSprites[3];
                break;
            case 2004:
                itemSlotObject.GetComponent<Image>().sprite = meleeWeaponSprites[4];
                break;
            case 2005:
                itemSlotObject.GetComponent<Image>().sprite = meleeWeaponSprites[5];
                break;
            case 2006:
                itemSlotObject.GetComponent<Image>().sprite = meleeWeaponSprites[6];
                break;
            // The 2100 band uses AdvancedMeleeWeaponSprites, indices 0 to 5.
            case 2100:
                itemSlotObject.GetComponent<Image>().sprite = AdvancedMeleeWeaponSprites[0];
                break;
            case 2101:
                itemSlotObject.GetComponent<Image>().sprite = AdvancedMeleeWeaponSprites[1];
                break;
            case 2102:
                itemSlotObject.GetComponent<Image>().sprite = AdvancedMeleeWeaponSprites[2];
                break;
            case 2103:
                itemSlotObject.GetComponent<Image>().sprite = AdvancedMeleeWeaponSprites[3];
                break;
            case 2104:
                itemSlotObject.GetComponent<Image>().sprite = AdvancedMeleeWeaponSprites[4];
                break;
            case 2105:
                itemSlotObject.GetComponent<Image>().sprite = AdvancedMeleeWeaponSprites[5];
                break;
            // The 2200 band uses ImprovedMeleeWeaponSprites, indices 0 to 5.
            case 2200:
                itemSlotObject.GetComponent<Image>().sprite = ImprovedMeleeWeaponSprites[0];
                break;
            case 2201:
                itemSlotObject.GetComponent<Image>().sprite = ImprovedMeleeWeaponSprites[1];
                break;
            case 2202:
                itemSlotObject.GetComponent<Image>().sprite = ImprovedMeleeWeaponSprites[2];
                break;
            case 2203:
                itemSlotObject.GetComponent<Image>().sprite = ImprovedMeleeWeaponSprites[3];
                break;
            case 2204:
                itemSlotObject.GetComponent<Image>().sprite = ImprovedMeleeWeaponSprites[4];
                break;
            case 2205:
                itemSlotObject.GetComponent<Image>().sprite = ImprovedMeleeWeaponSprites[5];
                break;
            #endregion
            #region FIREARM WEAPONS
            // Only base firearms 3000 to 3005 read the mods array. GetMods() is read as an array
            // of flags, where 1 means the mod at that position is fitted. The slot child with the
            // same index shows that mod's overlay.
            case 3000:
                itemSlotObject.GetComponent<Image>().sprite = firearmWeaponSprites[0];
                // For ID 3000 only mod position 2 is checked, so GetMods() must return at least
                // three entries for this item.
                if(item.GetMods()[2] == 1)
                {
                    // The check only asks whether the slot has any children at all. Slots used
                    // without overlay children, such as plain list icons, skip the overlay and
                    // just show the sprite.
                    if (itemSlotObject.transform.childCount > 0)
                        itemSlotObject.transform.GetChild(2).gameObject.SetActive(true);
                }

                break;

            // ID 3001 checks mod positions 0 and 1 independently. For example, mods {1, 0, ...}
            // turn on child 0 and leave child 1 hidden from the clearing pass above.
            case 3001:
                itemSlotObject.GetComponent<Image>().sprite = firearmWeaponSprites[1]; 

                // The two checks for 3001 are separate ifs rather than else-if, so both overlays
                // can be on at once.
                if (item.GetMods()[0] == 1)
                {
                    if (itemSlotObject.transform.childCount > 0)
                        itemSlotObject.transform.GetChild(0).gameObject.SetActive(true);
                }
                if (item.GetMods()[1] == 1)
                {
                    if (itemSlotObject.transform.childCount > 0)
                        itemSlotObject.transform.GetChild(1).gameObject.SetActive(true);
                }

                break;
            // 3002 follows the same pattern as 3001: positions 0 and 1 drive children 0 and 1.
            case 3002:
                itemSlotObject.GetComponent<Image>().sprite = firearmWeaponSprites[2];               
                if (item.GetMods()[0] == 1)
                {
                    if (itemSlotObject.transform.childCount > 0)
                        itemSlotObject.transform.GetChild(0).gameObject.SetActive(true);
                }
                if (item.GetMods()[1] == 1)
                {
                    if (itemSlotObject.transform.childCount > 0)
                        itemSlotObject.transform.GetChild(1).gameObject.SetActive(true);
                }
                break;
            // 3003 repeats the 3000 pattern and reads only mod position 2.
            case 3003:
                itemSlotObject.GetComponent<Image>().sprite = firearmWeaponSprites[3];
                if (item.GetMods()[2] == 1)
                {
                    if (itemSlotObject.transform.childCount > 0)
                        itemSlotObject.transform.GetChild(2).gameObject.SetActive(true);
                }
                break;
            // 3004 reads only mod position 1, so a flag at position 0 or 2 has no visible effect
            // for this weapon.
            case 3004:
                itemSlotObject.GetComponent<Image>().sprite = firearmWeaponSprites[4];
                if (item.GetMods()[1] == 1)
                {
                    if (itemSlotObject.transform.childCount > 0)
                        itemSlotObject.transform.GetChild(1).gameObject.SetActive(true);
                }
                break;
            // 3005 reads positions 0 and 1, like 3001 and 3002.
            case 3005:
                itemSlotObject.GetComponent<Image>().sprite = firearmWeaponSprites[5];
                if (item.GetMods()[0] == 1)
                {
                    if (itemSlotObject.transform.childCount > 0)
                        itemSlotObject.transform.GetChild(0).gameObject.SetActive(true);
                }
                if (item.GetMods()[1] == 1)
                {
                    if (itemSlotObject.transform.childCount > 0)
                        itemSlotObject.transform.GetChild(1).gameObject.SetActive(true);
                }
                break;
            // 3006 and 3007 set only the sprite. Any mods they carry are not drawn, and their
            // overlay children stay hidden.
            case 3006:
                itemSlotObject.GetComponent<Image>().sprite = firearmWeaponSprites[6];
                break;
            case 3007:
                itemSlotObject.GetComponent<Image>().sprite = firearmWeaponSprites[7];
                break;
            // The 3100 band uses AdvancedWeaponSprites, indices 0 to 3, with no mod overlays.
            case 3100:
                itemSlotObject.GetComponent<Image>().sprite = AdvancedWeaponSprites[0];
                break;
            case 3101:
                itemSlotObject.GetComponent<Image>().sprite = AdvancedWeaponSprites[1];
                break;
            case 3102:
                itemSlotObject.GetComponent<Image>().sprite = AdvancedWeaponSprites[2];
                break;
            case 3103:
                itemSlotObject.GetComponent<Image>().sprite = AdvancedWeaponSprites[3];
                break;
            // The 3200 band uses ImprovedFirearmWeaponSprites, indices 0 to 3, also without
            // overlays.
            case 3200:
                itemSlotObject.GetComponent<Image>().sprite = ImprovedFirearmWeaponSprites[0];
                break;
            case 3201:
                itemSlotObject.GetComponent<Image>().sprite = ImprovedFirearmWeaponSprites[1];
                break;
            case 3202:
                itemSlotObject.GetComponent<Image>().sprite = ImprovedFirearmWeaponSprites[2];
                break;
            case 3203:
                itemSlotObject.GetComponent<Image>().sprite = ImprovedFirearmWeaponSprites[3];
                break;
            #endregion
            #region CLOTHS
            // Base clothing 4000 to 4010 maps to clothSprites[0] to [10], which is eleven entries.
            case 4000:
                itemSlotObject.GetComponent<Image>().sprite = clothSprites[0];
                break;
            case 4001:
                itemSlotObject.GetComponent<Image>().sprite = clothSprites[1];
                break;
            case 4002:
                itemSlotObject.GetComponent<Image>().sprite = clothSprites[2];
                break;
            case 4003:
                itemSlotObject.GetComponent<Image>().sprite = clothSprites[3];
                break;
            case 4004:
                itemSlotObject.GetComponent<Image>().sprite = clothSprites[4];
                break;
            case 4005:
                itemSlotObject.GetComponent<Image>().sprite = clothSprites[5];
                break;
            case 4006:
                itemSlotObject.GetComponent<Image>().sprite = clothSprites[6];
                break;
            case 4007:
                itemSlotObject.GetComponent<Image>().sprite = clothSprites[7];
                break;
            case 4008:
                itemSlotObject.GetComponent<Image>().sprite = clothSprites[8];
                break;
            case 4009:
                itemSlotObject.GetComponent<Image>().sprite = clothSprites[9];
                break;
            case 4010:
                itemSlotObject.GetComponent<Image>().sprite = clothSprites[10];
                break;
            // The 4100 band maps to ImprovedClothSprites. Here 41xx is "improved", while in the
            // weapon groups the 1xx band uses the Advanced arrays, so the band meaning differs by
            // group.
            case 4100:
                itemSlotObject.GetComponent<Image>().sprite = ImprovedClothSprites[0];
                break;
            case 4101:
                itemSlotObject.GetComponent<Image>().sprite = ImprovedClothSprites[1];
                break;
            case 4102:
                itemSlotObject.GetComponent<Image>().sprite = ImprovedClothSprites[2];
                break;
            case 4103:
                itemSlotObject.GetComponent<Image>().sprite = ImprovedClothSprites[3];
                break;
            case 4104:
                itemSlotObject.GetComponent<Image>().sprite = ImprovedClothSprites[4];
                break;
            case 4105:
                itemSlotObject.GetComponent<Image>().sprite = ImprovedClothSprites[5];
                break;
            case 4106:
                itemSlotObject.GetComponent<Image>().sprite = ImprovedClothSprites[6];
                break;
            case 4107:
                itemSlotObject.GetComponent<Image>().sprite = ImprovedClothSprites[7];
                break;
            case 4108:
                itemSlotObject.GetComponent<Image>().sprite = ImprovedClothSprites[8];
                break;
            case 4109:
                itemSlotObject.GetComponent<Image>().sprite = ImprovedClothSprites[9];
                break;
            // The 4200 band maps to AdvancedClothSprites, indices 0 to 9.
            case 4200:
                itemSlotObject.GetComponent<Image>().sprite = AdvancedClothSprites[0];
                break;
            case 4201:
                itemSlotObject.GetComponent<Image>().sprite = AdvancedClothSprites[1];
                break;
            case 4202:
                itemSlotObject.GetComponent<Image>().sprite = AdvancedClothSprites[2];
                break;
            case 4203:
                itemSlotObject.GetComponent<Image>().sprite = AdvancedClothSprites[3];
                break;
            case 4204:
                itemSlotObject.GetComponent<Image>().sprite = AdvancedClothSprites[4];
                break;
            case 4205:
                itemSlotObject.GetComponent<Image>().sprite = AdvancedClothSprites[5];
                break;
            case 4206:
                itemSlotObject.GetComponent<Image>().sprite = AdvancedClothSprites[6];
                break;
            case 4207:
                itemSlotObject.GetComponent<Image>().sprite = AdvancedClothSprites[7];
                break;
            case 4208:
                itemSlotObject.GetComponent<Image>().sprite = AdvancedClothSprites[8];
                break;
            case 4209:
                itemSlotObject.GetComponent<Image>().sprite = AdvancedClothSprites[9];
                break;

            #endregion
            #region UTILITIES
            // Utilities 5000 to 5028 map straight onto utilitySprites[0] to [28], so that array
            // needs at least 29 entries.
            case 5000:
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[0];
                break;
            case 5001:
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[1];
                break;
            case 5002:
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[2];
                break;
            case 5003:
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[3];
                break;
            case 5004:
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[4];
                break;
            case 5005:
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[5];
                break;
            case 5006:
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[6];
                break;
            case 5007:
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[7];
                break;
            case 5008:
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[8];
                break;
            case 5009:
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[9];
                break;
            case 5010:
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[10];
                break;
            case 5011:
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[11];
                break;
            case 5012:
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[12];
                break;
            case 5013:
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[13];
                break;
            case 5014:
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[14];
                break;
            case 5015:
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[15];
                break;
            case 5016:
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[16];
                break;
            case 5017:
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[17];
                break;
            case 5018:
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[18];
                break;
            case 5019:
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[19];
                break;
            case 5020:
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[20];
                break;
            case 5021:
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[21];
                break;
            case 5022:
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[22];
                break;
            case 5023:
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[23];
                break;
            case 5024:
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[24];
                break;
            case 5025:
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[25];
                break;
            case 5026:
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[26];
                break;
            case 5027:
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[27];
                break;
            case 5028:
                itemSlotObject.GetComponent<Image>().sprite = utilitySprites[28];
                break;


            #endregion
            #region CONSUMABLE
            // Consumables 6000 to 6012 map onto consumableSprites[0] to [12].
            case 6000:
                itemSlotObject.GetComponent<Image>().sprite = consumableSprites[0];
                break;
            case 6001:
                itemSlotObject.GetComponent<Image>().sprite = consumableSprites[1];
                break;
            case 6002:
                itemSlotObject.GetComponent<Image>().sprite = consumableSprites[2];
                break;
            case 6003:
                itemSlotObject.GetComponent<Image>().sprite = consumableSprites[3];
                break;
            case 6004:
                itemSlotObject.GetComponent<Image>().sprite = consumableSprites[4];
                break;
            case 6005:
                itemSlotObject.GetComponent<Image>().sprite = consumableSprites[5];
                break;
            case 6006:
                itemSlotObject.GetComponent<Image>().sprite = consumableSprites[6];
                break;
            case 6007:
                itemSlotObject.GetComponent<Image>().sprite = consumableSprites[7];
                break;
            case 6008:
                itemSlotObject.GetComponent<Image>().sprite = consumableSprites[8];
                break;
            case 6009:
                itemSlotObject.GetComponent<Image>().sprite = consumableSprites[9];
                break;
            case 6010:
                itemSlotObject.GetComponent<Image>().sprite = consumableSprites[10];
                break;
            case 6011:
                itemSlotObject.GetComponent<Image>().sprite = consumableSprites[11];
                break;
            case 6012:
                itemSlotObject.GetComponent<Image>().sprite = consumableSprites[12];
                break;

            #endregion
            #region RESOURCES
            // Resources 1000 to 1010 use resourceSprites. These cases sit after the 6000s in the
            // source, but switch order does not matter because every case label is distinct.
            case 1000:
                itemSlotObject.GetComponent<Image>().sprite = resourceSprites[0];
                break;
            case 1001:
                itemSlotObject.GetComponent<Image>().sprite = resourceSprites[1];
                break;
            case 1002:
                itemSlotObject.GetComponent<Image>().sprite = resourceSprites[2];
                break;
            case 1003:
                itemSlotObject.GetComponent<Image>().sprite = resourceSprites[3];
                break;
            case 1004:
                itemSlotObject.GetComponent<Image>().sprite = resourceSprites[4];
                break;
            case 1005:
                itemSlotObject.GetComponent<Image>().sprite = resourceSprites[5];
                break;
            case 1006:
                itemSlotObject.GetComponent<Image>().sprite = resourceSprites[6];
                break;
            case 1007:
                itemSlotObject.GetComponent<Image>().sprite = resourceSprites[7];
                break;
            case 1008:
                itemSlotObject.GetComponent<Image>().sprite = resourceSprites[8];
                break;
            case 1009:
                itemSlotObject.GetComponent<Image>().sprite = resourceSprites[9];
                break;
            case 1010:
                itemSlotObject.GetComponent<Image>().sprite = resourceSprites[10];
                break;




            // The 1100 band in the resources region uses a separate junkSprites array, indices 0
            // to 8.
            case 1100:
                itemSlotObject.GetComponent<Image>().sprite = junkSprites[0];
                break;
            case 1101:
                itemSlotObject.GetComponent<Image>().sprite = junkSprites[1];
                break;
            case 1102:
                itemSlotObject.GetComponent<Image>().sprite = junkSprites[2];
                break;
            case 1103:
                itemSlotObject.GetComponent<Image>().sprite = junkSprites[3];
                break;
            case 1104:
                itemSlotObject.GetComponent<Image>().sprite = junkSprites[4];
                break;
            case 1105:
                itemSlotObject.GetComponent<Image>().sprite = junkSprites[5];
                break;
            case 1106:
                itemSlotObject.GetComponent<Image>().sprite = junkSprites[6];
                break;
            case 1107:
                itemSlotObject.GetComponent<Image>().sprite = junkSprites[7];
                break;
            case 1108:
                itemSlotObject.GetComponent<Image>().sprite = junkSprites[8];
                break;

            #endregion
            #region AMMO
            // Ammo IDs are below 1000. Only ID 100 shows a stack count; 101 to 104 set the sprite
            // alone, so their quantity label stays hidden.
            case 100:
                itemSlotObject.GetComponent<Image>().sprite = ammoSprites[0];
                // The count is shown only when the parent is an inventory or split/join slot.
                // Unity components convert to false when missing, so each GetComponent call here
                // works as a presence test.
                if (itemSlotObject.transform.parent.GetComponent<ItemSlotScript>() || itemSlotObject.transform.parent.GetComponent<ItemSplitJoin>())
                {
                    // This re-enables the same parent child 6 that the clearing step above may
                    // have turned off.
                    itemSlotObject.transform.parent.GetChild(6).gameObject.SetActive(true);
                    // Concatenating with an empty string turns the quantity into its text form.
                    // For example, a stack of 30 displays "30".
                    itemSlotObject.transform.parent.GetChild(6).GetComponent<Text>().text = "" + item.GetQuantity();
                }
                break;

            // 101 to 104 map to ammoSprites[1] to [4].
            case 101:
                itemSlotObject.GetComponent<Image>().sprite = ammoSprites[1];
                break;
            case 102:
                itemSlotObject.GetComponent<Image>().sprite = ammoSprites[2];
                break;
            case 103:
                itemSlotObject.GetComponent<Image>().sprite = ammoSprites[3];
                break;
            case 104:
                itemSlotObject.GetComponent<Image>().sprite = ammoSprites[4];
                break;



                #endregion
        }
        // Reached for every non-null item, matched or not, so the slot hidden by an earlier null
        // call becomes visible again. For an unmatched ID the Image keeps its previous sprite.
        itemSlotObject.gameObject.SetActive(true);


        #endregion



    }

}

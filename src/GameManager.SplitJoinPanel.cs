/*
 * Drives the split/join panel, where the player moves characters between the selected group and
 * the group or empty hex at a clicked point. RefreshSplitJoinGroupPanel copies both sides'
 * characters and items into the aux_ working lists and builds the portraits and item slots.
 * MoveAuxCharacterToDestiny and RefreshSplitJoinCharactersPortraits then change and redraw only
 * those working lists, so nothing on the map changes until PressAcceptSplitJoinPanel writes them
 * back. A side's item capacity is the sum of its characters' carry values minus those of
 * characters at zero or less health, and only items whose index is below that capacity survive the
 * commit. When any item would be lost, the commit first waits for confirmation through
 * hasItemsToRemove.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Gamelogic;
using Gamelogic.Grids;
using System.Linq;
using UnityEngine.UI;
using TMPro;

public partial class GameManager : MonoBehaviour
{
    // SPLIT JOIN PANEL
    public void RefreshSplitJoinCharacterInfoTooltip(int indexOfCard, bool isFromSelectedCharacterGroup)
    {
        // The flag picks which working list indexOfCard indexes: true reads the selected group's
        // side and false reads the destination side, so the index must be valid for that list.
        if(isFromSelectedCharacterGroup)
        {
            // The tooltip depends on its child order: child 1 takes the name and child 2 takes the
            // multi-line stat block.
            SplitJoinCharacterCardInfo.transform.GetChild(1).GetComponent<Text>().text = aux_currentListOfSelectedChars[indexOfCard].CharacterName;
            // Each stat goes on its own line, followed by a blank line and then current health
            // over maximum health.
            SplitJoinCharacterCardInfo.transform.GetChild(2).GetComponent<Text>().text = "力量" + aux_currentListOfSelectedChars[indexOfCard].GetStrengh().ToString() + "\n" +
                                                                                    "SPD " + aux_currentListOfSelectedChars[indexOfCard].GetSpeed().ToString() + "\n" +
                                                                                    "FOC " + aux_currentListOfSelectedChars[indexOfCard].GetFocus().ToString() + "\n" +
                                                                                    "END " + aux_currentListOfSelectedChars[indexOfCard].GetEndurance().ToString() + "\n" +
                                                                                    "INT " + aux_currentListOfSelectedChars[indexOfCard].GetIntelligence().ToString() + "\n" + "\n" +
                                                                                    "HP " + aux_currentListOfSelectedChars[indexOfCard].currentHealth.ToString() + " / " + aux_currentListOfSelectedChars[indexOfCard].GetMaxHealth().ToString();
        }
        else
        {
            // Same layout as above, filled from the destination side's working list.
            SplitJoinCharacterCardInfo.transform.GetChild(1).GetComponent<Text>().text = aux_destinyListOfChars[indexOfCard].CharacterName;
            SplitJoinCharacterCardInfo.transform.GetChild(2).GetComponent<Text>().text = "力量" + aux_destinyListOfChars[indexOfCard].GetStrengh().ToString() + "\n" +
                                                                                    "SPD " + aux_destinyListOfChars[indexOfCard].GetSpeed().ToString() + "\n" +
                                                                                    "FOC " + aux_destinyListOfChars[indexOfCard].GetFocus().ToString() + "\n" +
                                                                                    "END " + aux_destinyListOfChars[indexOfCard].GetEndurance().ToString() + "\n" +
                                                                                    "INT " + aux_destinyListOfChars[indexOfCard].GetIntelligence().ToString() + "\n" + "\n" +
                                                                                    "HP " + aux_destinyListOfChars[indexOfCard].currentHealth.ToString() + " / " + aux_destinyListOfChars[indexOfCard].GetMaxHealth().ToString();
        }
    }

    /// <summary>
    /// Commits the pending split or join. While hasItemsToRemove is true it only opens the
    /// confirmation and changes nothing. PressYesSplitJoinQuestionConfirmation clears the flag and
    /// calls this again to do the real commit.
    /// </summary>
    public void PressAcceptSplitJoinPanel()
    {
        // A group standing in any location, encampment or not, has that location hide its
        // inside-group display before the groups' contents are rewritten.
        if (mapGenerator.IsCharacterInLocationButNotPlayerEncampment(mapGenerator.selectedCharacterGroup) || mapGenerator.IsInLocationPlayerEncampment(mapGenerator.selectedCharacterGroup))
        {
            mapGenerator.GetLocationWithThePoint(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().HideGroupInsideIn();
        }

        // The flag is set only by RefreshSplitJoinCharactersPortraits when any slot on either side
        // is at or past capacity.
        if (hasItemsToRemove)
        {
            SplitJoinQuestionConfirmation.SetActive(true);
        }
        else
        {
            // We change list of inventory
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().SetActionPoints(0);
            // The group's list is cleared and refilled, not diffed. Clearing it does not empty
            // aux_currentListOfSelectedChars, because that is a separate List that
            // RefreshSplitJoinGroupPanel filled element by element. Action points were zeroed just
            // before, so a split or join spends the group's turn.
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Clear();
            for (int i = 0; i < aux_currentListOfSelectedChars.Count; i++)
            {
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Add(aux_currentListOfSelectedChars[i]);
            }

            // It was already empty
            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count == 0)
            {
                // The group is held in a local so that DisableCharacterGroup still reaches it
                // after deselection has run.
                GameObject actualSelectedCharGroup = mapGenerator.selectedCharacterGroup;
                mapGenerator.DeselectAnyCharacterGroup();
                actualSelectedCharGroup.GetComponent<CharacterGroup>().DisableCharacterGroup();
            }
            else
            {
                // We update character group info too
                ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
            }

            // We change inventory itself
            if (mapGenerator.selectedCharacterGroup != null)
            {
                // The inventory is rebuilt from the working item list, keeping only as many
                // leading items as the remaining capacity allows.
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Clear();
                // Characters at zero or less health don't count toward capacity. Example: three
                // characters carrying 4 each, one of them at 0 health, give 12 - 4 = 8, so items 0
                // to 7 are kept.
                int anyDeadCurrentCarryValue = 0;
                for (int i = 0; i < aux_currentListOfSelectedChars.Count; i++)
                {
                    if (aux_currentListOfSelectedChars[i].currentHealth <= 0)
                    {
                        anyDeadCurrentCarryValue += aux_currentListOfSelectedChars[i].GetCarryValueOfCharacter();
                    }
                }

                for (int i = 0; i < aux_itemOnListOfSelectedChars.Count; i++)
                {
                    // Items at index capacity and beyond are dropped here. These are the same
                    // slots that were marked in the panel, which is why the commit asks for
                    // confirmation first.
                    if (i < GetMaxCarryValueFromListOfStats(aux_currentListOfSelectedChars) - anyDeadCurrentCarryValue)
                    {
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Add(aux_itemOnListOfSelectedChars[i]);
                    }
                }
            }

            // The character group with a split join where we were
            if (mapGenerator.HasPlayerSurvivorGroup(aux_pointClicked))
            {
                // Tells whether the destination group stands outside the player encampment.
                // Characters joining it there lose their location and job assignment below.
                bool heleavelocation = false;
                if(!mapGenerator.IsInLocationPlayerEncampment(mapGenerator.ReturnCharacterGroupIn(aux_pointClicked)))
                {
                    heleavelocation = true;
                }

                // The destination group's list is also rebuilt from scratch, from
                // aux_destinyListOfChars.
                GameObject otherCharGroup = mapGenerator.ReturnCharacterGroupIn(aux_pointClicked);
                otherCharGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Clear();
                foreach (CharacterStats chars in aux_destinyListOfChars)
                {
                    if(heleavelocation)
                    {
                        // Clears location type, location index, zone and building to -1 and the
                        // job to none, so these characters are no longer tied to any location
                        // work.
                        chars.SetTypeOfLocationExploring(-1);
                        chars.SetTypeOfLocationExploring(-1);
                        chars.SetIndexOfCurrentLocation(-1);
                        chars.SetCurrentLocationZoneExploring(-1);
                        chars.currentJob = CharacterStats.Job.none;
                        chars.SetCurrentBuildingWorking(-1);
                    }
                    otherCharGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Add(chars);
                }

                // Checks each destination character by characterID against the group's current
                // list. Any ID not found is reset the same way and appended.
                for (int i = 0; i < aux_destinyListOfChars.Count; i++)
                {
                    bool addmissing = true;
                    for (int j = 0; j < otherCharGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count; j++)
                    {
                        if (aux_destinyListOfChars[i].characterID == otherCharGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[j].characterID)
                        {
                            addmissing = false;
                            break;
                        }
                    }
                    if (addmissing)
                    {
                        aux_destinyListOfChars[i].SetTypeOfLocationExploring(-1);
                        aux_destinyListOfChars[i].SetTypeOfLocationExploring(-1);
                        aux_destinyListOfChars[i].SetIndexOfCurrentLocation(-1);
                        aux_destinyListOfChars[i].SetCurrentLocationZoneExploring(-1);
                        aux_destinyListOfChars[i].currentJob = CharacterStats.Job.none;
                        aux_destinyListOfChars[i].SetCurrentBuildingWorking(-1);
                        otherCharGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Add(aux_destinyListOfChars[i]);
                    }
                }

                // It was already empty
                if (otherCharGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count == 0 || aux_destinyListOfChars.Count == 0)
                {
                    otherCharGroup.GetComponent<CharacterGroup>().DisableCharacterGroup();
                }

                // We change inventory itself
                if (otherCharGroup != null)
                {
                    // The destination's inventory gets the same capacity rule as the selected
                    // group, computed from the destination's own characters.
                    otherCharGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Clear();
                    int anyDeadCurrentCarryValue = 0;
                    for (int i = 0; i < aux_destinyListOfChars.Count; i++)
                    {
                        if (aux_destinyListOfChars[i].currentHealth <= 0)
                        {
                            // Dead characters on the destination side reduce its capacity by their
                            // carry value.
                            anyDeadCurrentCarryValue += aux_destinyListOfChars[i].GetCarryValueOfCharacter();
                        }
                    }
                    for (int i = 0; i < aux_itemsOnDestinyListOfChars.Count; i++)
                    {
                        // Items at index capacity and beyond on the destination side are dropped.
                        if (i < GetMaxCarryValueFromListOfStats(aux_destinyListOfChars) - anyDeadCurrentCarryValue)
                        {
                            otherCharGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Add(aux_itemsOnDestinyListOfChars[i]);
                        }
                    }
                }
            }
            // If it was new it creates the new group, this one is easier
            else if (aux_destinyListOfChars.Count > 0)
            {
                // This is reached when no player group stood at the clicked point and at least one
                // character was moved there. A group object is created, or reused, and filled from
                // the destination list.
                GameObject newCharGroup = mapGenerator.CreateCharacterGroupOrReUseAndReturn();
                newCharGroup.GetComponent<CharacterGroup>().CreateCharacterGroup(aux_destinyListOfChars);
                // The new group is placed on the clicked cell as both its current and target cell,
                // offset by characterVecCompensator from the cell's position.
                newCharGroup.transform.SetLocalRotationY(0);
                newCharGroup.GetComponent<CharacterGroup>().currentPositionCell = aux_pointClicked;
                newCharGroup.GetComponent<CharacterGroup>().currentPositionToGo = aux_pointClicked;
                newCharGroup.transform.position = mapGenerator.GetGrid()[aux_pointClicked].transform.position + mapGenerator.characterVecCompensator;

                // Copies the hex sprite's sorting order so the new group draws at the same depth
                // as the cell under it.
                int sortLayer = mapGenerator.GetGrid()[aux_pointClicked].GetComponent<WalkableNodeCell>().hexObject.GetComponent<SpriteRenderer>().sortingOrder;
                newCharGroup.GetComponent<CharacterGroup>().SetSortingLayer(sortLayer);

                WalkableNodeCell currnetWalkableNodeCell = mapGenerator.GetGrid()[newCharGroup.GetComponent<CharacterGroup>().currentPositionCell];
                // The cell is marked occupied once the group stands on it.
                currnetWalkableNodeCell.IsOcupied = true;
                newCharGroup.GetComponent<CharacterGroup>().SetLineOfSight();
                // The new group also starts with zero action points, like the group it split from.
                newCharGroup.GetComponent<CharacterGroup>().SetActionPoints(0);
                newCharGroup.GetComponent<CharacterGroup>().UpdateCharacterAfterMove();
                // The inventory is cleared before filling because the object may be a reused one.
                newCharGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Clear();

                // The base, sprite, shadow and selection visuals are switched on explicitly.
                newCharGroup.GetComponent<CharacterGroup>().characterBase.SetActive(true);
                newCharGroup.GetComponent<CharacterGroup>().characterSprite.SetActive(true);
                newCharGroup.GetComponent<CharacterGroup>().characterShadow.SetActive(true);
                newCharGroup.GetComponent<CharacterGroup>().characterGroupSelection.SetActive(true);

                // Capacity for the new group: the carry values of its characters, minus those of
                // dead characters.
                int anyDeadCurrentCarryValue = 0;
                for (int i = 0; i < aux_destinyListOfChars.Count; i++)
                {
                    if (aux_destinyListOfChars[i].currentHealth <= 0)
                    {
                        anyDeadCurrentCarryValue += aux_destinyListOfChars[i].GetCarryValueOfCharacter();
                    }
                }
                // We change inventory itself
                for (int i = 0; i < aux_itemsOnDestinyListOfChars.Count; i++)
                {
                    if (i < GetMaxCarryValueFromListOfStats(aux_destinyListOfChars) - anyDeadCurrentCarryValue)
                    {
                        newCharGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Add(aux_itemsOnDestinyListOfChars[i]);
                    }
                }

                // Clears jobs for the new group's characters.
                mapGenerator.RemoveAnyCharacterJob(newCharGroup);
            }
            // Line of sight is recomputed for all player groups only after both sides have
            // changed, and then the panel closes.
            mapGenerator.SetLineOfSightForPlayerGroups();
            CloseSplitJoinGroupPanel();
        }
    }
    /// <summary>
    /// Confirms the loss of excess items. The flag must be cleared before calling accept, otherwise
    /// accept would just reopen this confirmation.
    /// </summary>
    public void PressYesSplitJoinQuestionConfirmation()
    {
        SplitJoinQuestionConfirmation.SetActive(false);
        hasItemsToRemove = false;
        PressAcceptSplitJoinPanel();
        CloseSplitJoinGroupPanel();
    }
    /// <summary>
    /// Cancelling leaves the working lists pending, so the player can keep rearranging and accept
    /// again.
    /// </summary>
    public void PressNoSplitJoinQuestionConfirmation()
    {
        // We do nothing except hide the panel
        SplitJoinQuestionConfirmation.SetActive(false);
    }

    /// <summary>
    /// Opens the panel's state for a clicked point: it snapshots both groups into the working lists
    /// and builds all portraits, item slots and capacity counters. It needs
    /// mapGenerator.selectedCharacterGroup to be set.
    /// </summary>
    private void RefreshSplitJoinGroupPanel(PointyHexPoint pointClicked)
    {
        // Stored for PressAcceptSplitJoinPanel, which uses it to find or create the destination
        // group.
        aux_pointClicked = pointClicked;

        // Clearing first keeps repeated openings from piling up characters from earlier sessions.
        aux_currentListOfSelectedChars.Clear();
        aux_destinyListOfChars.Clear();


        foreach (CharacterStats Char in mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters())
        {
            aux_currentListOfSelectedChars.Add(Char);
        }
        // The destination is filled only from a player survivor group at the point. Otherwise it
        // starts empty, and accept may later create a new group there.
        if (mapGenerator.HasAnyCharacterGroup(pointClicked) && mapGenerator.HasPlayerSurvivorGroup(pointClicked))
        {
            foreach (CharacterStats Char in mapGenerator.ReturnCharacterGroupIn(pointClicked).GetComponent<CharacterGroup>().GetListOfCharacters())
            {
                aux_destinyListOfChars.Add(Char);
            }
        }

        // Portrait cards are a fixed set of children. Cards past the list length are hidden, and
        // characters past the card count get no card.
        for (int i = 0; i < SplitJoinListOfCharactersSelected.transform.childCount; i++)
        {
            if (i < aux_currentListOfSelectedChars.Count)
            {
                SplitJoinListOfCharactersSelected.transform.GetChild(i).gameObject.SetActive(true);
                // Child 1 of each card holds its portrait.
                SetCorrectPortrait(aux_currentListOfSelectedChars[i].characterID, SplitJoinListOfCharactersSelected.transform.GetChild(i).GetChild(1).gameObject);
            }
            else
            {
                SplitJoinListOfCharactersSelected.transform.GetChild(i).gameObject.SetActive(false);
            }
        }
        for (int i = 0; i < SplitJoinListOfCharactersDestiny.transform.childCount; i++)
        {
            if (i < aux_destinyListOfChars.Count)
            {
                SplitJoinListOfCharactersDestiny.transform.GetChild(i).gameObject.SetActive(true);
                SetCorrectPortrait(aux_destinyListOfChars[i].characterID, SplitJoinListOfCharactersDestiny.transform.GetChild(i).GetChild(1).gameObject);
            }
            else
            {
                SplitJoinListOfCharactersDestiny.transform.GetChild(i).gameObject.SetActive(false);
            }
        }

        // Items are copied into working lists too, so rearranging never touches the real
        // inventories before accept.
        aux_itemOnListOfSelectedChars.Clear();
        aux_itemsOnDestinyListOfChars.Clear();

        foreach (Item item in mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory())
        {
            aux_itemOnListOfSelectedChars.Add(item);
        }

        // The capacity used for marking excludes characters at zero or less health, matching the
        // rule applied at commit.
        int anyDeadCurrentCarryValue = 0;
        for (int i = 0; i < aux_currentListOfSelectedChars.Count; i++)
        {
            if(aux_currentListOfSelectedChars[i].currentHealth <= 0)
            {
                anyDeadCurrentCarryValue += aux_currentListOfSelectedChars[i].GetCarryValueOfCharacter();
            }
        }
        // Item slots are created lazily and never destroyed. currentSlotsCreatedSplitJoin counts
        // the slots already made under the selected container, so a new slot is instantiated only
        // when the item index reaches that count. Later refreshes reuse existing slots.
        for (int i = 0; i < aux_itemOnListOfSelectedChars.Count; i++)
        {
            if (i >= currentSlotsCreatedSplitJoin)
            {
                // Local scale is forced back to 1 after parenting, because SetParent keeps the
                // world scale by default, which would otherwise distort the UI slot.
                GameObject created = Instantiate(InventoryItemSplitJoinPrefab, new Vector3(0, 0, 0), Quaternion.identity);
                created.transform.SetParent(SplitJoinItemsInCharacterSelected.transform);
                created.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                // The index and side flag tell the slot's ItemSplitJoin which working-list entry
                // it stands for.
                created.GetComponent<ItemSplitJoin>().indexInTheInventory = i;
                created.GetComponent<ItemSplitJoin>().isCurrentSelectedCharacterGroupItem = true;
                // Child 3 of a slot holds the item image.
                SetCorrectItemImageAccordingToItem(created.transform.GetChild(3).gameObject, aux_itemOnListOfSelectedChars[i]);
                currentSlotsCreatedSplitJoin++;

                // Children 4 and 5 are switched on for slots whose index is at or past capacity.
                // These are exactly the items accept would not keep. Example: capacity 5 with 7
                // items marks slots 5 and 6.
                if (i >= GetMaxCarryValueFromListOfStats(aux_currentListOfSelectedChars) - anyDeadCurrentCarryValue)
                {
                    // GetChild(i) relies on slots being appended in index order, so child i is
                    // slot i.
                    SplitJoinItemsInCharacterSelected.transform.GetChild(i).GetChild(4).gameObject.SetActive(true);
                    SplitJoinItemsInCharacterSelected.transform.GetChild(i).GetChild(5).gameObject.SetActive(true);
                }
                else
                {
                    SplitJoinItemsInCharacterSelected.transform.GetChild(i).GetChild(4).gameObject.SetActive(false);
                    SplitJoinItemsInCharacterSelected.transform.GetChild(i).GetChild(5).gameObject.SetActive(false);
                }
            }
            else
            {
                // An existing slot is reused, and only its image and capacity marking are updated.
                SetCorrectItemImageAccordingToItem(SplitJoinItemsInCharacterSelected.transform.GetChild(i).gameObject.transform.GetChild(3).gameObject, aux_itemOnListOfSelectedChars[i]);

                if (i >= GetMaxCarryValueFromListOfStats(aux_currentListOfSelectedChars) - anyDeadCurrentCarryValue)
                {
                    SplitJoinItemsInCharacterSelected.transform.GetChild(i).GetChild(4).gameObject.SetActive(true);
                    SplitJoinItemsInCharacterSelected.transform.GetChild(i).GetChild(5).gameObject.SetActive(true);
                }
                else
                {
                    SplitJoinItemsInCharacterSelected.transform.GetChild(i).GetChild(4).gameObject.SetActive(false);
                    SplitJoinItemsInCharacterSelected.transform.GetChild(i).GetChild(5).gameObject.SetActive(false);
                }
            }
        }
        // Slots beyond the item count are hidden. Child 0 is switched off on every slot, used or
        // not.
        for (int i = 0; i < SplitJoinItemsInCharacterSelected.transform.childCount; i++)
        {
            if (i >= aux_itemOnListOfSelectedChars.Count)
            {
                SplitJoinItemsInCharacterSelected.transform.GetChild(i).gameObject.SetActive(false);
                SplitJoinItemsInCharacterSelected.transform.GetChild(i).GetChild(0).gameObject.SetActive(false);
            }
            else
            {
                SplitJoinItemsInCharacterSelected.transform.GetChild(i).gameObject.SetActive(true);
                SplitJoinItemsInCharacterSelected.transform.GetChild(i).GetChild(0).gameObject.SetActive(false);
            }
        }

        // Destination items exist only when a player group stands at the point; an empty cell
        // keeps an empty item list.
        if (mapGenerator.HasPlayerSurvivorGroup(aux_pointClicked))
        {
            foreach (Item item in mapGenerator.ReturnCharacterGroupIn(aux_pointClicked).GetComponent<CharacterGroup>().GetItemsInInventory())
            {
                aux_itemsOnDestinyListOfChars.Add(item);
            }
        }

        // The dead-carry counter is reset so the destination's capacity uses only its own
        // characters.
        anyDeadCurrentCarryValue = 0;
        for (int i = 0; i < aux_destinyListOfChars.Count; i++)
        {
            if (aux_destinyListOfChars[i].currentHealth <= 0)
            {
                anyDeadCurrentCarryValue += aux_destinyListOfChars[i].GetCarryValueOfCharacter();
            }
        }
        for (int i = 0; i < aux_itemsOnDestinyListOfChars.Count; i++)
        {
            // The destination container keeps its own counter, currentSlotsCreatedSplitJoin2,
            // since its slots are separate objects.
            if (i >= currentSlotsCreatedSplitJoin2)
            {
                GameObject created = Instantiate(InventoryItemSplitJoinPrefab, new Vector3(0, 0, 0), Quaternion.identity);
                created.transform.SetParent(SplitJoinItemsInCharacterDestiny.transform);
                created.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                created.GetComponent<ItemSplitJoin>().indexInTheInventory = i;
                created.GetComponent<ItemSplitJoin>().isDestinyCharacterGroupItem = true;
                SetCorrectItemImageAccordingToItem(created.transform.GetChild(3).gameObject, aux_itemsOnDestinyListOfChars[i]);
                currentSlotsCreatedSplitJoin2++;
                // Same marking rule as the selected side, using the destination's characters.
                if (i >= GetMaxCarryValueFromListOfStats(aux_destinyListOfChars) - anyDeadCurrentCarryValue)
                {
                    SplitJoinItemsInCharacterDestiny.transform.GetChild(i).GetChild(4).gameObject.SetActive(true);
                    SplitJoinItemsInCharacterDestiny.transform.GetChild(i).GetChild(5).gameObject.SetActive(true);
                }
                else
                {
                    SplitJoinItemsInCharacterDestiny.transform.GetChild(i).GetChild(4).gameObject.SetActive(false);
                    SplitJoinItemsInCharacterDestiny.transform.GetChild(i).GetChild(5).gameObject.SetActive(false);
                }
            }
            else
            {
                SetCorrectItemImageAccordingToItem(SplitJoinItemsInCharacterDestiny.transform.GetChild(i).gameObject.transform.GetChild(3).gameObject, aux_itemsOnDestinyListOfChars[i]);

                if (i >= GetMaxCarryValueFromListOfStats(aux_destinyListOfChars) - anyDeadCurrentCarryValue)
                {
                    SplitJoinItemsInCharacterDestiny.transform.GetChild(i).GetChild(4).gameObject.SetActive(true);
                    SplitJoinItemsInCharacterDestiny.transform.GetChild(i).GetChild(5).gameObject.SetActive(true);
                }
                else
                {
                    SplitJoinItemsInCharacterDestiny.transform.GetChild(i).GetChild(4).gameObject.SetActive(false);
                    SplitJoinItemsInCharacterDestiny.transform.GetChild(i).GetChild(5).gameObject.SetActive(false);
                }
            }
        }
        // Surplus destination slots are hidden and child 0 is switched off, the same as on the
        // selected side.
        for (int i = 0; i < SplitJoinItemsInCharacterDestiny.transform.childCount; i++)
        {
            if (i >= aux_itemsOnDestinyListOfChars.Count)
            {
                SplitJoinItemsInCharacterDestiny.transform.GetChild(i).gameObject.SetActive(false);
                SplitJoinItemsInCharacterDestiny.transform.GetChild(i).GetChild(0).gameObject.SetActive(false);
            }
            else
            {
                SplitJoinItemsInCharacterDestiny.transform.GetChild(i).gameObject.SetActive(true);
                SplitJoinItemsInCharacterDestiny.transform.GetChild(i).GetChild(0).gameObject.SetActive(false);
            }
        }

        // The header shows item count over the full carry sum, including dead characters. Example:
        // three characters carrying 4 with one dead and 9 items shows "9/12", while only 8 would
        // be kept.
        int maxListOfInventorySelectedCharacters = 0;
        for (int i = 0; i < aux_currentListOfSelectedChars.Count; i++)
        {
            maxListOfInventorySelectedCharacters += aux_currentListOfSelectedChars[i].GetCarryValueOfCharacter();
        }
        CurrentSelectedMaxInventory.GetComponent<Text>().text = aux_itemOnListOfSelectedChars.Count + "/" + maxListOfInventorySelectedCharacters;

        maxListOfInventorySelectedCharacters = 0;
        for (int i = 0; i < aux_destinyListOfChars.Count; i++)
        {
            maxListOfInventorySelectedCharacters += aux_destinyListOfChars[i].GetCarryValueOfCharacter();
        }
        // The same counter variable is reused for the destination side's total.
        DestinySelectedMaxInventory.GetComponent<Text>().text = aux_itemsOnDestinyListOfChars.Count + "/" + maxListOfInventorySelectedCharacters;
    }
    /// <summary>
    /// Redraws after a character moves. It works only from the working lists and does not recopy
    /// from the groups, so pending changes stay. It also recomputes hasItemsToRemove from scratch:
    /// false at the start, then true if any slot on either side is at or past capacity.
    /// </summary>
    public void RefreshSplitJoinCharactersPortraits()
    {
        hasItemsToRemove = false;
        // Child 11 of the panel is switched on at every redraw; RefreshSplitJoinGroupPanel does
        // not touch it.
        SplitJoinGroupPanel.transform.GetChild(11).gameObject.SetActive(true);

        for (int i = 0; i < SplitJoinListOfCharactersSelected.transform.childCount; i++)
        {
            if (i < aux_currentListOfSelectedChars.Count)
            {
                SplitJoinListOfCharactersSelected.transform.GetChild(i).gameObject.SetActive(true);
                SetCorrectPortrait(aux_currentListOfSelectedChars[i].characterID, SplitJoinListOfCharactersSelected.transform.GetChild(i).GetChild(1).gameObject);
            }
            else
            {
                SplitJoinListOfCharactersSelected.transform.GetChild(i).gameObject.SetActive(false);
            }
        }
        for (int i = 0; i < SplitJoinListOfCharactersDestiny.transform.childCount; i++)
        { 
            if (i < aux_destinyListOfChars.Count)
            {
                SplitJoinListOfCharactersDestiny.transform.GetChild(i).gameObject.SetActive(true);
                SetCorrectPortrait(aux_destinyListOfChars[i].characterID, SplitJoinListOfCharactersDestiny.transform.GetChild(i).GetChild(1).gameObject);
            }
            else
            {
                SplitJoinListOfCharactersDestiny.transform.GetChild(i).gameObject.SetActive(false);
            }
        }

        // Items don't follow moved characters, so moving a character changes capacity but not item
        // counts. Example: two characters carrying 4 each hold 8 items; after one moves away,
        // capacity is 4, slots 4 to 7 are marked and the flag goes true.
        int anyDeadCurrentCarryValue = 0;
        for (int i = 0; i < aux_currentListOfSelectedChars.Count; i++)
        {
            if (aux_currentListOfSelectedChars[i].currentHealth <= 0)
            {
                anyDeadCurrentCarryValue += aux_currentListOfSelectedChars[i].GetCarryValueOfCharacter();
            }
        }
        for (int i = 0; i < aux_itemOnListOfSelectedChars.Count; i++)
        {
            if (i >= currentSlotsCreatedSplitJoin)
            {
                GameObject created = Instantiate(InventoryItemSplitJoinPrefab, new Vector3(0, 0, 0), Quaternion.identity);
                created.transform.SetParent(SplitJoinItemsInCharacterSelected.transform);
                created.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                created.GetComponent<ItemSplitJoin>().indexInTheInventory = i;
                created.GetComponent<ItemSplitJoin>().isCurrentSelectedCharacterGroupItem = true;
                SetCorrectItemImageAccordingToItem(created.transform.GetChild(3).gameObject, aux_itemOnListOfSelectedChars[i]);
                currentSlotsCreatedSplitJoin++;

                if (i >= GetMaxCarryValueFromListOfStats(aux_currentListOfSelectedChars) - anyDeadCurrentCarryValue)
                {
                    SplitJoinItemsInCharacterSelected.transform.GetChild(i).GetChild(4).gameObject.SetActive(true);
                    SplitJoinItemsInCharacterSelected.transform.GetChild(i).GetChild(5).gameObject.SetActive(true);
                    // Any slot marked over capacity makes accept ask for confirmation.
                    hasItemsToRemove = true;
                }
                else
                {
                    SplitJoinItemsInCharacterSelected.transform.GetChild(i).GetChild(4).gameObject.SetActive(false);
                    SplitJoinItemsInCharacterSelected.transform.GetChild(i).GetChild(5).gameObject.SetActive(false);
                }
            }
            else
            {
                SetCorrectItemImageAccordingToItem(SplitJoinItemsInCharacterSelected.transform.GetChild(i).gameObject.transform.GetChild(3).gameObject, aux_itemOnListOfSelectedChars[i]);

                if (i >= GetMaxCarryValueFromListOfStats(aux_currentListOfSelectedChars) - anyDeadCurrentCarryValue)
                {
                    SplitJoinItemsInCharacterSelected.transform.GetChild(i).GetChild(4).gameObject.SetActive(true);
                    SplitJoinItemsInCharacterSelected.transform.GetChild(i).GetChild(5).gameObject.SetActive(true);
                    hasItemsToRemove = true;
                }
                else
                {
                    SplitJoinItemsInCharacterSelected.transform.GetChild(i).GetChild(4).gameObject.SetActive(false);
                    SplitJoinItemsInCharacterSelected.transform.GetChild(i).GetChild(5).gameObject.SetActive(false);
                }
            }
        }
        // Unlike RefreshSplitJoinGroupPanel, this pass only toggles the slots and leaves their
        // child 0 as it is.
        for (int i = 0; i < SplitJoinItemsInCharacterSelected.transform.childCount; i++)
        {
            if (i >= aux_itemOnListOfSelectedChars.Count)
            {
                SplitJoinItemsInCharacterSelected.transform.GetChild(i).gameObject.SetActive(false);
            }
            else
            {
                SplitJoinItemsInCharacterSelected.transform.GetChild(i).gameObject.SetActive(true);
            }
        }

        // The destination's dead-carry sum is recomputed from its current working list, which may
        // now include moved characters.
        anyDeadCurrentCarryValue = 0;
        for (int i = 0; i < aux_destinyListOfChars.Count; i++)
        {
            if (aux_destinyListOfChars[i].currentHealth <= 0)
            {
                anyDeadCurrentCarryValue += aux_destinyListOfChars[i].GetCarryValueOfCharacter();
            }
        }
        // Destination slots are created past currentSlotsCreatedSplitJoin2, or reused below it,
        // the same way as on the selected side.
        for (int i = 0; i < aux_itemsOnDestinyListOfChars.Count; i++)
        {
            if (i >= currentSlotsCreatedSplitJoin2)
            {
                GameObject created = Instantiate(InventoryItemSplitJoinPrefab, new Vector3(0, 0, 0), Quaternion.identity);
                created.transform.SetParent(SplitJoinItemsInCharacterDestiny.transform);
                created.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                created.GetComponent<ItemSplitJoin>().indexInTheInventory = i;
                created.GetComponent<ItemSplitJoin>().isDestinyCharacterGroupItem = true;
                SetCorrectItemImageAccordingToItem(created.transform.GetChild(3).gameObject, aux_itemsOnDestinyListOfChars[i]);
                currentSlotsCreatedSplitJoin2++;

                if (i >= GetMaxCarryValueFromListOfStats(aux_destinyListOfChars) - anyDeadCurrentCarryValue)
                {
                    SplitJoinItemsInCharacterDestiny.transform.GetChild(i).GetChild(4).gameObject.SetActive(true);
                    SplitJoinItemsInCharacterDestiny.transform.GetChild(i).GetChild(5).gameObject.SetActive(true);
                    // An over-capacity slot on the destination side also requires confirmation.
                    hasItemsToRemove = true;
                }
                else
                {
                    SplitJoinItemsInCharacterDestiny.transform.GetChild(i).GetChild(4).gameObject.SetActive(false);
                    SplitJoinItemsInCharacterDestiny.transform.GetChild(i).GetChild(5).gameObject.SetActive(false);
                }
            }
            else
            {
                SetCorrectItemImageAccordingToItem(SplitJoinItemsInCharacterDestiny.transform.GetChild(i).gameObject.transform.GetChild(3).gameObject, aux_itemsOnDestinyListOfChars[i]);

                if (i >= GetMaxCarryValueFromListOfStats(aux_destinyListOfChars) - anyDeadCurrentCarryValue)
                {
                    SplitJoinItemsInCharacterDestiny.transform.GetChild(i).GetChild(4).gameObject.SetActive(true);
                    SplitJoinItemsInCharacterDestiny.transform.GetChild(i).GetChild(5).gameObject.SetActive(true);
                    hasItemsToRemove = true;
                }
                else
                {
                    SplitJoinItemsInCharacterDestiny.transform.GetChild(i).GetChild(4).gameObject.SetActive(false);
                    SplitJoinItemsInCharacterDestiny.transform.GetChild(i).GetChild(5).gameObject.SetActive(false);
                }
            }
        }
        // Destination slots past the item count are hidden.
        for (int i = 0; i < SplitJoinItemsInCharacterDestiny.transform.childCount; i++)
        {
            if (i >= aux_itemsOnDestinyListOfChars.Count)
            {
                SplitJoinItemsInCharacterDestiny.transform.GetChild(i).gameObject.SetActive(false);
            }
            else
            {
                SplitJoinItemsInCharacterDestiny.transform.GetChild(i).gameObject.SetActive(true);
            }
        }


        // Header totals include dead characters, so they can be larger than the capacity used for
        // marking slots.
        int maxListOfInventorySelectedCharacters = 0;
        for (int i = 0; i < aux_currentListOfSelectedChars.Count; i++)
        {
            maxListOfInventorySelectedCharacters += aux_currentListOfSelectedChars[i].GetCarryValueOfCharacter();
        }
        CurrentSelectedMaxInventory.GetComponent<Text>().text = aux_itemOnListOfSelectedChars.Count + "/" + maxListOfInventorySelectedCharacters;

        maxListOfInventorySelectedCharacters = 0;
        for (int i = 0; i < aux_destinyListOfChars.Count; i++)
        {
            maxListOfInventorySelectedCharacters += aux_destinyListOfChars[i].GetCarryValueOfCharacter();
        }
        DestinySelectedMaxInventory.GetComponent<Text>().text = aux_itemsOnDestinyListOfChars.Count + "/" + maxListOfInventorySelectedCharacters;
    }

    /// <summary>
    /// Sums the carry value of every character in the list, dead or alive. Callers subtract the
    /// dead characters' share themselves. An empty list returns 0, so every item index counts as
    /// over capacity and no items would be kept.
    /// </summary>
    private int GetMaxCarryValueFromListOfStats(List<CharacterStats> listOfStats)
    {
        int val = 0;
        for (int i = 0; i < listOfStats.Count; i++)
        {
            val += listOfStats[i].GetCarryValueOfCharacter();
        }
        return val;
    }

    /// <summary>
    /// Moves the card at numberOfCharacterCardBeingDragged from the selected side to the
    /// destination side in the working lists only; items stay where they were. The index must be
    /// valid for aux_currentListOfSelectedChars. Callers then redraw with
    /// RefreshSplitJoinCharactersPortraits.
    /// </summary>
    public void MoveAuxCharacterToDestiny()
    {

        // The moved character is appended, so it becomes the last card on the destination side.
        aux_destinyListOfChars.Add(aux_currentListOfSelectedChars[numberOfCharacterCardBeingDragged]);

        // A new list is built that skips the dragged index and keeps the remaining characters in
        // their order.
        List<CharacterStats> newList = new List<CharacterStats>();
        for (int i = 0; i < aux_currentListOfSelectedChars.Count; i++)
        {
            if (i != numberOfCharacterCardBeingDragged)
            {
                newList.Add(aux_currentListOfSelectedChars[i]);
            }
        }

        aux_currentListOfSelectedChars.Clear();
        // The old list is cleared before the field is pointed at the new one, so any other holder
        // of the old list object sees it empty.
        aux_currentListOfSelectedChars = newList;
    }
}

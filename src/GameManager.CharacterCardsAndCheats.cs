/*
 * Drives the character cards of the selected group and the debug infection tools for them.
 * Clicking a card either selects it to show the stats panel, or, while an encampment, location or
 * split/join panel is open, assigns that character to whatever job the open panel offers, guarded
 * by slot limits and perk checks. The location-type switches map type 0 to 7 onto child slots 2 to
 * 9 of a card, so the card prefab layout and the location types must stay in step. The cheat
 * methods open a body-part panel at stats-panel child 52 and infect the character stored in
 * currentSelectedCharacterIndex, so a card must be selected first.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;
using System.Linq;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Tells whether the character row at this index has a nonzero choice in the dropdown for the
    /// current location's type. Type n reads child n+2, so type 3 checks child 5. A value of 0
    /// counts as not exploring, and any type outside 0 to 7 also returns false.
    /// </summary>
    bool isCharacterSetToExplore(int indexOfCharacter)
    {
        // auxCurrentLocation has to be set to the open location before this runs, since its type
        // picks the dropdown.
        switch (auxCurrentLocation.GetComponent<Location>().GetTypeOfLocation())
        {
            case 0:
                if (LocationCharacterList.transform.GetChild(indexOfCharacter).GetChild(2).GetComponent<Dropdown>().value != 0)
                {
                    return true;
                }

                break;
            case 1:
                if (LocationCharacterList.transform.GetChild(indexOfCharacter).GetChild(3).GetComponent<Dropdown>().value != 0)
                {
                    return true;
                }

                break;
            case 2:
                if (LocationCharacterList.transform.GetChild(indexOfCharacter).GetChild(4).GetComponent<Dropdown>().value != 0)
                {
                    return true;
                }

                break;
            case 3:
                if (LocationCharacterList.transform.GetChild(indexOfCharacter).GetChild(5).GetComponent<Dropdown>().value != 0)
                {
                    return true;
                }

                break;
            case 4:
                if (LocationCharacterList.transform.GetChild(indexOfCharacter).GetChild(6).GetComponent<Dropdown>().value != 0)
                {
                    return true;
                }

                break;
            case 5:
                if (LocationCharacterList.transform.GetChild(indexOfCharacter).GetChild(7).GetComponent<Dropdown>().value != 0)
                {
                    return true;
                }

                break;
            case 6:
                if (LocationCharacterList.transform.GetChild(indexOfCharacter).GetChild(8).GetComponent<Dropdown>().value != 0)
                {
                    return true;
                }

                break;
            case 7:
                if (LocationCharacterList.transform.GetChild(indexOfCharacter).GetChild(9).GetComponent<Dropdown>().value != 0)
                {
                    return true;
                }

                break;
        }
        return false;

    }

    /// <summary>
    /// Fills a dropdown card with the character's portrait and name, then shows only the dropdown
    /// that matches the current location type.
    /// </summary>
    void SetCorrectDropDownExploreLocation(GameObject characterDropdowCard, int indexOfCharacter)
    {
        // The portrait is taken from child 1 of the matching group listing card, so both lists
        // must use the same character index.
        characterDropdowCard.transform.GetChild(0).GetComponent<Image>().sprite =
                                characterGroupListingList[indexOfCharacter].transform.GetChild(1).GetComponent<Image>().sprite;
        characterDropdowCard.transform.GetChild(1).GetComponent<Text>().text =
                                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacter].CharacterName;
        // Hiding all eight dropdowns first makes sure only one stays visible after the switch. If
        // the type is outside 0 to 7, all of them stay hidden.
        characterDropdowCard.transform.GetChild(2).gameObject.SetActive(false);
        characterDropdowCard.transform.GetChild(3).gameObject.SetActive(false);
        characterDropdowCard.transform.GetChild(4).gameObject.SetActive(false);
        characterDropdowCard.transform.GetChild(5).gameObject.SetActive(false);
        characterDropdowCard.transform.GetChild(6).gameObject.SetActive(false);
        characterDropdowCard.transform.GetChild(7).gameObject.SetActive(false);
        characterDropdowCard.transform.GetChild(8).gameObject.SetActive(false);
        characterDropdowCard.transform.GetChild(9).gameObject.SetActive(false);
        // Type n shows child n+2, which is the same mapping isCharacterSetToExplore reads from.
        switch (auxCurrentLocation.GetComponent<Location>().GetTypeOfLocation())
        {
            case 0:
                characterDropdowCard.transform.GetChild(2).gameObject.SetActive(true);
                break;
            case 1:
                characterDropdowCard.transform.GetChild(3).gameObject.SetActive(true);
                break;
            case 2:
                characterDropdowCard.transform.GetChild(4).gameObject.SetActive(true);
                break;
            case 3:
                characterDropdowCard.transform.GetChild(5).gameObject.SetActive(true);
                break;
            case 4:
                characterDropdowCard.transform.GetChild(6).gameObject.SetActive(true);
                break;
            case 5:
                characterDropdowCard.transform.GetChild(7).gameObject.SetActive(true);
                break;
            case 6:
                characterDropdowCard.transform.GetChild(8).gameObject.SetActive(true);
                break;
            case 7:
                characterDropdowCard.transform.GetChild(9).gameObject.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Puts the character's portrait into the first hidden slot under child 5 of the given zone
    /// panel and shows that slot. Because of the break, each call fills at most one slot, and if
    /// every slot is already active nothing changes.
    /// </summary>
    void SetLocationCharacterCardAccording(int indexOfCharacterCard, int ZoneExploring)
    {
        for (int a = 0; a < LocationPanel.transform.GetChild(4).GetChild(5).childCount; a++)
        {
            if (LocationPanel.transform.GetChild(ZoneExploring).GetChild(5).GetChild(a).gameObject.activeSelf == false)
            {
                // The sprite comes from child 1/child 0 of the listing card. The slot's image sits
                // two levels down, at child 0/child 0.
                LocationPanel.transform.GetChild(ZoneExploring).GetChild(5).GetChild(a).GetChild(0).GetChild(0).GetComponent<Image>().sprite =
                    characterGroupListingList[indexOfCharacterCard].transform.GetChild(1).GetChild(0).GetComponent<Image>().sprite;

                LocationPanel.transform.GetChild(ZoneExploring).GetChild(5).GetChild(a).gameObject.SetActive(true);


                break;
            }
        }
    }

    /// <summary>
    /// Any change simply rebuilds the whole location panel. The new dropdown value is not read
    /// here.
    /// </summary>
    public void ChangeValueOfLocationDropDown()
    {
        RefreshLocationPanel();
    }

    public int GetCurrentSelectedCardCharacterIndex()
    {
        return currentSelectedCharacterIndex;
    }

    public void SetCurrentSelectedCardCharacterIndex(int value)
    {
        currentSelectedCharacterIndex = value;
    }
    /// <summary>
    /// Has two modes. With no management panel open, a click selects the card and opens its stats.
    /// With any of those panels open, the click assigns the character to a job instead. The
    /// assignment checks below are separate ifs, not else-ifs, so if several panels are active,
    /// each matching one runs and the last one sets currentJob.
    /// </summary>
    public void OnClick_CharacterCard(int indexPosition)
    {
        // This flag and the closing of the attack dialog happen in both modes, before the mode is
        // chosen.
        hasSelectedACharacter = true;
        AttackDialogPanelChoice.SetActive(false);
        // The four panels checked here are what switch the click from selecting to assigning.
        if (EncampmentManagerPanel.activeSelf == false && LocationPanel.activeSelf == false && SplitJoinGroupPanel.activeSelf == false
            && EncampmentExtensionManager.activeSelf == false
            )
        {
            // Find what groupCharacter the player pressed
            currentSelectedCharacterIndex = indexPosition;

            // Show what groupCharacter the player pressed
            HideAllCharactersCardSelections();
            // The highlight on child 6 is cleared on every card first, so only one card ever shows
            // as selected.
            characterStatsPanel.SetActive(true);
            characterGroupListingList[indexPosition].transform.GetChild(6).gameObject.SetActive(true);
            RefreshCharacterStats();
            if (EventPanel.activeSelf == true)
            {
                // During events 200 and 201, selecting a character unlocks child 5 of the event
                // panel. It becomes clickable and is recoloured to a dark grey with white text.
                // Color(r,g,b) leaves alpha at 1.
                if (currentEventNumber == 200 || currentEventNumber == 201)
                {
                    EventPanel.transform.GetChild(5).GetComponent<Image>().raycastTarget = true;
                    EventPanel.transform.GetChild(5).GetComponent<Image>().color = new Color(
                        0.15686274509f,
                        0.15686274509f,
                        0.15686274509f);
                    EventPanel.transform.GetChild(5).GetChild(2).GetComponent<Text>().color = new Color(
                     1f,
                        1f,
                        1f);
                }
            }
            // If tutorial step Tut8 is showing, selecting a card counts as doing that step and
            // moves the tutorial on.
            if (Tut8.activeSelf == true)
            {
                PressContinueTutorial(7);
            }
        }
        else
        {
            // The build assignment needs both the encampment manager and its assign-workers view
            // to be open. It records which building the character works on, taken from
            // currentEncampmentBuildingOpen.
            if (EncampmentManagerPanel.activeSelf == true && EncampmentAssignWorkersBuild.activeSelf == true)
            {
                soundClickSelect.Play();

                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition]
                   .currentJob = CharacterStats.Job.building;
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition]
                    .currentBuildingWorking = currentEncampmentBuildingOpen;
                RefreshEncampmentAssignToBuildPanel();
                RefreshEncampmentManager(true);
                ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);

            }

            // A value of -1 in selectedLocationDropZone means no zone was picked, so nothing is
            // assigned.
            if (LocationPanel.activeSelf == true && selectedLocationDropZone != -1)
            {
                soundClickSelect.Play();
                // The zone, location type and location index are each written twice: once as the
                // current values and once into the Last* fields. The location index comes from
                // mapGenerator.ReturnLocationIndex(), not from auxCurrentLocation.
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition]
                   .SetCurrentLocationZoneExploring(selectedLocationDropZone);
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition]
                   .SetTypeOfLocationExploring(mapGenerator.GetListOfLocations()[mapGenerator.ReturnLocationIndex()].GetComponent<Location>().GetTypeOfLocation());
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition]
                   .SetIndexOfCurrentLocation(mapGenerator.ReturnLocationIndex());
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition]
                   .LastLocationZoneExploring = selectedLocationDropZone;
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition]
                   .LastTypeOfLocationExploring = mapGenerator.GetListOfLocations()[mapGenerator.ReturnLocationIndex()].GetComponent<Location>().GetTypeOfLocation(); 
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition]
                   .LastIndexOfCurrentLocation = mapGenerator.ReturnLocationIndex();
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition]
                   .currentJob = CharacterStats.Job.exploring;

                // The location panel is refreshed before the group info, so the zone slots show
                // the new explorer.
                RefreshLocationPanel();
                ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
            }
            // The watch tower is building 1 and takes up to 3 watchers. When it is full the click
            // does nothing and no message is shown.
            if (EncampmentWatchTowerPanel.activeSelf == true && currentEncampmentBuildingOpen == 1
                && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfWatcherTower() < 3
                )
            {
                soundClickSelect.Play();
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition]
                   .currentJob = CharacterStats.Job.watching;

                RefreshWatchTowerPanel();
                RefreshEncampmentManager(true);
                ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
            }
            // The wood houses are building 8 and accept a new resting character while fewer than
            // 21 are recovering. When full, the click is silently ignored.
            if(EncampmentWoodHousesRecoverPanel.activeSelf == true && currentEncampmentBuildingOpen == 8
                && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfSurvivorsRecovering() < 21
                )
            {
                soundClickSelect.Play();
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition]
                   .currentJob = CharacterStats.Job.resting;
                RefreshWoodHousesRecoverPanel();
                RefreshEncampmentManager(true);
                ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
            }
            // The armoury is building 12 and only takes workers while an item is being crafted.
            // Each item category below has its own check. If an item fits more than one category,
            // each fitting branch runs, and each can show its own message.
            if(EncampmentArmouryPanel.activeSelf == true && auxCurrentLocation.GetComponent<Location>().GetItemBeingCrafted() != null
                && currentEncampmentBuildingOpen == 12)
            {
                if(EncampmentArmouryPanel.activeSelf == true)
                {
                    if(auxCurrentLocation.GetComponent<Location>().GetItemBeingCrafted().GetTypeOfItem()
                        == Item.TypeOfItem.isAmmo)
                    {
                        // Ammo assigns only when the item ID is 100. Other ammo IDs fall through
                        // with no assignment and no message.
                        if(auxCurrentLocation.GetComponent<Location>().GetItemBeingCrafted().GetItemID()
                            == 100)
                        {
                            // The slot check is "at most 5" on GetNumberOfCraftingWorkersReal. At
                            // 5 one more worker is still accepted, and at 6
                            // SetMessageNoMoreSlotsAvailable is shown.
                            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfCraftingWorkersReal() <= 5)
                            {
                                // For ammo the character also needs perk 10. Otherwise
                                // SetMessageCharacterRequiresMunitionsExpertSkillToCraft is shown
                                // and the job stays unchanged.
                                if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition]
                                    .GetPerkList().Contains(10) == true)
                                {
                                    soundClickSelect.Play();
                                    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition]
                                      .currentJob = CharacterStats.Job.crafting;
                                    RefreshArmouryPanel();
                                    ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                                }
                                else
                                {
                                    SetMessageCharacterRequiresMunitionsExpertSkillToCraft();
                                }
                            }
                            else
                            {
                                SetMessageNoMoreSlotsAvailable();
                            }
                            
                        }
                    }
                }
                if (EncampmentArmouryPanel.activeSelf == true)
                {
                    // Firearms and support weapons share one rule: the same slot limit plus perk
                    // 16.
                    if (auxCurrentLocation.GetComponent<Location>().GetItemBeingCrafted().IsFirearm() == true
                        || auxCurrentLocation.GetComponent<Location>().GetItemBeingCrafted().GetIsSupportWeapon() == true)
                    {
                        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfCraftingWorkersReal() <= 5)
                        {
                            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition]
                                .GetPerkList().Contains(16) == true)
                            {
                                soundClickSelect.Play();
                                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition]
                                   .currentJob = CharacterStats.Job.crafting;
                                RefreshArmouryPanel();
                                ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                            }
                            else
                            {
                                SetMessageCharacterRequiresGunExpertSkillToCraft();
                            }
                        }
                        else
                        {
                            SetMessageNoMoreSlotsAvailable();
                        }
                            
                    }
                }
                if (EncampmentArmouryPanel.activeSelf == true)
                {
                    // Melee items and armour, below, need no perk. Only the slot limit applies.
                    if (auxCurrentLocation.GetComponent<Location>().GetItemBeingCrafted().IsMelee() == true)
                    {
                        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfCraftingWorkersReal() <= 5)
                        {
                            soundClickSelect.Play();
                            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition]
                               .currentJob = CharacterStats.Job.crafting;
                            RefreshArmouryPanel();
                            ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                        }
                        else
                        {
                            SetMessageNoMoreSlotsAvailable();
                        }
                    }
                }
                if (EncampmentArmouryPanel.activeSelf == true)
                {
                    if (auxCurrentLocation.GetComponent<Location>().GetItemBeingCrafted().GetTypeOfItem()
                        ==Item.TypeOfItem.isArmor)
                    {
                        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfCraftingWorkersReal() <= 5)
                        {
                            soundClickSelect.Play();
                            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition]
                               .currentJob = CharacterStats.Job.crafting;
                            RefreshArmouryPanel();
                            ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                        }
                        else
                        {
                            SetMessageNoMoreSlotsAvailable();
                        }
                    }
                }
            
            }
            // Lab crafting is building 13 and needs a medical item in progress. It still checks
            // EncampmentArmouryPanel, so that panel object has to be the active one here too. It
            // uses a separate counter, GetNumberOfMedCraftingWorkersReal, with the same at-most-5
            // rule.
            if (EncampmentArmouryPanel.activeSelf == true && auxCurrentLocation.GetComponent<Location>().GetMedBeingCrafted() != null
                && currentEncampmentBuildingOpen == 13)
            {
                if (EncampmentArmouryPanel.activeSelf == true)
                {
                    if( auxCurrentLocation.GetComponent<Location>().GetMedBeingCrafted().GetTypeOfItem()
                    == Item.TypeOfItem.isMedicalConsumable)
                    {
                        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfMedCraftingWorkersReal() <= 5)
                        {
                            // Item 6011 requires perk 18. Every other medical consumable requires
                            // perk 17. On success the job is set to producing and the lab panel is
                            // refreshed, not the armoury panel.
                            if (auxCurrentLocation.GetComponent<Location>().GetMedBeingCrafted().GetItemID()
                            == 6011)
                            {
                                if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition]
                                    .GetPerkList().Contains(18) == true)
                                {
                                    soundClickSelect.Play();
                                    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition]
                                       .currentJob = CharacterStats.Job.producing;
                                    RefreshLabPanel();
                                    ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                                }
                                else
                                {
                                    SetMessageCharacterRequiresVirulogistToCraft();
                                }
                            }
                            else
                            {
                                if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition]
                                    .GetPerkList().Contains(17) == true)
                                {
                                    soundClickSelect.Play();
                                    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition]
                                       .currentJob = CharacterStats.Job.producing;
                                    RefreshLabPanel();
                                    ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                                }
                                else
                                {
                                    SetMessageCharacterRequiresChemistExpertSkillToCraft();
                                }
                            }
                            
                            
                        }
                        else
                        {
                            SetMessageNoMoreSlotsAvailable();
                        }
                        
                    }
                }
            }
        }
    }

    /// <summary>
    /// Flips the character's isEnableToAttack flag and mirrors it on child 18 of the card. When
    /// attacking is disabled, the marker is shown with targetMouseSprites[1]. When it is enabled
    /// again, the marker is hidden and reset to targetMouseSprites[0].
    /// </summary>
    public void SetDisableAttackThisCharCard(int indexPosition)
    {
        if(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition].isEnableToAttack == true)
        {
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition].isEnableToAttack = false;
            characterGroupListingList[indexPosition].transform.GetChild(18).gameObject.SetActive(true);
            characterGroupListingList[indexPosition].transform.GetChild(18).GetComponent<Image>().sprite
                = targetMouseSprites[1];
        }
        else
        {
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexPosition].isEnableToAttack = true;
            characterGroupListingList[indexPosition].transform.GetChild(18).gameObject.SetActive(false);
            characterGroupListingList[indexPosition].transform.GetChild(18).GetComponent<Image>().sprite
                = targetMouseSprites[0];
        }
    }
    /// <summary>
    /// Clears the child 6 selection highlight on every entry in characterGroupListingList,
    /// including cards that may not belong to a character right now.
    /// </summary>
    void HideAllCharactersCardSelections()
    {
        int totalCharacters = characterGroupListingList.Length;



        for (int a = 0; a < totalCharacters; a++)
        {
            characterGroupListingList[a].transform.GetChild(6).gameObject.SetActive(false);

        }
    }
    /// <summary>
    /// Resetting mouseOverCardChar and timerMouseOnCards stops the card hover tooltip from coming
    /// back straight after closing. All other tooltips are hidden too, so none stays over the
    /// closed stats panel.
    /// </summary>
    public void OnClick_CloseCharacterCard()
    {
        mouseOverCardChar = false;
        timerMouseOnCards = 0;
        TooltipCharCards.SetActive(false);
        soundClickSelect.Play();
        HideAllCharactersCardSelections();
        characterStatsPanel.SetActive(false);
        TooltipItemSlot.SetActive(false);
        TooltipOneLine.SetActive(false);
        TooltipPerk.SetActive(false);
    }

    /// <summary>
    /// The body condition is drawn on the stats panel's figure (children 27 to 32: infected parts
    /// red, missing limbs pale, prosthetics grey), so it is shown by opening that panel for the
    /// selected character. The code gives no other view of it.
    /// </summary>
    public void ShowBodyConditionOfCharacter()
    {
        // The stats refresh draws whichever character currentSelectedCharacterIndex points to, so
        // that index must already be set.
        characterStatsPanel.SetActive(true);
        RefreshCharacterStats();
    }

    /// <summary>
    /// Child 52 of the stats panel is the infection cheat panel. Its buttons are refreshed as it
    /// opens, so parts that are already infected cannot be picked.
    /// </summary>
    public void OpenInjectZVirusPanel()
    {
        characterStatsPanel.transform.GetChild(52).gameObject.SetActive(true);
        RefreshZVirusInfectPanel();
    }

    /// <summary>
    /// Buttons 2 to 7 of child 52 stand for head, torso, left arm, right arm, left leg and right
    /// leg, in that order. An infected part hides its button and a healthy part shows it. For
    /// example, a character infected only in the torso gets every button except child 3.
    /// </summary>
    void RefreshZVirusInfectPanel()
    {
        //Head
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex]
            .InfectedInTheHead == true)
        {
            characterStatsPanel.transform.GetChild(52).GetChild(2).gameObject.SetActive(false);
        }
        else
        {
            characterStatsPanel.transform.GetChild(52).GetChild(2).gameObject.SetActive(true);
        }
        // Torso
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex]
            .InfectedInTheTorso == true)
        {
            characterStatsPanel.transform.GetChild(52).GetChild(3).gameObject.SetActive(false);
        }
        else
        {
            characterStatsPanel.transform.GetChild(52).GetChild(3).gameObject.SetActive(true);
        }

        //LeftArm
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex]
            .InfectedInTheLeftArm == true)
        {
            characterStatsPanel.transform.GetChild(52).GetChild(4).gameObject.SetActive(false);
        }
        else
        {
            characterStatsPanel.transform.GetChild(52).GetChild(4).gameObject.SetActive(true);
        }
        //RightArm
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex]
            .InfectedInTheRightArm == true)
        {
            characterStatsPanel.transform.GetChild(52).GetChild(5).gameObject.SetActive(false);
        }
        else
        {
            characterStatsPanel.transform.GetChild(52).GetChild(5).gameObject.SetActive(true);
        }

        //LeftLeg
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex]
            .InfectedInTheLeftLeg == true)
        {
            characterStatsPanel.transform.GetChild(52).GetChild(6).gameObject.SetActive(false);
        }
        else
        {
            characterStatsPanel.transform.GetChild(52).GetChild(6).gameObject.SetActive(true);
        }
        //RightLeg
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[currentSelectedCharacterIndex]
            .InfectedInTheRightLeg == true)
        {
            characterStatsPanel.transform.GetChild(52).GetChild(7).gameObject.SetActive(false);
        }
        else
        {
            characterStatsPanel.transform.GetChild(52).GetChild(7).gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Only hides the cheats panel. No cheat state is reset.
    /// </summary>
    public void CloseCheatsPanel()
    {
        CheatsPanel.SetActive(false);
    }

    public void PressCheats()
    {
        CheatsPanel.SetActive(true);
    }
    public void CloseInjectZVirusPanel()
    {
        characterStatsPanel.transform.GetChild(52).gameObject.SetActive(false);
    }

    /// <summary>
    /// Infects one body part of the selected character through CharacterGroup.InfectCharacter. The
    /// bodyPart value is passed on without being checked. The panel closes and both views refresh
    /// even when the infection is skipped.
    /// </summary>
    public void PressInfectBodyPart(int bodyPart)
    {
        // This only checks the upper bound, which guards against an index left over after the
        // group got smaller.
        if(currentSelectedCharacterIndex < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count)
        {
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().InfectCharacter(currentSelectedCharacterIndex, bodyPart);
        }
        characterStatsPanel.transform.GetChild(52).gameObject.SetActive(false);

        // The stats panel is refreshed before the group info, so both show the new infection at
        // once.
        RefreshCharacterStats();
        ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
    }
}

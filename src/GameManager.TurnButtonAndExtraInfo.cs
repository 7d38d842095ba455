/*
 * Drives the next-turn button and the tabbed extra-information panel of the game manager.
 * RefreshTurnCounter writes the localized turn and day labels. While the player has no encampment
 * and forcePlayerSetEncampment is set, it counts down to turn 11 and then asks the map generator
 * to place the camp. PressExtraInfoButton is the entry point for the four tabs: it marks one tab
 * header and calls the matching refresh method, and each refresh activates only its own holder.
 * The groups-and-locations refresh reuses rows built on earlier calls, tracked by
 * currentGroupsCreated and currentLocationsInfoCreated, and instantiates prefabs only when more
 * rows are needed. The survival book keeps the last opened rule in currentRuleOpen so that
 * reopening the tab shows it again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public partial class GameManager : MonoBehaviour
{
    //// Functions ////

    public void TakeOffNextTurnButton()
    {
        // Children 0 and 1 are hidden along with the root. PutOnNextTurnButton re-enables only the
        // root, so these two children stay off until other code turns them on.
        Button_NextTurn.SetActive(false);
        Button_NextTurn.transform.GetChild(0).gameObject.SetActive(false);
        Button_NextTurn.transform.GetChild(1).gameObject.SetActive(false);
    }
    public void PutOnNextTurnButton()
    {
        // Showing the button also sets canPassTurnByAutoTurn again, so the two always change
        // together here.
        Button_NextTurn.SetActive(true);
        canPassTurnByAutoTurn = true;

    }

    public void EnableNextTurnProtector()
    {
        // Child 5 is turned on while children 2 and 4 are turned off. DisableNextTurnProtector is
        // the exact inverse, so both methods must be updated together if the button's child order
        // changes.
        Button_NextTurn.transform.GetChild(5).gameObject.SetActive(true);
        Button_NextTurn.transform.GetChild(2).gameObject.SetActive(false);
        Button_NextTurn.transform.GetChild(4).gameObject.SetActive(false);
    }

    public void DisableNextTurnProtector()
    {
        Button_NextTurn.transform.GetChild(5).gameObject.SetActive(false);
        Button_NextTurn.transform.GetChild(2).gameObject.SetActive(true);
        Button_NextTurn.transform.GetChild(4).gameObject.SetActive(true);
    }

    public void RefreshTurnCounter(int numberOfTurns)
    {
        // Integer division by 48 truncates. For example, 100 turns gives day 2 and 47 turns gives
        // day 0.
        int numberOfDayPassed = numberOfTurns / 48;
        // Each of the three language branches writes both the turn label (button child 3) and the
        // day label. A language that matches none of them leaves both labels unchanged.
        if (language == Language.Chinese)
        {
            Button_NextTurn.transform.GetChild(3).GetComponent<Text>().text = "回合：" + numberOfTurns;
            DayCounter.transform.GetChild(0).GetComponent<Text>().text = "Day " + numberOfDayPassed ;
        }
        if (language == Language.Spanish)
        {
            Button_NextTurn.transform.GetChild(3).GetComponent<Text>().text = "Turno: " + numberOfTurns;
            DayCounter.transform.GetChild(0).GetComponent<Text>().text = "Día " + numberOfDayPassed;
        }
        if (language == Language.Portuguese)
        {
            Button_NextTurn.transform.GetChild(3).GetComponent<Text>().text = "Turno: " + numberOfTurns;
            DayCounter.transform.GetChild(0).GetComponent<Text>().text = "Dia " + numberOfDayPassed;
        }

        // The countdown runs only while no encampment exists and forcePlayerSetEncampment is true.
        // Otherwise this part does nothing.
        if (mapGenerator.HasPlayerBuiltAnEncampment() == false)
        {
            if (forcePlayerSetEncampment == true)
            {
                // This reads mapGenerator.GetTurnNumber(), not the numberOfTurns argument. At turn
                // 8 the label shows 3 turns. From turn 11 onward, every call to this method calls
                // SetPlayerCampByForce until HasPlayerBuiltAnEncampment returns true.
                if (mapGenerator.GetTurnNumber() < 11)
                {
                    if (GetLanguage() == Language.Chinese)
                    {
                        TurnsUntilAutoBuildCamp.GetComponent<Text>().text = "距离建立营地：" + (11-mapGenerator.GetTurnNumber()) + "回合";
                    }
                    if (GetLanguage() == Language.Spanish)
                    {
                        TurnsUntilAutoBuildCamp.GetComponent<Text>().text = "El campamento se construirá en: " + (11 - mapGenerator.GetTurnNumber()) + " Turnos";
                    }
                    if (GetLanguage() == Language.Portuguese)
                    {
                        TurnsUntilAutoBuildCamp.GetComponent<Text>().text = "O acampamento será construído em: " + (11 - mapGenerator.GetTurnNumber()) + " Turnos";
                    }
                }
                else
                {
                    // Set Status Location Encampment First
                    mapGenerator.SetPlayerCampByForce();
                }
            }
            
        }
    }

    public void PressExtraInfoButton(int infoToShow)
    {
        // The click sound, panel activation and stopping of the quests button's colour flash
        // happen for every tab value, not only the objectives tab.
        soundClickSelect.Play();
        ExtraInformationPanel.SetActive(true);
        ButtonQuests.transform.GetChild(1).GetComponent<ColorFlash>().StopFlashingColor();
        // Show Objective Description
        if (infoToShow == 0)
        {
            // Children 4 to 7 of the panel are the four tab headers, and child 1 of each is turned
            // on only for the selected tab. A value outside 0 to 3 opens the panel but changes no
            // header and refreshes no holder.
            ExtraInformationPanel.transform.GetChild(4).GetChild(1).gameObject.SetActive(true);
            ExtraInformationPanel.transform.GetChild(5).GetChild(1).gameObject.SetActive(false);
            ExtraInformationPanel.transform.GetChild(6).GetChild(1).gameObject.SetActive(false);
            ExtraInformationPanel.transform.GetChild(7).GetChild(1).gameObject.SetActive(false);

            RefreshObjectivesHolder();
            // A value of -1 is treated as no main quest selected. Otherwise the stored quest is
            // selected again so its details come back when the tab reopens.
            if (mainQuestSelected != -1)
            {
                SelectedQuest(mainQuestSelected);
            }
        }
        // Show Group Location Description
        if (infoToShow == 1)
        {
            ExtraInformationPanel.transform.GetChild(4).GetChild(1).gameObject.SetActive(false);
            ExtraInformationPanel.transform.GetChild(5).GetChild(1).gameObject.SetActive(true);
            ExtraInformationPanel.transform.GetChild(6).GetChild(1).gameObject.SetActive(false);
            ExtraInformationPanel.transform.GetChild(7).GetChild(1).gameObject.SetActive(false);

            // This refresh also switches the holders, so only the groups-and-locations content
            // stays visible.
            RefreshGroupsLocationsHolder();
        }
        // Show Survival Book Description
        if (infoToShow == 2)
        {
            ExtraInformationPanel.transform.GetChild(4).GetChild(1).gameObject.SetActive(false);
            ExtraInformationPanel.transform.GetChild(5).GetChild(1).gameObject.SetActive(false);
            ExtraInformationPanel.transform.GetChild(6).GetChild(1).gameObject.SetActive(true);
            ExtraInformationPanel.transform.GetChild(7).GetChild(1).gameObject.SetActive(false);
            // The survival book refresh restores the previously opened rule, if there is one.
            RefreshSurvivalBook();
        }

        // Show Game Session Information
        if (infoToShow == 3)
        {
            ExtraInformationPanel.transform.GetChild(4).GetChild(1).gameObject.SetActive(false);
            ExtraInformationPanel.transform.GetChild(5).GetChild(1).gameObject.SetActive(false);
            ExtraInformationPanel.transform.GetChild(6).GetChild(1).gameObject.SetActive(false);
            ExtraInformationPanel.transform.GetChild(7).GetChild(1).gameObject.SetActive(true);

            // The session refresh is defined elsewhere in the class and is called only for tab
            // value 3.
            RefreshSessionInfo();
        }
    }

    private void RefreshObjectivesHolder()
    {
        // Exactly one of the four holders is left active. Child 2 of the objective holder is
        // hidden on every refresh.
        ExtraInfoObjectiveHolder.SetActive(true);
        ExtraInfoGroupsLocationHolder.SetActive(false);
        ExtraInfoSurvivalBookHolder.SetActive(false);
        ExtraInfoSessionInfoHolder.SetActive(false);
        ExtraInfoObjectiveHolder.transform.GetChild(2).gameObject.SetActive(false);
        // Set Trophies
        if (GetQuests()[5] == 0)
        {
            // The long path reaches the first of two quest rows under the list content. Its child
            // 2 shows whenever element 5 of GetQuests() is non-zero.
            ExtraInfoObjectiveHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetChild(0).GetChild(2).gameObject.SetActive(false);
        }
        else
        {
            ExtraInfoObjectiveHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetChild(0).GetChild(2).gameObject.SetActive(true);
        }

        // The second row's child 2 shows only when element 6 equals exactly 6. Any other value,
        // lower or higher, hides it.
        if (GetQuests()[6] == 6)
        {
            ExtraInfoObjectiveHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetChild(1).GetChild(2).gameObject.SetActive(true);
        }
        else
        {
            ExtraInfoObjectiveHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetChild(1).GetChild(2).gameObject.SetActive(false);
        }
        // Row titles come from GetQuestNameBy(0) and GetQuestNameBy(1). These return an empty
        // string for a language with no matching branch.
        ExtraInfoObjectiveHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetChild(0).GetChild(1).GetComponent<Text>().text = GetQuestNameBy(0);
        ExtraInfoObjectiveHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetChild(1).GetChild(1).GetComponent<Text>().text = GetQuestNameBy(1);

        return;
    }

    private void RefreshGroupsLocationsHolder()
    {
        // stringExplored stays empty for any other language, so the explored label then shows only
        // the number and the percent sign.
        string stringExplored = "";

        if (language == Language.Chinese)
        {
            stringExplored = "已探索：";
        }
        if (language == Language.Spanish)
        {
            stringExplored = "Explorado: ";
        }
        if (language == Language.Portuguese)
        {
            stringExplored = "Explorado: ";
        }

        // Only the groups-and-locations holder stays active. The other three are hidden before any
        // rows are filled.
        ExtraInfoObjectiveHolder.SetActive(false);
        ExtraInfoGroupsLocationHolder.SetActive(true);
        ExtraInfoSurvivalBookHolder.SetActive(false);
        ExtraInfoSessionInfoHolder.SetActive(false);
        // Reset All items to not active
        for (int i = 0; i < ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).transform.childCount; i++)
        {
            // Every pooled group row is hidden first. Rows beyond the number of currently
            // qualifying groups are never touched again below, so they stay hidden.
            ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(i).gameObject.SetActive(false);
        }

        // d counts qualifying groups and is the row index, while i indexes listOfCharacterGroups.
        // If groups 0 and 2 qualify but group 1 does not, group 2 fills row 1.
        int d = 0;

        for (int i = 0; i < mapGenerator.listOfCharacterGroups.Count; i++)
        {
            // Only groups that are active and enabled and whose SupportFaction is npcSurvivor get
            // a row.
            if (mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().isActiveAndEnabled && mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.npcSurvivor)
            {
                // When d reaches currentGroupsCreated, no pooled row exists yet, so a prefab is
                // instantiated. GetChild(d) then finds it only while the container's child count
                // equals the counter.
                if (d >= currentGroupsCreated)
                {
                    // Create 1 more sample item
                    GameObject createItem0 = Instantiate(GroupInformationPrefab, new Vector3(0f, 0f, 0f), Quaternion.identity);
                    // SetParent keeps the world transform by default, which can change local
                    // scale. Scale is therefore reset to 1 afterwards.
                    createItem0.transform.SetParent(ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).transform);
                    createItem0.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);

                    // numberOfZombies is used as the index into both gangFlagSprites and
                    // survivorGroupNames, so it must be in range for both arrays.
                    ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(d).GetChild(0).GetComponent<Image>().sprite = gangFlagSprites[mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().numberOfZombies];
                    ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(d).GetChild(1).GetComponent<Text>().text = survivorGroupNames[mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().numberOfZombies];
                    // The reputation marker's x position is reputation minus 50. Reputation 70
                    // gives x = 20, and reputation 0 gives x = -50.
                    int targetX = mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentReputation - 50;

                    ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(d).GetChild(5).GetComponent<RectTransform>().anchoredPosition = new Vector2(targetX, -12.5f);
                    // The row's NPCGroupsInfo receives i, the index into listOfCharacterGroups,
                    // not the row index d.
                    ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(d).GetChild(7).GetComponent<NPCGroupsInfo>().indexOfGroup = i ;
                    
                    // The stance bands are 0–39 (stance 0, dark red), 40–79 (stance 1, grey) and
                    // 80 or more (stance 2, teal). A negative reputation matches no band.
                    // currentStance ends up holding the stance of the last group processed.
                    if (mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentReputation >= 0 && mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentReputation < 40)
                    {
                        ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(d).GetChild(6).GetComponent<Text>().text =GetNPCSurvivorStance(0);
                        ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(d).GetChild(6).GetComponent<Text>().color = new Color(0.5f, 0, 0);
                        currentStance = 0;
                    }
                    if (mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentReputation >= 40 && mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentReputation < 80)
                    {
                        ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(d).GetChild(6).GetComponent<Text>().text = GetNPCSurvivorStance(1);
                        ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(d).GetChild(6).GetComponent<Text>().color = new Color(0.5f, 0.5f, 0.5f);
                        currentStance = 1;
                    }
                    if (mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentReputation >= 80)
                    {
                        ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(d).GetChild(6).GetComponent<Text>().text = GetNPCSurvivorStance(2);
                        ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(d).GetChild(6).GetComponent<Text>().color = new Color(0, 0.5f, 0.5f);
                        currentStance = 2;
                    }

                    // See if it is visible for user
                    if (mapGenerator.GetGrid()[mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentHomePoint].GetComponent<WalkableNodeCell>().fogHex.activeSelf == false)
                    {
                        // The row is shown only when the fog hex at the group's currentHomePoint
                        // is inactive. Otherwise the row is filled but hidden.
                        ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(d).gameObject.SetActive(true);
                    }
                    else
                    {
                        ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(d).gameObject.SetActive(false);
                    }
                    // The counter grows only when a row is instantiated, so it always matches the
                    // number of rows created so far.
                    currentGroupsCreated++;
                }

                else
                {
                    // See if it is visible for user
                    if (mapGenerator.GetGrid()[mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentHomePoint].GetComponent<WalkableNodeCell>().fogHex.activeSelf == false)
                    {
                        // A reused row gets the same data as a new one. Visibility is set first
                        // here, but every write targets the same row, so the order has no effect.
                        ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(d).gameObject.SetActive(true);
                    }
                    else
                    {
                        ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(d).gameObject.SetActive(false);
                    }
                    // Flag and name are rewritten on every refresh, so a group whose
                    // numberOfZombies changed shows its new entry.
                    ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(d).GetChild(0).GetComponent<Image>().sprite = gangFlagSprites[mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().numberOfZombies];
                    ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(d).GetChild(1).GetComponent<Text>().text = survivorGroupNames[mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().numberOfZombies];
                    int targetX = mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentReputation - 50;

                    ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(d).GetChild(5).GetComponent<RectTransform>().anchoredPosition = new Vector2(targetX, -12.5f);
                    // Sent Index to NPC Groups Info so it knows which button is pressed
                    ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(d).GetChild(7).GetComponent<NPCGroupsInfo>().indexOfGroup = i;

                    // The bands match those in the branch for new rows, and currentStance is
                    // overwritten the same way.
                    if (mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentReputation >= 0 && mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentReputation < 40)
                    {
                        ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(d).GetChild(6).GetComponent<Text>().text = GetNPCSurvivorStance(0);
                        ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(d).GetChild(6).GetComponent<Text>().color = new Color(0.5f, 0, 0);
                        currentStance = 0;
                    }
                    if (mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentReputation >= 40 && mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentReputation < 80)
                    {
                        ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(d).GetChild(6).GetComponent<Text>().text = GetNPCSurvivorStance(1);
                        ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(d).GetChild(6).GetComponent<Text>().color = new Color(0.5f, 0.5f, 0.5f);
                        currentStance = 1;
                    }
                    if (mapGenerator.listOfCharacterGroups[i].GetComponent<CharacterGroup>().currentReputation >= 80)
                    {
                        ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(d).GetChild(6).GetComponent<Text>().text = GetNPCSurvivorStance(2);
                        ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(d).GetChild(6).GetComponent<Text>().color = new Color(0, 0.5f, 0.5f);
                        currentStance = 2;
                    }
                }
                // d advances only for qualifying groups, so rows stay packed without gaps.
                d++;
            }
        }

        // Reset All items to not active
        for (int i = 0; i < ExtraInfoGroupsLocationHolder.transform.GetChild(2).GetChild(0).GetChild(0).transform.childCount; i++)
        {
            // Every pooled location row is hidden before the sorted list is built and written.
            ExtraInfoGroupsLocationHolder.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(i).gameObject.SetActive(false);
        }

        // The first location of type 5 is placed at the front, followed by every location that is
        // neither type 5 nor type 9, in their original order. For the types [3, 5, 9, 5, 2], this
        // gives the entries for 5, 3 and 2.
        List<GameObject> sortedLocationList = new List<GameObject>();

        for (int i = 0; i < mapGenerator.GetListOfLocations().Count; i++)
        {
            if (mapGenerator.GetListOfLocations()[i].GetComponent<Location>().GetTypeOfLocation() == 5)
            {
                sortedLocationList.Add(mapGenerator.GetListOfLocations()[i]);
                // The break keeps only the first type-5 location. Any later type-5 locations are
                // left out by both loops.
                break;
            }
        }
        for (int i = 0; i < mapGenerator.GetListOfLocations().Count; i++)
        {
            // Type 9 is excluded here, and type 5 is excluded to avoid adding it a second time.
            if (mapGenerator.GetListOfLocations()[i].GetComponent<Location>().GetTypeOfLocation() != 5 && mapGenerator.GetListOfLocations()[i].GetComponent<Location>().GetTypeOfLocation() != 9)
            {
                sortedLocationList.Add(mapGenerator.GetListOfLocations()[i]);
            }
        }

        for (int i = 0; i < sortedLocationList.Count; i++)
        {
            // The same pooling scheme uses currentLocationsInfoCreated. Because no entries are
            // skipped here, i is both the list index and the row index.
            if (i >= currentLocationsInfoCreated)
            {
                // Create 1 more sample item
                GameObject createItem0 = Instantiate(LocationInformationPrefab, new Vector3(0f, 0f, 0f), Quaternion.identity);
                createItem0.transform.SetParent(ExtraInfoGroupsLocationHolder.transform.GetChild(2).GetChild(0).GetChild(0).transform);
                createItem0.GetComponent<RectTransform>().localScale = new Vector3(1f, 1f, 1f);

                // Icon and name are copied from the location's world-space informationUI: child
                // 4's SpriteRenderer sprite and child 5's TextMeshPro text.
                ExtraInfoGroupsLocationHolder.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(i).GetChild(0).GetComponent<Image>().sprite = sortedLocationList[i].GetComponent<Location>().informationUI.transform.GetChild(4).GetComponent<SpriteRenderer>().sprite;
                ExtraInfoGroupsLocationHolder.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(i).GetChild(1).GetComponent<Text>().text = sortedLocationList[i].GetComponent<Location>().informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text;
                if (sortedLocationList[i].GetComponent<Location>().GetTypeOfLocation() != 5)
                {
                    // "F1" gives one decimal place, so 42.857 becomes "42.9", and the label reads
                    // stringExplored followed by "42.9%". The decimal separator follows the
                    // current culture.
                    ExtraInfoGroupsLocationHolder.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(i).GetChild(2).GetComponent<Text>().text = stringExplored + sortedLocationList[i].GetComponent<Location>().GetPercentageOfExploredLocation().ToString("F1") + "%";
                }
                else
                {
                    // The type-5 location shows an empty explored label instead of a percentage.
                    ExtraInfoGroupsLocationHolder.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(i).GetChild(2).GetComponent<Text>().text = "";
                }
                // The row's LocationInfo receives the location's locationPosition value, not the
                // row index.
                ExtraInfoGroupsLocationHolder.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(i).GetChild(3).GetComponent<LocationInfo>().indexOfLocation = sortedLocationList[i].GetComponent<Location>().locationPosition;
                // See if it is visible for user
                if (mapGenerator.GetGrid()[sortedLocationList[i].GetComponent<Location>().myPointyHexPoint].GetComponent<WalkableNodeCell>().fogHex.activeSelf == false && sortedLocationList[i].GetComponent<Location>().GetTypeOfLocation() != 9)
                {
                    ExtraInfoGroupsLocationHolder.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(i).gameObject.SetActive(true);
                }
                else
                {
                    ExtraInfoGroupsLocationHolder.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(i).gameObject.SetActive(false);
                }
                // The counter grows only with instantiation, which keeps GetChild(i) aligned with
                // new rows on later refreshes.
                currentLocationsInfoCreated++;
            }
            else
            {
                // A reused row gets the same icon, name, explored text, index and visibility as a
                // newly created one.
                ExtraInfoGroupsLocationHolder.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(i).GetChild(0).GetComponent<Image>().sprite = sortedLocationList[i].GetComponent<Location>().informationUI.transform.GetChild(4).GetComponent<SpriteRenderer>().sprite;
                ExtraInfoGroupsLocationHolder.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(i).GetChild(1).GetComponent<Text>().text = sortedLocationList[i].GetComponent<Location>().informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text;
                if (sortedLocationList[i].GetComponent<Location>().GetTypeOfLocation() != 5)
                {
                    ExtraInfoGroupsLocationHolder.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(i).GetChild(2).GetComponent<Text>().text = stringExplored + sortedLocationList[i].GetComponent<Location>().GetPercentageOfExploredLocation().ToString("F1") + "%";
                }
                else
                {
                    ExtraInfoGroupsLocationHolder.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(i).GetChild(2).GetComponent<Text>().text = "";
                }
                // The location index is rewritten on every refresh, because the sorted order can
                // change when locations are added.
                ExtraInfoGroupsLocationHolder.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(i).GetChild(3).GetComponent<LocationInfo>().indexOfLocation = sortedLocationList[i].GetComponent<Location>().locationPosition;

                // See if it is visible for user
                if (mapGenerator.GetGrid()[sortedLocationList[i].GetComponent<Location>().myPointyHexPoint].GetComponent<WalkableNodeCell>().fogHex.activeSelf == false && sortedLocationList[i].GetComponent<Location>().GetTypeOfLocation() != 9)
                {
                    // A reused row is hidden again whenever its location's hex is fogged.
                    ExtraInfoGroupsLocationHolder.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(i).gameObject.SetActive(true);
                }
                else
                {
                    ExtraInfoGroupsLocationHolder.transform.GetChild(2).GetChild(0).GetChild(0).GetChild(i).gameObject.SetActive(false);
                }
            }
        }

        return;
    }

    private string GetQuestNameBy(int questNameInt)
    {
        // Starts empty, so an argument other than 0 or 1, or a language with no branch, returns an
        // empty string.
        string theReturn = "";

        switch (questNameInt)
        {
            // Case 0 is the title used for the first quest row in RefreshObjectivesHolder.
            case 0:
                if (language == Language.Chinese)
                {
                    theReturn = "军方救援";
                }
                if (language == Language.Spanish)
                {
                    theReturn = "Rescate militar" ;
                }
                if (language == Language.Portuguese)
                {
                    theReturn = "Resgate militar" ;
                }
                break;
            // Case 1 is the title used for the second quest row.
            case 1:
                if (language == Language.Chinese)
                {
                    theReturn = "平民救援";
                }
                if (language == Language.Spanish)
                {
                    theReturn = "Rescate Civil";
                }
                if (language == Language.Portuguese)
                {
                    theReturn = "Resgate Civil" ;
                }
                break;
        }
        return theReturn;

    }

    private void RefreshSurvivalBook()
    {
        // Only the survival book holder is left active.
        ExtraInfoObjectiveHolder.SetActive(false);
        ExtraInfoGroupsLocationHolder.SetActive(false);
        ExtraInfoSurvivalBookHolder.SetActive(true);
        ExtraInfoSessionInfoHolder.SetActive(false);

        // A value of -1 means no rule has been opened yet, so the list and panels stay as they
        // were.
        if (currentRuleOpen != -1)
        {
            RefreshWithRuleNumber(currentRuleOpen);
        }
        
    }

    /// <summary>
    /// Storing ruleNumber in currentRuleOpen lets RefreshSurvivalBook reopen the same rule the next
    /// time the tab is shown.
    /// </summary>
    public void PressSurvivalBookRule(int ruleNumber)
    {
        soundClickSelect.Play();
        currentRuleOpen = ruleNumber;
        RefreshWithRuleNumber(ruleNumber);
    }

    private void RefreshWithRuleNumber(int ruleNumber)
    {
        // Every rule highlight (child 1 of each list entry) and every info panel is hidden before
        // one pair is turned on. At most one rule is therefore marked at a time.
        for (int i = 0; i < GameRulesListContent.transform.childCount; i++)
        {
            GameRulesListContent.transform.GetChild(i).GetChild(1).gameObject.SetActive(false);
        }

        for (int i = 0; i < GameRulesPanelWithInfosContent.Length; i++)
        {
            GameRulesPanelWithInfosContent[i].gameObject.SetActive(false);
        }
        // The list children and GameRulesPanelWithInfosContent must share indices. A ruleNumber
        // outside either range makes GetChild or the array access throw, after everything has
        // already been hidden.
        GameRulesListContent.transform.GetChild(ruleNumber).GetChild(1).gameObject.SetActive(true);
        GameRulesPanelWithInfosContent[ruleNumber].gameObject.SetActive(true);
    }


}

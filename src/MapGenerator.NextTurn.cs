/*
 * Resolves one full game turn as a coroutine on MapGenerator, started when the player ends their
 * moves. Groups with a destination move first, then NPCs act, then the quest countdowns advance.
 * Each player group and each of its characters is then processed for exploring loot, random
 * events, quest triggers, healing and construction, followed by every location's NPC respawn and
 * crafting timers. Afterwards the plane-crash timer, the turn counter and zombie spawning advance,
 * action points reset and the whole state is written with ES2. The flags hasEventHappen and
 * hasFoundItem, plus the field infoOnEvent, are shared across all groups in one call, so the first
 * trigger each turn gates the later random outcomes.
 */
using System.Collections;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Gamelogic;
using Gamelogic.Grids;
using System.Collections.Generic;
using TMPro;
using UnityEngine.UI;
using System;
using Debug = UnityEngine.Debug;


public partial class MapGenerator : MonoBehaviour
{

    // This is the actual method called when the player wants to apply his actions and start his turn!
    // This will make all the computations about: zombie hordes, evacuation countdowns, characters action points, buildings completed, bla bla bla.
    IEnumerator OnNextTurnClick()
    {
        // Cleared at the very start so any code polling this flag sees the player's move phase as
        // unfinished while the turn resolves.
        hasFinishPlayerMove = false;

        // A pending event or a lost game blocks the whole turn. The player only gets a reminder
        // message and the coroutine ends without changing any state.
        if (gameManager.EventPanel.activeSelf || HasLose())
        {
            // Nothing else runs in this branch, so the Next Turn button stays usable and the
            // player can click again after closing the event.
            gameManager.SetMessagaDealWithEventFirst();
        }
        else if (!gameManager.Button_NextTurn.transform.GetChild(5).gameObject.activeSelf && !HasLose()) // 5 // this mean you cant press button if any other panels are open
        {
            // A confirmation question or diplomacy chat that is still open also cancels the turn,
            // without side effects.
            if (gameManager.QuestionConfirmationPanel.activeSelf || gameManager.DiplomaticChatPanel.activeSelf)
            {
                gameManager.SetMessagaCantNextTurn();
            }
            else
            {
                // From here on the turn is committed. Blinking, notifications, tooltips and the
                // attack choice dialog are cleared before any state changes.
                gameManager.Button_NextTurn.GetComponent<NextTurnColor>().StopBlink();

                gameManager.soundClickSelect.Play();
                gameManager.RemoveAllNotifications();
                gameManager.NotificationInfoTooltip.SetActive(false);
                gameManager.AttackDialogPanelChoice.SetActive(false);

                // Taken off for the whole coroutine and put back by PutOnNextTurnButton near the
                // end, after all waits.
                gameManager.TakeOffNextTurnButton();
                // Dead characters are handled before the group list is built. Their carried items
                // are dealt with first, then the characters are removed, so the loops below
                // iterate only the remaining ones.
                RemoveItemInInventoryOfDeathCharactersCarryWeight();

                RemoveDeadCharactersFromLists();

                var listOfPlayerGroups = GetListOfPlayerGroups();
                // The shuffle randomises which group is processed first. The shared hasEventHappen
                // and hasFoundItem flags let the first qualifying group win, so the order decides
                // which group can get the single random event this turn.
                listOfPlayerGroups.Shuffle();

                if (HasPlayerSurvivorGroupWithPointToGo(listOfPlayerGroups))
                {
                    // Movement fully finishes, and then pauses 0.75 s, before anything else.
                    // Exploring, quest and location checks below therefore use the groups' new
                    // currentPositionCell values.
                    yield return StartCoroutine(MovePlayerGroupsWithPointToGo(listOfPlayerGroups));
                    yield return new WaitForSeconds(.75f);
                }

                // NPC groups act after the player's moves and before any loot, event or quest
                // logic for the player.
                DoNPCTurn();

                // hasEventHappen and hasFoundItem are declared outside the group loop and never
                // reset inside it. Once set by any group, they stay true for the rest of this
                // turn.
                bool hasEventHappen = false;
                bool hasFoundItem = false;
                // Reset each turn. Every triggered event below overwrites it with
                // "eventId;savedGroupIndex;characterIndex", for example "225;0;2" for group 0,
                // character 2.
                infoOnEvent = "";

                //SUPPORTER ATTACK QUEST FUNC
                if (gameManager.GetQuests()[1] == 2 && gameManager.GetQuests()[2] < 60)
                {
                    // While quest 1 is at stage 2 this counter rises by one per turn and stops at
                    // 60. Starting from 0 it reaches 60 after 60 turns, which is the value the
                    // encampment check further down waits for.
                    gameManager.GetQuests()[2]++;
                }
                // Only counts once something else has set quest 4 above zero, and stops at
                // maxturnsEvacuationFinal1. The group loop then fires event 232 when the counter
                // has reached that maximum.
                if (gameManager.GetQuests()[4] > 0 && gameManager.GetQuests()[4] < maxturnsEvacuationFinal1)
                {
                    gameManager.GetQuests()[4]++;
                    // The refuel bar shows progress as counter divided by the maximum. For
                    // example, 5 of 10 turns gives a fill of 0.5.
                    gameManager.RefuelPanel.transform.GetChild(2).GetComponent<Image>().fillAmount = (gameManager.GetQuests()[4] / GetMaxTurnsEvacuationFInal1());

                    // max minus (max minus 2) is always 2 in integer arithmetic, so the first
                    // zombie wave around the airport spawns on the turn the counter becomes 2.
                    if (gameManager.GetQuests()[4] == (((int)GetMaxTurnsEvacuationFInal1()) - (((int)GetMaxTurnsEvacuationFInal1()) - 2)))
                    {
                        SpawnZombiesAroundAndPointToAttackAndDistance(GetAirportPoint(), 7, 3);
                    }
                    // The second wave comes at the integer half of the maximum. A maximum of 10
                    // gives turn 5, and a maximum of 9 gives turn 4.
                    if (gameManager.GetQuests()[4] == (((int)GetMaxTurnsEvacuationFInal1()) / 2))
                    {
                        SpawnZombiesAroundAndPointToAttackAndDistance(GetAirportPoint(), 7, 3);
                    }
                }

                // Same countdown as above for the city evacuation, driven by quest 7 and
                // maxturnsEvacuationFinal2. It shares the same refuel bar image, so when both
                // counters run the later assignment wins.
                if (gameManager.GetQuests()[7] > 0 && gameManager.GetQuests()[7] < maxturnsEvacuationFinal2)
                {
                    gameManager.GetQuests()[7]++;
                    gameManager.RefuelPanel.transform.GetChild(2).GetComponent<Image>().fillAmount = (gameManager.GetQuests()[7] / GetMaxTurnsEvacuationFInal2());

                    // This also simplifies to the counter equalling 2, which triggers the first
                    // wave around the city point.
                    if (gameManager.GetQuests()[7] == (((int)GetMaxTurnsEvacuationFInal2()) - (((int)GetMaxTurnsEvacuationFInal2()) - 2)))
                    {
                        SpawnZombiesAroundAndPointToAttackAndDistance(GetCityPoint(), 7, 3);
                    }
                    if (gameManager.GetQuests()[7] == (((int)GetMaxTurnsEvacuationFInal2()) / 2))
                    {
                        SpawnZombiesAroundAndPointToAttackAndDistance(GetCityPoint(), 7, 3);
                    }
                }

                // Main per-group pass. Everything inside uses listOfPlayerGroups in its shuffled
                // order.
                for (int i = 0; i < listOfPlayerGroups.Count; i++)
                {
                    // Per-group flag so the "inventory full" message is shown at most once for a
                    // group, even if several of its explorers hit a full inventory.
                    bool hasActivate = false;

                    // The achievement only counts for controllable groups supporting the HU
                    // faction.
                    if(listOfPlayerGroups[i].GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Factions.HU && listOfPlayerGroups[i].GetComponent<CharacterGroup>().IsControllable)
                    {
                        if (IsSurvivorGroupSurroundedWithZombies(listOfPlayerGroups[i]))
                        {
                            gameManager.GetComponent<SteamAchievements>().SetUnlockAchievement("surrounded");
                        }
                    }

                    // Wood is collected only while the group has inventory room. A full inventory
                    // turns the chopping into a message instead, and the chopping job is left set.
                    if (listOfPlayerGroups[i].GetComponent<CharacterGroup>().isChoppingWood && !listOfPlayerGroups[i].GetComponent<CharacterGroup>().InventoryIsFull())
                    {
                        listOfPlayerGroups[i].GetComponent<CharacterGroup>().CollectWoodAccordingToNumberOfCharacters();
                    }
                    else if (listOfPlayerGroups[i].GetComponent<CharacterGroup>().isChoppingWood && listOfPlayerGroups[i].GetComponent<CharacterGroup>().InventoryIsFull())
                    {
                        gameManager.SetMessageCantCollectWoodInventoryIsFull();
                    }

                    // one unit on this group
                    for (int j = 0; j < listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters().Count; j++)
                    {
                        if (listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].hasAutoFeed)
                        {
                            // Feeding runs before hunger increases, so an auto-fed character is
                            // checked against last turn's hunger.
                            listOfPlayerGroups[i].GetComponent<CharacterGroup>().CheckIfPersonNeedsToBeFeed(j);
                        }

                        listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].UpdateCharactersXPofWork();


                        if (listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].currentHealth > 0)
                        {
                            // Only living characters get hungrier, with the amount scaled by the
                            // game difficulty.
                            listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].IncreaseHunger(gameManager.GetGameDifficulty());
                        }

                        // zone exploring
                        if ((listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].GetCurrentLocationZoneExploring() != -1) && (listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].currentJob == CharacterStats.Job.exploring) && listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].currentHealth > 0 && HasAnyLocation(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell))
                        {
                            // Explored progress rises before the loot roll. Zones and non-zone
                            // areas both add to the location's counters that the quest triggers
                            // further down compare against.
                            GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().IncreaseExploredAreas(listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].GetLocationZoneType());

                            // A true result means the character explores a location zone and gets
                            // loot and event rolls. Otherwise only the runway check below applies.
                            if (listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].IsAExploringLocationArea())
                            {
                                bool isAlreadyExploredThisBaseZone = GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().IsAlreadyExplored(listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].GetLocationZoneType());

                                if (isAlreadyExploredThisBaseZone)
                                {
                                    gameManager.SetMessageCharacterAlreadyExplored(listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j]);
                                    // The continue skips the rest of this character's iteration,
                                    // including the politician block, but the group-level steps
                                    // after the character loop still run.
                                    continue;
                                }
                                else
                                {
                                    // Loot chance is a percentage. Perk 3 adds 10 points on top of
                                    // the character's own odds.
                                    int chanceToFindSomething = listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].TotalLootingOdd();
                                    
                                    if (listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].GetPerkList().Contains(3))
                                    {
                                        chanceToFindSomething += 10;
                                    }

                                    // Range(0,100) returns 0 to 99 and the test is <=. A chance of
                                    // 20 therefore succeeds on 21 of 100 values, and a chance of
                                    // 99 or more always succeeds. A full inventory forces the else
                                    // branch.
                                    if ((UnityEngine.Random.Range(0, 100) <= chanceToFindSomething) && !listOfPlayerGroups[i].GetComponent<CharacterGroup>().InventoryIsFull() && !isAlreadyExploredThisBaseZone)
                                    {
                                        listOfPlayerGroups[i].GetComponent<CharacterGroup>().GiveItemToGroupAccordingToLocation(j);
                                        hasFoundItem = true;
                                    }
                                    else
                                    {
                                        // Range(0,200) gives 0 to 199. Matching one of the three
                                        // listed values gives a 3 in 200 chance of an event for
                                        // each unlucky explorer.
                                        int chanceToEvent = UnityEngine.Random.Range(0, 200);

                                        // Because && binds tighter than ||, testForEvents alone
                                        // forces an event and bypasses every other test. Without
                                        // it, no random event happens when turnCounter+1 is a
                                        // multiple of turnToSpawnBossBrute. For example, with 10,
                                        // a turnCounter of 9 is skipped.
                                        if ((chanceToEvent == 123 || chanceToEvent == 111 || chanceToEvent == 73) &&
                                            !hasEventHappen && !listOfPlayerGroups[i].GetComponent<CharacterGroup>().InventoryIsFull() && (turnCounter + 1) % turnToSpawnBossBrute != 0 && listOfPlayerGroups[i].GetComponent<CharacterGroup>().IsCharacterInPossibleEventLocations(j) || testForEvents)
                                        {
                                            // When the survivor count has reached the character
                                            // limit, events come from a separate pool. This pool
                                            // is consumed from its front and refilled by
                                            // SetPossibleEventsWithMaxCharLimit once it is empty.
                                            if (GetTotalNumberOfPlayerSurvivors() >= gameManager.GetCharacterMaxLimit() && !hasEventHappen)
                                            {
                                                if (possibleEventsMaxCharLimitHappenExploring.Count == 0)
                                                {
                                                    SetPossibleEventsWithMaxCharLimit();
                                                }

                                                hasEventHappen = true;

                                                // The event id is read before RemoveAt(0) consumes
                                                // it. Reordering these lines would trigger one event
                                                // but record or remove a different one.
                                                gameManager.SetGameEvent(possibleEventsMaxCharLimitHappenExploring[0], listOfPlayerGroups[i], j);
                                                infoOnEvent = (possibleEventsMaxCharLimitHappenExploring[0] + ";" + GetIndexOfCharacterGroupForSaving(listOfPlayerGroups[i]) + ";" + j);
                                                possibleEventsMaxCharLimitHappenExploring.RemoveAt(0);

                                                // The camera target is placed 60 units above the
                                                // location so the triggering group is in view when
                                                // the event panel opens.
                                                Camera.main.GetComponent<CameraRTS>().target.transform.position = GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).transform.position + new Vector3(0, 60, 0);

                                                SelectThisGroup(listOfPlayerGroups[i]);
                                            }
                                            else
                                            {
                                                hasEventHappen = true;

                                                // The regular pool is refilled only when empty, so
                                                // each event in it is used once before
                                                // SetPossibleEvents rebuilds the list.
                                                if (possibleEventsToHappenExploring.Count == 0)
                                                {
                                                    SetPossibleEvents();
                                                }

                                                gameManager.SetGameEvent(possibleEventsToHappenExploring[0], listOfPlayerGroups[i], j);
                                                infoOnEvent = (possibleEventsToHappenExploring[0] + ";" + GetIndexOfCharacterGroupForSaving(listOfPlayerGroups[i]) + ";" + j);
                                                possibleEventsToHappenExploring.RemoveAt(0);

                                                Camera.main.GetComponent<CameraRTS>().target.transform.position = GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).transform.position + new Vector3(0, 60, 0);

                                                SelectThisGroup(listOfPlayerGroups[i]);
                                            }
                                        }
                                        else if (listOfPlayerGroups[i].GetComponent<CharacterGroup>().InventoryIsFull())
                                        {
                                            // hasActivate resets for each group, which keeps the
                                            // message to one per group per turn.
                                            if (!hasActivate)
                                            {
                                                hasActivate = true;
                                                gameManager.SetMessageInventoryIsFull();
                                            }
                                        }
                                        else
                                        {
                                            // This is reached only when there is no loot, no
                                            // random event and a non-full inventory. Military base
                                            // quest 0 triggers event 210 once both explored values
                                            // at the location add up to at least 15, for example 8
                                            // plus 7.
                                            if (listOfPlayerGroups[i].GetComponent<CharacterGroup>().IsCharacterExploringMilitaryBase(j) && gameManager.GetQuests()[0] == 0 && GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().GetLocation1ExploredValue() + GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().GetLocation2ExploredValue() >= 15)
                                            {
                                                hasEventHappen = true;

                                                // These three quest triggers do not check
                                                // hasEventHappen, so each one whose condition holds
                                                // calls SetGameEvent, and infoOnEvent keeps the last
                                                // one set.
                                                gameManager.SetGameEvent(210, listOfPlayerGroups[i], j);
                                                infoOnEvent = (210 + ";" + GetIndexOfCharacterGroupForSaving(listOfPlayerGroups[i]) + ";" + j);

                                                Camera.main.GetComponent<CameraRTS>().target.transform.position = GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).transform.position + new Vector3(0, 60, 0);


                                                SelectThisGroup(listOfPlayerGroups[i]);
                                            }

                                            // The city quest triggers event 240 once quest 6 is
                                            // still 0 and the location's second explored value is
                                            // at least 5.
                                            if (listOfPlayerGroups[i].GetComponent<CharacterGroup>().IsCharacterExploringCity(j) && gameManager.GetQuests()[6] == 0 && GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().GetLocation2ExploredValue() >= 5)
                                            {
                                                hasEventHappen = true;
                                                gameManager.SetGameEvent(240, listOfPlayerGroups[i], j);
                                                infoOnEvent = (240 + ";" + GetIndexOfCharacterGroupForSaving(listOfPlayerGroups[i]) + ";" + j);

                                                Camera.main.GetComponent<CameraRTS>().target.transform.position = GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).transform.position + new Vector3(0, 60, 0);


                                                SelectThisGroup(listOfPlayerGroups[i]);
                                                gameManager.ShowQuestUpdateInformation();
                                            }

                                            // The research centre quest triggers event 212 once
                                            // quest 8 is 0 and the first explored value is at
                                            // least 15.
                                            if (listOfPlayerGroups[i].GetComponent<CharacterGroup>().IsCharacterExploringResearchCenter(j) && gameManager.GetQuests()[8] == 0 && GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().GetLocation1ExploredValue() >= 15)
                                            {
                                                hasEventHappen = true;

                                                gameManager.SetGameEvent(212, listOfPlayerGroups[i], j);
                                                infoOnEvent = (212 + ";" + GetIndexOfCharacterGroupForSaving(listOfPlayerGroups[i]) + ";" + j);

                                                Camera.main.GetComponent<CameraRTS>().target.transform.position = GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).transform.position + new Vector3(0, 60, 0);


                                                SelectThisGroup(listOfPlayerGroups[i]);
                                            }
                                            
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The runway's cleaners have filled its bar (RefreshLocationActionArea
                                // shows 100%): the military chopper's first call, event 230.
                                if (!hasEventHappen && gameManager.GetQuests()[2] == 100 && gameManager.GetQuests()[3] == 0 && IsInLocationAirport(listOfPlayerGroups[i])
                                    && GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().GetLocationActionPercentage() >= 100f)
                                {
                                    // This is reached for an explorer in a non-zone area. The
                                    // runway event fires only if no other event happened this
                                    // turn, quest 2 is exactly 100 and quest 3 is still 0.
                                    hasEventHappen = true;
                                    gameManager.SetGameEvent(230, listOfPlayerGroups[i], j);
                                    infoOnEvent = (230 + ";" + GetIndexOfCharacterGroupForSaving(listOfPlayerGroups[i]) + ";" + j);

                                    Camera.main.GetComponent<CameraRTS>().target.transform.position = GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).transform.position + new Vector3(0, 60, 0);
                                }
                                // Ends this character's iteration, so non-zone explorers never
                                // reach the politician step below.
                                continue;
                            }
                        }
                        else
                        {
                            // This is the counter from the top of the turn that reached its cap of
                            // 60. Any character in the encampment raises event 225, and this check
                            // does not look at hasEventHappen.
                            if (gameManager.GetQuests()[2] == 60 && IsInLocationPlayerEncampment(listOfPlayerGroups[i]))
                            {
                                hasEventHappen = true;

                                gameManager.SetGameEvent(225, listOfPlayerGroups[i], j);
                                infoOnEvent = (225 + ";" + GetIndexOfCharacterGroupForSaving(listOfPlayerGroups[i]) + ";" + j);

                                Camera.main.GetComponent<CameraRTS>().target.transform.position = GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).transform.position + new Vector3(0, 60, 0);
                            }
                            // Fires once the airport countdown has reached its maximum and quest 5
                            // is still 0. It hides the refuel bar because the countdown is over.
                            if (gameManager.GetQuests()[5] == 0 && gameManager.GetQuests()[4] >= maxturnsEvacuationFinal1 && IsInLocationAirport(listOfPlayerGroups[i]))
                            {
                                gameManager.RefuelPanel.SetActive(false);
                                hasEventHappen = true;

                                gameManager.SetGameEvent(232, listOfPlayerGroups[i], j);
                                infoOnEvent = (232 + ";" + GetIndexOfCharacterGroupForSaving(listOfPlayerGroups[i]) + ";" + j);

                                Camera.main.GetComponent<CameraRTS>().target.transform.position = GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).transform.position + new Vector3(0, 60, 0);
                            }
                            // When city quest stage 4 has finished its countdown, the chopper
                            // arrives and event 246 asks the group to board it.
                            if (gameManager.GetQuests()[6] == 4 && gameManager.GetQuests()[7] >= maxturnsEvacuationFinal2 && IsInLocationCity(listOfPlayerGroups[i]))
                            {
                                gameManager.ShowQuestUpdateInformation();
                                gameManager.RefuelPanel.SetActive(false);
                                Camera.main.GetComponent<CameraRTS>().target.transform.position = GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).transform.position + new Vector3(0, 60, 0);
                                // The chopper is marked as arrived at the location before event
                                // 246 opens.
                                GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().SetChopperArrive();
                                hasEventHappen = true;
                                gameManager.SetGameEvent(246, listOfPlayerGroups[i], j);
                                infoOnEvent = (246 + ";" + GetIndexOfCharacterGroupForSaving(listOfPlayerGroups[i]) + ";" + j);
                            }
                        }

                        // episode monster around
                        if (!hasFoundItem && !hasEventHappen && !HasAnyZombieCharacterNextTo(listOfPlayerGroups[i]) && listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].GetPerkList().Contains(61) && listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].currentHealth > 0)
                        {
                            // The countdown advances only while this group is the selected one.
                            // Unselected groups keep their politicianAbility unchanged.
                            if (selectedCharacterGroup != null && selectedCharacterGroup.Equals(listOfPlayerGroups[i]))
                            {
                                if (listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].politicianAbility > 0)
                                {
                                    // Counts down one per turn. When it reaches 0, the politician
                                    // eats and the counter is re-rolled.
                                    listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].politicianAbility -= 1;
                                }
                                else
                                {
                                    listOfPlayerGroups[i].GetComponent<CharacterGroup>().MakePoliticianEat(j);

                                    // Range with integer bounds excludes the upper value, so the
                                    // next countdown is 300 to 349 turns.
                                    listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[j].politicianAbility = UnityEngine.Random.Range(300, 350);
                                }
                            }
                        }
                    }

                    // A flavour message has a 1 in 23 chance (Range(0,23) gives 0 to 22) when
                    // nothing else happened this turn and no zombie is next to the group.
                    if (!hasFoundItem && !hasEventHappen && !HasAnyZombieCharacterNextTo(listOfPlayerGroups[i]) && UnityEngine.Random.Range(0, 23) == 7)
                    {
                        listOfPlayerGroups[i].GetComponent<CharacterGroup>().SetRandomExploringMessageEvent();
                    }

                    // Send SOS
                    if (IsPointPlayerEncampment(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell))
                    {
                        // The || makes isTestForPlaneEvent alone enough. Otherwise the radio must
                        // be on, no event may have happened, and the upcoming turn must not be a
                        // boss-spawn turn.
                        if (GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().isRadioOn && !hasEventHappen && (turnCounter + 1) % turnToSpawnBossBrute != 0 || isTestForPlaneEvent)
                        {
                            // One roll of 0 to 99 decides both outcomes. Values 2, 3 and 4 give
                            // the plane (3%), and value 0 gives a possible new survivor (1%).
                            int rnd = UnityEngine.Random.Range(0, 100);

                            if ((rnd == 2 || rnd == 3 || rnd == 4) && !alreadyPlaneEmergencyRadio || isTestForPlaneEvent)
                            {
                                // The plane emergency happens at most once per game unless the
                                // test flag is set, because alreadyPlaneEmergencyRadio stays true
                                // and is saved below.
                                alreadyPlaneEmergencyRadio = true;
                                gameManager.SetGameEvent(100, listOfPlayerGroups[i], 0); // 100 is the event for planes
                                // The timer starts at 5 and is decremented later in this same turn
                                // to 4. It then reaches 0, and the crash happens, on the fourth
                                // following turn.
                                planePlaneCrashTimer = 5;
                            }
                            else if (rnd < 1 && GetTotalNumberOfPlayerSurvivors() < gameManager.GetCharacterMaxLimit())
                            {
                                // Only offered while the player's survivor count is below the
                                // character limit.
                                gameManager.SetGameEvent(20, listOfPlayerGroups[i], 0);// 20 is the event for New possible survivor
                            }
                        }
                    }

                    // If in encampment
                    if (IsInLocationPlayerEncampment(listOfPlayerGroups[i]) && !GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().isUnderAttack() && GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().GetHasThisBuilding((int)Location.PossibleBuildingsForEncampment.Reinforcement))
                    {
                        // Healing needs the Reinforcement building and no attack on the
                        // encampment. Only living characters with the resting job are affected.
                        for (int h = 0; h < listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters().Count; h++)
                        {
                            if (listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[h].currentHealth > 0 && listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[h].GetRecoveringLevel() <= 1 && listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[h].currentJob == CharacterStats.Job.resting)
                            {
                                // A resting character whose recovering level is at most 1 regains
                                // 1 HP and has the level reset. Others advance the level instead,
                                // by 1, or by 2 with concrete houses.
                                listOfPlayerGroups[i].GetComponent<CharacterGroup>().RestoreHP(h, 1);
                                listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[h].ResetRecoveryLevel();
                            }
                            else if (listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[h].currentHealth > 0 && listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[h].currentJob == CharacterStats.Job.resting)
                            {
                                listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[h].IncreaseRecoveringLevel();

                                if(GetLocationWithThePoint(listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().GetHasConcreteHouses())
                                {
                                    listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetListOfCharacters()[h].IncreaseRecoveringLevel();
                                }
                            }
                        }
                    }

                    // Index m is used both as the building slot in Location and as the job index
                    // for builders, so EncampmentBuildings must stay in that order.
                    for (int m = 0; m < gameManager.EncampmentBuildings.Length; m++)
                    {
                        int numberOfCharactersBuildBuilding = listOfPlayerGroups[i].GetComponent<CharacterGroup>().GetNumberOfCharactersBuildBuilding(m);
                        if (numberOfCharactersBuildBuilding > 0)
                        {
                            PointyHexPoint pos = listOfPlayerGroups[i].GetComponent<CharacterGroup>().currentPositionCell;
                            // The remaining work is read once, before it is updated, so the
                            // subtraction below uses this turn's starting value.
                            int currentTimesBuildings = GetLocationWithThePoint(pos).GetComponent<Location>().GetCurrentTimesBuildings(m);

                            // Progress applies only while the building is marked under
                            // construction (value 1). Each builder removes one unit per turn: 100
                            // remaining with 4 builders gives 96.
                            if (GetLocationWithThePoint(pos).GetComponent<Location>().GetIsBuildingThisBuilding(m) == 1)
                            {
                                if (hasInstantBuilding)
                                {
                                    // With hasInstantBuilding the remaining work is zeroed, so the
                                    // completion block below runs in the same turn.
                                    GetLocationWithThePoint(pos).GetComponent<Location>().SetCurrentTimesBuildings(m, 0);
                                }
                                else
                                {
                                    GetLocationWithThePoint(pos).GetComponent<Location>().SetCurrentTimesBuildings(m, currentTimesBuildings - numberOfCharactersBuildBuilding);
                                }
                            }

                            if (GetLocationWithThePoint(pos).GetComponent<Location>().GetCurrentTimesBuildings(m) <= 0)
                            {
                                // On completion the counter returns to 100 and the
                                // under-construction mark is cleared. Builders are removed from
                                // the job so they stop contributing next turn.
                                GetLocationWithThePoint(pos).GetComponent<Location>().SetCurrentTimesBuildings(m, 100);
                                GetLocationWithThePoint(pos).GetComponent<Location>().SetIsBuildingThisBuilding(m, 0);
                                GetLocationWithThePoint(pos).GetComponent<Location>().SetHasThisBuilding(m, true);
                                GetLocationWithThePoint(pos).GetComponent<Location>().RefreshEncampmentBuildings();

                                if (m == ((int)Location.PossibleBuildingsForEncampment.Watchtower))
                                {
                                    gameManager.ShowQuestUpdateInformation();
                                }

                                RemoveAnyCharacterFromThisJob(listOfPlayerGroups[i], m);
                                gameManager.SetMessageBuildingCompleted(m);
                                gameManager.SetNotificationConstructionComplete(GetLocationWithThePoint(pos));
                                // 'On Achievement'
                                if (GetLocationWithThePoint(pos).GetComponent<Location>().GetHasThisBuilding((int)Location.PossibleBuildingsForEncampment.Walls) && GetLocationWithThePoint(pos).GetComponent<Location>().GetHasThisBuilding((int)Location.PossibleBuildingsForEncampment.Gate)) 
                                {
                                    gameManager.GetComponent<SteamAchievements>().SetUnlockAchievement("walled");
                                }

                                GetLocationWithThePoint(pos).GetComponent<Location>().constructionEffect.SetActive(true);
                            }
                        }
                    }

                    // Open encampment panels are refreshed after each group so they show the new
                    // work counts. This happens once per group, not once per turn.
                    if (gameManager.EncampmentManagerPanel.activeSelf)
                    {
                        if (gameManager.EncampmentAssignWorkersBuild.activeSelf)
                        {
                            gameManager.RefreshEncampmentAssignToBuildPanel();
                        }
                        if (gameManager.EncampmentTrainStatPanel.activeSelf)
                        {
                            gameManager.RefreshEncampmentTrainStatPanel();
                        }
                        gameManager.RefreshEncampmentManager(true);
                    }
                }

                // Location pass, run after all groups so crafting uses the jobs assigned this
                // turn.
                for (int i = 0; i < listOfLocations.Count; i++)
                {
                    if (listOfLocations[i].GetComponent<Location>().GetTypeOfLocation() == 9)
                    {
                        // The respawn counter advances only while no NPC group with the location's
                        // ID exists.
                        if (!HasNPCSurvivorWithThisID(listOfLocations[i].GetComponent<Location>().GetGroupNameAndFlagIDAssociated()))
                        {
                            // At 50 or more, and with an accessible cell, the counter resets and a
                            // new group spawns. If the cell is blocked, the counter keeps climbing
                            // and the spawn retries on the next turn.
                            if (listOfLocations[i].GetComponent<Location>().spawnNewGroupCounter >= 50 && IsCellAccessible(grid[listOfLocations[i].GetComponent<Location>().myPointyHexPoint]))
                            {
                                listOfLocations[i].GetComponent<Location>().spawnNewGroupCounter = 0;
                                SpawnNPCGroupAccordingToGroupID(listOfLocations[i].GetComponent<Location>().myPointyHexPoint, listOfLocations[i].GetComponent<Location>().GetGroupNameAndFlagIDAssociated());
                            }
                            else
                            {
                                listOfLocations[i].GetComponent<Location>().spawnNewGroupCounter++;
                            }
                        }
                    }

                    if (listOfLocations[i].GetComponent<Location>().GetTypeOfLocation() == 5)
                    {
                        // Visuals are refreshed only when no zombie is adjacent to the location.
                        if(!HasAnyZombieCharacterNextTo(listOfLocations[i].GetComponent<Location>().myPointyHexPoint))
                        {
                            listOfLocations[i].GetComponent<Location>().RefreshForVisuals();
                        }
                        // Create Items
                        if (listOfLocations[i].GetComponent<Location>().GetItemBeingCrafted() != null)
                        {
                            // The number of crafters working at this cell drives the crafting
                            // progress for this turn.
                            listOfLocations[i].GetComponent<Location>().SetCurrentTimeToFinishCrafting(GetTotalCraftersWorkingHere(listOfLocations[i].GetComponent<Location>().myPointyHexPoint));

                            if (listOfLocations[i].GetComponent<Location>().GetCurrentTimeToFinishCrafting() <= 0)
                            {
                                listOfLocations[i].GetComponent<Location>().AddToInventoryItemBeingCrafted();
                                gameManager.SetNotificationItemCraft(listOfLocations[i].GetComponent<Location>().GetItemBeingCrafted(), listOfLocations[i]);

                                // Cost is checked for the item just produced, before auto craft
                                // decides whether to queue the same item again.
                                bool canCraftItemAgain = gameManager.CanCraftItemWithCost(listOfLocations[i].GetComponent<Location>().GetItemBeingCrafted());

                                if (listOfLocations[i].GetComponent<Location>().isAutoCraftOn && canCraftItemAgain)
                                {
                                    gameManager.CraftPreviousItem(listOfLocations[i].GetComponent<Location>().GetItemBeingCrafted());
                                }
                                else if(listOfLocations[i].GetComponent<Location>().isAutoCraftOn && !canCraftItemAgain)
                                {
                                    gameManager.SetMessageCantContinueCrafting();
                                    listOfLocations[i].GetComponent<Location>().SetItemBeingCrafted(null);
                                    ReturnCharacterGroupIn(listOfLocations[i].GetComponent<Location>().myPointyHexPoint).GetComponent<CharacterGroup>().RemoveAllCraftingJob();
                                }
                                else
                                {
                                    listOfLocations[i].GetComponent<Location>().SetItemBeingCrafted(null);
                                    ReturnCharacterGroupIn(listOfLocations[i].GetComponent<Location>().myPointyHexPoint).GetComponent<CharacterGroup>().RemoveAllCraftingJob();
                                }
                            }

                            if (gameManager.EncampmentArmouryPanel.activeSelf && gameManager.EncampmentManagerPanel.activeSelf)
                            {
                                gameManager.RefreshArmouryPanel();
                            }
                        }

                        if (listOfLocations[i].GetComponent<Location>().GetMedBeingCrafted() != null)
                        {
                            // Medical crafting keeps its own timer and crafter count, separate
                            // from item crafting, so both can progress in the same turn.
                            listOfLocations[i].GetComponent<Location>().SetCurrentTimeToFinishCraftingMed(GetTotalCraftersMedWorkingHere(listOfLocations[i].GetComponent<Location>().myPointyHexPoint));

                            if (listOfLocations[i].GetComponent<Location>().GetCurrentTimeToFinishMed() <= 0)
                            {
                                // On Achievement
                                if (listOfLocations[i].GetComponent<Location>().GetMedBeingCrafted().GetItemID() == 6011)
                                {
                                    gameManager.GetComponent<SteamAchievements>().SetUnlockAchievement("craft_z");
                                }

                                // Finished medicine goes straight into the location inventory.
                                // Unlike items, there is no auto-craft repeat, and the med slot is
                                // always cleared.
                                listOfLocations[i].GetComponent<Location>().GetItemsInInventory().Add(listOfLocations[i].GetComponent<Location>().GetMedBeingCrafted());
                                gameManager.SetNotificationItemCraft(listOfLocations[i].GetComponent<Location>().GetMedBeingCrafted(), listOfLocations[i]);
                                listOfLocations[i].GetComponent<Location>().SetMedBeingCrafted(null);
                                ReturnCharacterGroupIn(listOfLocations[i].GetComponent<Location>().myPointyHexPoint).GetComponent<CharacterGroup>().RemoveAllCraftingMedJob();
                            }

                            if (gameManager.EncampmentArmouryPanel.activeSelf && gameManager.EncampmentManagerPanel.activeSelf)
                            {
                                gameManager.RefreshLabPanel();
                            }
                        }

                    }
                }

                for (int i = 0; i < listOfTempLocations.Count; i++)
                {
                    // Temporary locations update after permanent ones, once per turn.
                    listOfTempLocations[i].GetComponent<TempLocation>().RefreshTempLocation();
                }

                // Each open UI panel is refreshed once after all groups and locations have
                // changed.
                if (gameManager.LocationPanel.activeSelf)
                {
                    gameManager.RefreshLocationPanel();
                }

                if (gameManager.InventoryUI.activeSelf)
                {
                    // Reopening with false refreshes the inventory that is already open with the
                    // new contents.
                    gameManager.OnClick_OpenInventory(false);
                }

                if (gameManager.EncampmentExtensionManager.activeSelf)
                {
                    gameManager.RefreshEncampmentExtensionManager();
                }

                if (gameManager.EncampmentManagerPanel.activeSelf && gameManager.EncampmentStorageStuffHolder.activeSelf)
                {
                    gameManager.RefreshEncampmentStorageHolder();
                }

                // Rain and character stats update before the turn counter changes.
                CheckForRain();
                RefreshCharacterStats();

                if (alreadyPlaneEmergencyRadio)
                {
                    // The timer goes down only while it is 0 or more. After the crash it is set to
                    // -1, so it stays there and SetPlaneCrash cannot run twice.
                    if (planePlaneCrashTimer >= 0)
                    {
                        planePlaneCrashTimer -= 1;
                    }

                    if (planePlaneCrashTimer == 0)
                    {
                        planePlaneCrashTimer = -1;
                        SetPlaneCrash();
                    }
                }

                // From here on turnCounter holds the new turn. This explains why the earlier boss
                // checks used turnCounter+1.
                turnCounter++;

                gameManager.RefreshTurnCounter(turnCounter);

                //============================ZOMBIE SPAWN CODE=======================
                CheckForZombieSpawn();

                for (int i = 0; i < listOfPlayerGroups.Count; i++)
                {
                    // Action points reset before saving, so a reload starts the new turn with full
                    // points.
                    listOfPlayerGroups[i].GetComponent<CharacterGroup>().ResetActionPoints();
                }

                // Ovewrite Value to Update Save File
                ES2.Save(true, "settings.txt?tag=hasSavedGame");
                // The two plane flags are written only when true. A false value here leaves
                // whatever the file already holds.
                if (alreadyPlaneEmergencyRadio)
                {
                    ES2.Save(true, "savegame.txt?tag=alreadyPlaneEmergencyRadio");
                }
                if (alreadyPlaneCrashEvent)
                {
                    ES2.Save(true, "savegame.txt?tag=alreadyPlaneCrashEvent");
                }
                ES2.Save(planePlaneCrashTimer, "savegame.txt?tag=planePlaneCrashTimer");

                SaveRainState();
                SaveQuests();

                // Save Tile Objects if first Turn
                if (turnCounter == 2)
                {
                    SaveTileObjects();
                }

                // Characters, locations and game info are saved after the quests, with all of this
                // turn's changes applied.
                SaveListOfCharacters();
                SaveLocationsAndTempObjectsObjects();
                SaveGameInfo();

                // Random Spawn of GenerateSupplyCrate
                if (!hasEventHappen && UnityEngine.Random.Range(0, 200) == 23 && gameManager.CanPlaneDrops() && currentSuppliesActive < 2)
                {
                    GenerateSupplyCrate();
                }

                // The wait scales with group movement before control returns, and only then is the
                // Next Turn button restored.
                yield return WaitNumberOfFramesAccordingToGroupsAndTimeMove();
                gameManager.PutOnNextTurnButton();

                for (int i = 0; i < listOfPlayerGroups.Count; i++)
                {
                    // Groups may act again only after the button is back, so no action can happen
                    // mid-turn.
                    listOfPlayerGroups[i].GetComponent<CharacterGroup>().AllowCanAction();
                }

                if (selectedCharacterGroup != null)
                {
                    // Range 2 is passed to the sight check. A true result, meaning zombies or NPC
                    // survivors nearby, suppresses the speeches below.
                    bool saveSelectedCharGroup = HasAnyZombieOrNPCSurvivorGroupOnSight(2, selectedCharacterGroup);
                    if (selectedCharacterGroup.GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Factions.HU)
                    {
                        // priestHasSaid is shared by the priest, philosopher and politician, so at
                        // most one of them speaks each turn, tried in that order with a 1 in 100
                        // roll each.
                        bool priestHasSaid = false;
                        if (selectedCharacterGroup.GetComponent<CharacterGroup>().HasPriest() && !saveSelectedCharGroup && UnityEngine.Random.Range(0, 100) == 0)
                        {
                            int priestPos = selectedCharacterGroup.GetComponent<CharacterGroup>().GetPriestPos();
                            gameManager.SetPriestSpeech(priestPos);
                            // The priest's speech also restores 1 HP, and the philosopher's sets
                            // morale with the value 1.
                            selectedCharacterGroup.GetComponent<CharacterGroup>().RestoreHP(1);
                            priestHasSaid = true;
                        }

                        if (selectedCharacterGroup.GetComponent<CharacterGroup>().HasPhilosopher() && !priestHasSaid && !saveSelectedCharGroup && UnityEngine.Random.Range(0, 100) == 0)
                        {
                            int philosopherPos = selectedCharacterGroup.GetComponent<CharacterGroup>().GetPhilosopherPos();
                            gameManager.SetPhilosoferSpeech(philosopherPos);
                            selectedCharacterGroup.GetComponent<CharacterGroup>().SetMorale(1);
                            priestHasSaid = true;
                        }

                        if (selectedCharacterGroup.GetComponent<CharacterGroup>().HasPolitician() && !priestHasSaid && !saveSelectedCharGroup && UnityEngine.Random.Range(0, 100) == 0)
                        {
                            int politicianPos = selectedCharacterGroup.GetComponent<CharacterGroup>().GetPoliticianPos();
                            gameManager.SetPoliticianSpeech(politicianPos);
                            priestHasSaid = true;
                        }

                        // Random camp talk has a 1 in 50 chance and is independent of the
                        // speeches. It needs the selected group in the encampment with no adjacent
                        // zombie.
                        if (IsCurrentPositionPlayerEncampment(selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell) && !HasAnyZombieCharacterNextTo(selectedCharacterGroup) && UnityEngine.Random.Range(0, 50) == 0)
                        {
                            gameManager.SetCharacterRandomTalk();
                        }

                        // The selected group's portraits and info panel are refreshed last, with
                        // the values from this turn.
                        selectedCharacterGroup.GetComponent<CharacterGroup>().SetHitEffectOnPortraitsOfCharacters();
                        gameManager.ShowAndRefreshCharacterGroupInfo(selectedCharacterGroup);

                        if (gameManager.characterStatsPanel.activeSelf)
                        {
                            gameManager.RefreshCharacterStats();
                        }
                    }
                }

                // While tutorial step 13 is shown, a small horde is sent at a player point from
                // outside the player's range. The tutorial advances and line of sight is refreshed
                // so the horde is handled in view.
                if (gameManager.Tut13.activeSelf)
                {
                    SpawnZombieAttackerHorde(GetPointNotInRangeOfPlayerGroup(), GetAnyPlayerCharPoint(), 2);
                    gameManager.PressContinueTutorial(12);
                    SetLineOfSightForPlayerGroups();
                }
            }
        }
    }
}

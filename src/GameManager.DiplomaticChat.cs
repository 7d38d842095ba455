/*
 * Runs the diplomatic chat between the player's group and an NPC group. Each button handler reads
 * and updates shared fields (auxPlayerInDiplomacy, auxNPCCharInDiplomacy, chooseDiplomacy,
 * currentStance, messageToPlayerEvent), changes the two CharacterGroup components and writes
 * results into DiplomaticChatPanel children found by fixed child indices. Asking for goods rolls a
 * chance from relative group sizes via ValueOfChanceOfRobbing, then applies reputation loss, loot
 * and NPC behaviour changes. Offering items passes the item count to SetReputation and recomputes
 * the stance label and marker. Accept and refuse answer an NPC event, turn the NPC into a raider,
 * close the panel and start the SaveLateGame coroutine.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Handles a chat option: 0 opens trading, 1 opens the offer inventory, and 2, 3 and 4 ask for
    /// resources, supplies or a survivor. The ask outcome depends on currentStance, so that field
    /// must already match the NPC before this is called. Whatever the option, the reputation marker
    /// and stance label are refreshed at the end, which dereferences auxNPCCharInDiplomacy even for
    /// trade and offer.
    /// </summary>
    public void ChooseDiplomacyOption(int value)
    {
        chooseDiplomacy = value;

        if (chooseDiplomacy == 0) //TRADE
        {
            OpenTradesPanel();
        }

        if (chooseDiplomacy == 1) //OFFER
        {
            RefreshDiplomaticOfferPanel();
        }

        if (chooseDiplomacy >= 2 && chooseDiplomacy <= 4) //ASK
        {

            // Only stances 0, 1 and 2 are handled; any other value performs no ask and only
            // refreshes the reputation display below.
            switch (currentStance)
            {
                case 0: //HOSTILE

                    // A hostile NPC only reacts to a demand when its behaviour is 0 and it is a
                    // defender; otherwise this case does nothing, and the response text and option
                    // buttons stay as they were.
                    if (auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentBehaviourNPC == 0 && auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().CharacterGroupBehavior == CharacterGroup.GroupBehavior.defender)
                    {

                        // A chance of 0 means the player's group is not large enough, so the
                        // demand is rejected without any roll.
                        if (ValueOfChanceOfRobbing(auxPlayerInDiplomacy, auxNPCCharInDiplomacy) != 0)
                        {

                            // Integer Random.Range excludes its maximum, so success is 1 in (11 -
                            // chance): chance 3 rolls 0 to 7 (1 in 8), chance 6 gives 1 in 5,
                            // chance 9 gives 1 in 2.
                            if (UnityEngine.Random.Range(0, 11 - ValueOfChanceOfRobbing(auxPlayerInDiplomacy, auxNPCCharInDiplomacy)) == 0)
                            {
                                // Reputation is lowered before the loot call, so it is lost even
                                // when the loot method only reports a full inventory or the
                                // survivor cap. Hostile costs are 5 for resources or supplies and
                                // 10 for a survivor.
                                if (chooseDiplomacy == 2)
                                {
                                    auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().SetReputation(-5);
                                    PlayerGetResourcesFromNPC();
                                }
                                if (chooseDiplomacy == 3)
                                {
                                    auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().SetReputation(-5);
                                    PlayerGetSuppliesFromNPC();
                                }
                                if (chooseDiplomacy == 4)
                                {
                                    auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().SetReputation(-10);
                                    PlayerGetANewSurvivorFromNPC();
                                }

                                DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = HostileInteractionWasRobbedByPlayer();
                                RefreshAfterDiplomaticChoice();
                                // A successful robbery leaves the NPC at behaviour 2, a rejection
                                // at behaviour 1; both reset the hostile counter to 5.
                                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentBehaviourNPC = 2; //hostile npcs
                                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().ResetHostileCounter(5);
                                SetBadReputation();

                            }
                            else
                            {
                                DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = HostileInteractionRejectedPlayerDemand();
                                RefreshAfterDiplomaticChoice();
                                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentBehaviourNPC = 1; //neutral npcs
                                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().ResetHostileCounter(5);
                            }
                        }
                        else
                        {
                            DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = HostileInteractionRejectedPlayerDemand();
                            RefreshAfterDiplomaticChoice();
                            auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentBehaviourNPC = 1; //neutral npcs
                            auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().ResetHostileCounter(5);
                        }

                    }

                    break;

                case 1: //NEUTRAL

                    if (ValueOfChanceOfRobbing(auxPlayerInDiplomacy, auxNPCCharInDiplomacy) != 0)
                    {

                        // Same roll as the hostile case, but a neutral NPC has no behaviour or
                        // defender precondition.
                        if (UnityEngine.Random.Range(0, 11 - ValueOfChanceOfRobbing(auxPlayerInDiplomacy, auxNPCCharInDiplomacy)) == 0)
                        {
                            // Neutral costs are higher: 10 for resources or supplies, 15 for a
                            // survivor.
                            if (chooseDiplomacy == 2)
                            {
                                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().SetReputation(-10);
                                PlayerGetResourcesFromNPC();
                            }
                            if (chooseDiplomacy == 3)
                            {
                                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().SetReputation(-10);
                                PlayerGetSuppliesFromNPC();
                            }
                            if (chooseDiplomacy == 4)
                            {
                                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().SetReputation(-15);
                                PlayerGetANewSurvivorFromNPC();
                            }

                            DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = NeutralInteractionWasRobbedByPlayer();
                            RefreshAfterDiplomaticChoice();

                            SetBadReputation();

                            auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().ResetHostileCounter(6);

                            // Leaves the switch here so the shared counter reset after the if/else
                            // is skipped, since this path already reset it; both rejection paths
                            // fall through to that reset.
                            break; // break for neutral is here

                        }
                        else
                        {
                            // A refused neutral demand costs no reputation and does not call
                            // SetBadReputation.
                            DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = NeutralInteractionRejectedPlayerDemand();
                            RefreshAfterDiplomaticChoice();
                        }

                    }
                    else
                    {
                        DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = NeutralInteractionRejectedPlayerDemand();
                        RefreshAfterDiplomaticChoice();
                    }

                    auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().ResetHostileCounter(6);

                    break;

                case 2: //FRIEND

                    if (ValueOfChanceOfRobbing(auxPlayerInDiplomacy, auxNPCCharInDiplomacy) != 0)
                    {

                        if (UnityEngine.Random.Range(0, 11 - ValueOfChanceOfRobbing(auxPlayerInDiplomacy, auxNPCCharInDiplomacy)) == 0)
                        {
                            // Robbing a friendly NPC costs 40 reputation for any of the three
                            // asks.
                            if (chooseDiplomacy == 2)
                            {
                                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().SetReputation(-40);
                                PlayerGetResourcesFromNPC();
                            }
                            if (chooseDiplomacy == 3)
                            {
                                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().SetReputation(-40);
                                PlayerGetSuppliesFromNPC();
                            }
                            if (chooseDiplomacy == 4)
                            {
                                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().SetReputation(-40);
                                PlayerGetANewSurvivorFromNPC();
                            }

                            DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = FriendlyInteractionWasRobbedByPlayer();
                            RefreshAfterDiplomaticChoice();

                            SetBadReputation();

                            auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().ResetHostileCounter(6);

                            break;
                        }
                        else
                        {
                            // Unlike the neutral case, a friendly NPC that refuses still loses 10
                            // reputation.
                            auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().SetReputation(-10);
                            DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = FriendlyInteractionRejectedPlayerDemand();
                            RefreshAfterDiplomaticChoice();
                        }

                    }
                    else
                    {
                        auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().SetReputation(-10);
                        DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = FriendlyInteractionRejectedPlayerDemand();
                        RefreshAfterDiplomaticChoice();
                    }

                    auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().ResetHostileCounter(6);

                    // Reached only by the refusal paths, so asking a friend counts as bad
                    // reputation even when nothing is taken.
                    SetBadReputation();
                       
                    break;
            }


        }
        
        //rep graphic part
        int mathSetGraphicPos =  auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation - 50;
        // Places the reputation marker at x = currentReputation - 50 with a fixed y of -12.5;
        // reputation 65 puts it at x 15 and reputation 0 at x -50.
        DiplomaticChatPanel.transform.GetChild(8).GetChild(5).GetComponent<RectTransform>().anchoredPosition = new Vector2(mathSetGraphicPos, -12.5f);

        // Stance bands are [0, 40) hostile in dark red, [40, 80) neutral in grey and 80 or more
        // friendly in teal. A negative reputation matches no band and leaves the label text
        // unchanged.
        if (auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation >= 0 && auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation < 40)
        {
            DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().text = GetNPCSurvivorStance(0);
            DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().color = new Color(0.5f, 0f, 0f);
        }

        if (auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation >= 40 && auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation < 80)
        {
            DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().text = GetNPCSurvivorStance(1);
            DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().color = new Color(0.5f, 0.5f, 0.5f);
        }

        if (auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation >= 80)
        {
            DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().text = GetNPCSurvivorStance(2);
            DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().color = new Color(0f, 0.5f, 0.5f);
        }

    }

    /// <summary>
    /// Shows the player's inventory so items can be chosen for an offer, first refreshing the
    /// carry-weight text and the item list of auxPlayerInDiplomacy. The selection it produces is
    /// consumed by PressOfferSelectedItems.
    /// </summary>
    private void RefreshDiplomaticOfferPanel()
    {

        InventoryUI.SetActive(true);
        InventoryUI.transform.GetChild(3).GetComponent<Text>().text = GetCurrentAndMaxCarryValue(); //update carry weight
        RefreshInventoryOfSelectedCharacterGroup(auxPlayerInDiplomacy); //update inventory
    }

    /// <summary>
    /// Resolves an offer using the items in indexOfItemsSelectedToThrowAway. A non-empty selection
    /// that is not only wood counts as a good offer; anything else is a bad offer. In both cases
    /// the selected items are removed, the inventory closes and the chat options are locked.
    /// </summary>
    public void PressOfferSelectedItems()
    {
        if (indexOfItemsSelectedToThrowAway.Count > 0 && !auxPlayerInDiplomacy.GetComponent<CharacterGroup>().IndexAreJustWood(indexOfItemsSelectedToThrowAway))
        {

            // The stance is chosen from reputation before the offer is applied, and currentStance
            // keeps that value even if the offer moves reputation into another band.
            if (auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation >= 0 && auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation < 40)
            {

                currentStance = 0;
                DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().text = GetNPCSurvivorStance(0);
                DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().color = new Color(0.5f, 0f, 0f);

                DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = HostileInteractionAfterGoodOffer();

                // In the hostile band even a good offer leaves the NPC at behaviour 2, with its
                // hostile counter reset to 6.
                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentBehaviourNPC = 2; //hostile npcs
                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().ResetHostileCounter(6);

            }

            if (auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation >= 40 && auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation < 80)
            {

                currentStance = 1;
                DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().text = GetNPCSurvivorStance(1);
                DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().color = new Color(0.5f, 0.5f, 0.5f);

                DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = NeutralInteractionAfterGoodOffer();

            }

            if (auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation >= 80)
            {

                currentStance = 2;
                DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().text = GetNPCSurvivorStance(2);
                DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().color = new Color(0f, 0.5f, 0.5f);

                DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = FriendlyInteractionAfterGoodOffer();

            }

            // The reputation change equals the number of selected items; three items pass 3 to
            // SetReputation.
            auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().SetReputation(indexOfItemsSelectedToThrowAway.Count);
            SetGoodReputation();

            //rep graphic part
            int mathSetGraphicPos =  auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation - 50;
            // Recomputed after the change because the offer can cross a band boundary: reputation
            // 38 plus 3 items gives 41, which moves the label from hostile to neutral.
            DiplomaticChatPanel.transform.GetChild(8).GetChild(5).GetComponent<RectTransform>().anchoredPosition = new Vector2(mathSetGraphicPos, -12.5f);

            if (auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation >= 0 && auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation < 40)
            {
                DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().text = GetNPCSurvivorStance(0);
                DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().color = new Color(0.5f, 0f, 0f);
            }

            if (auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation >= 40 && auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation < 80)
            {
                DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().text = GetNPCSurvivorStance(1);
                DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().color = new Color(0.5f, 0.5f, 0.5f);
            }

            if (auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation >= 80)
            {
                DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().text = GetNPCSurvivorStance(2);
                DiplomaticChatPanel.transform.GetChild(8).GetChild(6).GetComponent<Text>().color = new Color(0f, 0.5f, 0.5f);
            }

        }
        else
        {
            // Bad offer: only the hostile band reacts, switching the NPC to behaviour 1 with
            // counter 5 and counting bad reputation.
            if (auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation >= 0 && auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation < 40)
            {

                DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = HostileInteractionAfterBadOffer();

                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentBehaviourNPC = 1; //neutral npcs
                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().ResetHostileCounter(5);

                SetBadReputation(); //rep check
            }

            if (auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation >= 40 && auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation < 80)
            {

                // Neutral and friendly NPCs show the same replies as after a good offer, and their
                // reputation and behaviour are left unchanged.
                DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = NeutralInteractionAfterGoodOffer();

            }

            if (auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentReputation >= 80)
            {

                DiplomaticChatPanel.transform.GetChild(6).GetChild(0).GetComponent<Text>().text = FriendlyInteractionAfterGoodOffer();

            }
        }

        // Runs for both good and bad offers, so a wood-only selection is still taken from the
        // player's inventory.
        auxPlayerInDiplomacy.GetComponent<CharacterGroup>().RemoveItemsWithId(indexOfItemsSelectedToThrowAway);
        InventoryUI.SetActive(false);
        itemFoundSound.Play();
        RefreshAfterDiplomaticChoice();
    }

    /// <summary>
    /// Compares the player's alive characters with the NPC group's full character list and returns
    /// 0, 3, 6 or 9. The thresholds are truncated to int: against 3 NPCs, 1.5x is 4, 2x is 6 and 3x
    /// is 9, so 4 or 5 players give 3, 6 to 8 give 6, 9 or more give 9, and fewer than 4 give 0.
    /// </summary>
    private int ValueOfChanceOfRobbing(GameObject playerGroup, GameObject otherGroup)
    {

        if (playerGroup.GetComponent<CharacterGroup>().ListOfAliveCharacters().Count >= (int)(otherGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count * 1.5f) && playerGroup.GetComponent<CharacterGroup>().ListOfAliveCharacters().Count < (int)(otherGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count * 2f))
        {
            return 3;
        }

        if (playerGroup.GetComponent<CharacterGroup>().ListOfAliveCharacters().Count >= (int)(otherGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count * 2f) && playerGroup.GetComponent<CharacterGroup>().ListOfAliveCharacters().Count < (int)(otherGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count * 3f))
        {
            return 6;
        }

        // With an empty NPC list every threshold is 0, the two bounded checks fail and this one
        // returns 9 for any player group.
        if (playerGroup.GetComponent<CharacterGroup>().ListOfAliveCharacters().Count >= (int)(otherGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count * 3f))
        {
            return 9;
        }

        return 0;
    }

    /// <summary>
    /// Gives the player random resources from a robbery unless the inventory is full, in which case
    /// only the full-inventory message is shown.
    /// </summary>
    private void PlayerGetResourcesFromNPC()
    {
        if (auxPlayerInDiplomacy.GetComponent<CharacterGroup>().InventoryIsFull())
        {
            SetMessageInventoryIsFull();
        }
        else
        {
            auxPlayerInDiplomacy.GetComponent<CharacterGroup>().GetRandomResourcesFromRob();
            SetNotificationGroupRobbedNPC(auxPlayerInDiplomacy);
            SetMessageRobbedNPC();
        }
    }

    /// <summary>
    /// Same flow as the resource robbery, but for supplies.
    /// </summary>
    private void PlayerGetSuppliesFromNPC()
    {
        if (auxPlayerInDiplomacy.GetComponent<CharacterGroup>().InventoryIsFull())
        {
            SetMessageInventoryIsFull();
        }
        else
        {
            auxPlayerInDiplomacy.GetComponent<CharacterGroup>().GetRandomSuppliesFromRob();
            SetNotificationGroupRobbedNPC(auxPlayerInDiplomacy);
            SetMessageRobbedSuppliesNPC();
        }
    }

    /// <summary>
    /// The survivor cap is checked against the total of player survivors across the map, not just
    /// this group's size. The new character uses survivorID_Found, so that field must hold a
    /// suitable ID when the ask resolves.
    /// </summary>
    private void PlayerGetANewSurvivorFromNPC()
    {
        if (mapGenerator.GetTotalNumberOfPlayerSurvivors() >= GetCharacterMaxLimit())
        {
            SetMessageMaxSurvivorReached();
        }
        else
        {
            auxPlayerInDiplomacy.GetComponent<CharacterGroup>().AddNewCharacterBasedWithID(survivorID_Found);
            SetMessageRobbedSurvivorNPC();
            RefreshUICharacterSelected();
        }
    }

    /// <summary>
    /// Closes the chat. When chooseDiplomacy is -1 and the stance is hostile, a defender NPC's
    /// hostile counter is reset to 6 and it becomes behaviour 1; other stances and behaviours are
    /// left as they are.
    /// </summary>
    public void PressContinueDiplomaticChat()
    {
        if (chooseDiplomacy == -1)
        {

            //reset behaviours after player thrown stuff at them(WITH SOME ACTION) and left

            switch (currentStance)
            {
                case 0:

                    if (auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().CharacterGroupBehavior == CharacterGroup.GroupBehavior.defender)
                    {

                        auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().ResetHostileCounter(6);
                        auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentBehaviourNPC = 1;

                    }

                    break;

            }

        }

        soundClickSelect.Play();
        DiplomaticChatPanel.SetActive(false);
    }

    /// <summary>
    /// Accepts an NPC event. Event 0 costs the player one character and 5 morale; event 1 empties
    /// the player's inventory and costs 2 morale. In both, the NPC loses its action points, becomes
    /// a behaviour 2 raider in group state 3, and the panel closes before saving.
    /// </summary>
    public void PressAcceptDiplomaticChat()
    {

        if (messageToPlayerEvent == 0)
        {
            // With a character selected, the one at currentSelectedCharacterIndex leaves;
            // otherwise RemoveRandomCharacter picks one.
            if (hasSelectedACharacter)
            {
                auxPlayerInDiplomacy.GetComponent<CharacterGroup>().RemoveCharacterAt(currentSelectedCharacterIndex);
                auxPlayerInDiplomacy.GetComponent<CharacterGroup>().SetMorale(-5);
                auxPlayerInDiplomacy.GetComponent<CharacterGroup>().UpdateCharacterGroup(0);
                PlaySurvivorLeavingSadSong();
                Debug.Log("Raid was sucessful removed char");
                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().actionPoints = 0;
                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentBehaviourNPC = 2;
                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().CharacterGroupBehavior = CharacterGroup.GroupBehavior.raider;
                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().SetGroupState(3);
                // The NPC gains a new CharacterStats built from the current difficulty, then the
                // character card is closed since the shown character may be gone.
                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetListOfCharacters().Add(new CharacterStats(GetGameDifficulty(), true));
                OnClick_CloseCharacterCard();
            }
            else
            {
                auxPlayerInDiplomacy.GetComponent<CharacterGroup>().RemoveRandomCharacter();
                auxPlayerInDiplomacy.GetComponent<CharacterGroup>().SetMorale(-5);
                auxPlayerInDiplomacy.GetComponent<CharacterGroup>().UpdateCharacterGroup(0);
                PlaySurvivorLeavingSadSong();
                Debug.Log("Raid was sucessful random char removed");
                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().actionPoints = 0;
                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentBehaviourNPC = 2;
                // The random-removal path also calls AddNewNPCSurvivor before appending the new
                // CharacterStats, unlike the selected-character path.
                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().AddNewNPCSurvivor();
                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().CharacterGroupBehavior = CharacterGroup.GroupBehavior.raider;
                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().SetGroupState(3);
                auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().GetListOfCharacters().Add(new CharacterStats(GetGameDifficulty(), true));
                OnClick_CloseCharacterCard();
            }
        }

        if (messageToPlayerEvent == 1)
        {

            auxPlayerInDiplomacy.GetComponent<CharacterGroup>().ClearInventory();
            // The inventory view is only rebuilt if it is open, using
            // mapGenerator.selectedCharacterGroup rather than auxPlayerInDiplomacy.
            if (InventoryUI.activeSelf)
                RefreshInventoryOfSelectedCharacterGroup(mapGenerator.selectedCharacterGroup);
            auxPlayerInDiplomacy.GetComponent<CharacterGroup>().SetMorale(-2);
            auxPlayerInDiplomacy.GetComponent<CharacterGroup>().UpdateCharacterGroup(0);
            Debug.Log("Raid was sucessful on characer group");
            auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().actionPoints = 0;
            auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentBehaviourNPC = 2;
            auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().CharacterGroupBehavior = CharacterGroup.GroupBehavior.raider;
            auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().SetGroupState(3);
        }

        soundClickSelect.Play();
        DiplomaticChatPanel.SetActive(false);
        if (auxPlayerInDiplomacy != null)
            auxPlayerInDiplomacy.GetComponent<CharacterGroup>().UpdateCharacterGroup(0);
        if (auxPlayerInDiplomacy != null)
            auxPlayerInDiplomacy.GetComponent<CharacterGroup>().UpdateCharacterGroup(0);
        RefreshUICharacterSelected();
        // StartCoroutine by name needs an IEnumerator method called SaveLateGame on this
        // component; the save starts after all outcome changes are applied.
        StartCoroutine("SaveLateGame");
    }

    /// <summary>
    /// Refuses an NPC event. Both event values set the NPC to behaviour 1 and make it a raider,
    /// then the panel closes, the UI refreshes and a save starts.
    /// </summary>
    public void PressRefuseDiplomaticChat()
    {

        if (messageToPlayerEvent == 0)
        {
            auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentBehaviourNPC = 1;
            auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().CharacterGroupBehavior = CharacterGroup.GroupBehavior.raider;
            Debug.Log("Raider turned hostile and will engage!");
        }

        if (messageToPlayerEvent == 1)
        {
            auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().currentBehaviourNPC = 1; //neutral npcs
            auxNPCCharInDiplomacy.GetComponent<CharacterGroup>().CharacterGroupBehavior = CharacterGroup.GroupBehavior.raider;
            Debug.Log("Raider turned hostile and will engage!");
        }

        soundClickSelect.Play();
        DiplomaticChatPanel.SetActive(false);
        if (auxPlayerInDiplomacy != null)
            auxPlayerInDiplomacy.GetComponent<CharacterGroup>().UpdateCharacterGroup(0);
        if (auxPlayerInDiplomacy != null)
            auxPlayerInDiplomacy.GetComponent<CharacterGroup>().UpdateCharacterGroup(0);
        RefreshUICharacterSelected();
        StartCoroutine("SaveLateGame");
    }

    /// <summary>
    /// Locks the chat after a resolved ask or offer: both option sets are greyed out and made
    /// unclickable, children 19 and 20 are hidden and child 21 is shown, so the player cannot
    /// choose again in the same chat.
    /// </summary>
    private void RefreshAfterDiplomaticChoice()
    {
        SetNoNPCInteraction();
        SetNoPlayerInteraction();

        DiplomaticChatPanel.transform.GetChild(19).gameObject.SetActive(false);
        DiplomaticChatPanel.transform.GetChild(20).gameObject.SetActive(false);
        DiplomaticChatPanel.transform.GetChild(21).gameObject.SetActive(true);
    }

    /// <summary>
    /// Greys out the player option texts at children 9 to 13 and turns off raycastTarget, so they
    /// stop receiving clicks; reordering the panel's children would change which elements are
    /// affected.
    /// </summary>
    private void SetNoPlayerInteraction()
    {
        DiplomaticChatPanel.transform.GetChild(9).GetComponent<Text>().color = new Color(0.125f, 0.125f, 0.125f);
        DiplomaticChatPanel.transform.GetChild(10).GetComponent<Text>().color = new Color(0.125f, 0.125f, 0.125f);
        DiplomaticChatPanel.transform.GetChild(11).GetComponent<Text>().color = new Color(0.125f, 0.125f, 0.125f);
        DiplomaticChatPanel.transform.GetChild(12).GetComponent<Text>().color = new Color(0.125f, 0.125f, 0.125f);
        DiplomaticChatPanel.transform.GetChild(13).GetComponent<Text>().color = new Color(0.125f, 0.125f, 0.125f);

        DiplomaticChatPanel.transform.GetChild(9).GetComponent<Text>().raycastTarget = false;
        DiplomaticChatPanel.transform.GetChild(10).GetComponent<Text>().raycastTarget = false;
        DiplomaticChatPanel.transform.GetChild(11).GetComponent<Text>().raycastTarget = false;
        DiplomaticChatPanel.transform.GetChild(12).GetComponent<Text>().raycastTarget = false;
        DiplomaticChatPanel.transform.GetChild(13).GetComponent<Text>().raycastTarget = false;
    }

    /// <summary>
    /// Same treatment for the NPC option texts at children 14 to 18.
    /// </summary>
    private void SetNoNPCInteraction()
    {
        DiplomaticChatPanel.transform.GetChild(14).GetComponent<Text>().color = new Color(0.125f, 0.125f, 0.125f);
        DiplomaticChatPanel.transform.GetChild(15).GetComponent<Text>().color = new Color(0.125f, 0.125f, 0.125f);
        DiplomaticChatPanel.transform.GetChild(16).GetComponent<Text>().color = new Color(0.125f, 0.125f, 0.125f);
        DiplomaticChatPanel.transform.GetChild(17).GetComponent<Text>().color = new Color(0.125f, 0.125f, 0.125f);
        DiplomaticChatPanel.transform.GetChild(18).GetComponent<Text>().color = new Color(0.125f, 0.125f, 0.125f);

        DiplomaticChatPanel.transform.GetChild(14).GetComponent<Text>().raycastTarget = false;
        DiplomaticChatPanel.transform.GetChild(15).GetComponent<Text>().raycastTarget = false;
        DiplomaticChatPanel.transform.GetChild(16).GetComponent<Text>().raycastTarget = false;
        DiplomaticChatPanel.transform.GetChild(17).GetComponent<Text>().raycastTarget = false;
        DiplomaticChatPanel.transform.GetChild(18).GetComponent<Text>().raycastTarget = false;
    }

}

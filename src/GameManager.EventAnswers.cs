/*
 * Applies the outcome of the answer a player picks in an event panel. A single handler switches on
 * currentEventNumber and then on answerNumber, and changes the characters, inventory, morale,
 * zombies, map locations or quest slots involved. Events 1 to 3 act on characterGroupInEvent and
 * the member at currentCharacterIndexInEvent. Most later events act on auxCharacterInEvent and
 * auxCharacterStats, and the encounter events from 200 also change auxNPCGroupInEvent, so those
 * fields must be set before the button calls in. Many outcomes roll UnityEngine.Random.Range
 * against a stat or a fixed cut-off, and some queue a follow-up event through a delayed coroutine
 * so quest lines chain across panels; every call then refreshes the open UI, hides the event panel
 * and starts a save coroutine.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;

public partial class GameManager : MonoBehaviour
{
    #region -----------------EVENTS-----------------


    

    /// <summary>
    /// Entry point for an event answer button; answerNumber is the button's index, and the cases
    /// only test 0, 1 or 2. An answer that matches no branch changes nothing inside the switch but
    /// still runs the closing refresh, panel hide and save. An event number that matches no case
    /// does the same, because the switch has no default.
    /// </summary>
    public void OnClick_ChooseCharacterEventAnswer(int answerNumber)
    {
        // The click sound plays before any outcome is worked out, so it is heard even for events
        // whose answers change nothing.
        soundClickSelect.Play();
        // The case is picked by currentEventNumber alone. Cases 1 to 23 are the random events, 27
        // to 108 location events, 200 and up encounters, negotiations and the quest chains that
        // write into GetQuests() slots.
        switch (currentEventNumber)
        {
            #region --------------------EVENT 1 - Character Has Minor Infection---------------------------
            // Event 1 reads characterGroupInEvent and indexes its character list with
            // currentCharacterIndexInEvent, so both must point at the infected member before the
            // answer arrives. Only answers 0 and 2 have branches here; answer 1 leaves the
            // character unchanged.
            case 1:
                //heal charastic - amputate
                if (answerNumber == 0)
                {
                    //Based on Characters perks infection cure can decrease
                    bool didSurviveAmputation = false;
                    // Survival odds for the amputation: a value is drawn from 0 up to
                    // heavyInfectionLimit - 1, and 0 or 1 means death, so raising the limit lowers
                    // the risk. The base of 5 gives a 2 in 5 (40%) death chance. A butcher perk
                    // adds 2 (2 in 7), a doctor adds 3 (2 in 8, 25%), and both together make 10, a
                    // 20% risk.
                    int heavyInfectionLimit = 5;
                    if (characterGroupInEvent.GetComponent<CharacterGroup>().HasButcherPerkSomeone())
                    {
                        heavyInfectionLimit += 2;
                    }
                    if (characterGroupInEvent.GetComponent<CharacterGroup>().HasDoctor())
                    {
                        heavyInfectionLimit += 3;
                    }
                    // Range with int bounds leaves out the upper bound, so exactly two of the
                    // heavyInfectionLimit possible values fall under 2. The bool is written on
                    // both sides, so its starting value never decides the result.
                    if (UnityEngine.Random.Range(0, heavyInfectionLimit) < 2)
                    {
                        didSurviveAmputation = false;
                    }
                    else
                    {
                        didSurviveAmputation = true;
                    }

                    if (didSurviveAmputation)
                    {
                        // On survival the limb is removed and the message is built from the same
                        // character. Morale drops by 10 through the overload that also takes the
                        // character's index, unlike the group-wide drop of 10 used when the
                        // character dies.
                        characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent].AmputateInfectedLimb();
                        SetMessageCharacterDidSurviveAmputation(characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent]);
                        characterGroupInEvent.GetComponent<CharacterGroup>().SetMorale(-10, currentCharacterIndexInEvent);

                        // The amputation tooltip is shown only while tooltips are on and
                        // alreadyShowTutorialAfterAmputation is false; in any other state the
                        // tooltip object is hidden. This handler reads the flag but never sets it.
                        if (hasShowTooltips && alreadyShowTutorialAfterAmputation == false)
                        {
                            TooltipsTutorialAfterAmputation.SetActive(true);
                        }
                        else
                        {
                            //already showed tooltip before and will just turn off
                            TooltipsTutorialAfterAmputation.SetActive(false);
                        }
                    }
                    else
                    {
                        // Death path: the character takes 100 damage, the same amount every death
                        // outcome in this handler uses. With auto-unequip on, the character's
                        // equipped items go back to the group inventory before the death message
                        // is built from the same character.
                        characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent].GetHit(100);
                        if (GetHasAutoUnequip())
                        {
                            characterGroupInEvent.GetComponent<CharacterGroup>().SendEquipedItemsToInventory(characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent]);
                        }
                        //lose character and trow message
                        SetMessageCharacterDidNotSurviveAmputation(characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent]);
                        // The death sound is picked by the character's gender flag, and both
                        // branches then play the same sad song.
                        if (characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent].GetIsFemale())
                        {
                            GetRandomFemaleDeathSound();
                            PlaySurvivorDeadSadSong();
                        }
                        else
                        {
                            GetRandomMaleDeathSound();
                            PlaySurvivorDeadSadSong();
                        }

                        // The remembrance line is spoken by a random living member of
                        // mapGenerator.selectedCharacterGroup, which need not be the group in the
                        // event. The speech index is Range(0, Length), so GetRestInPeaceSpeechs
                        // must hold at least one entry. When no group is selected, nothing is
                        // said.
                        if (mapGenerator.selectedCharacterGroup != null)
                        {
                            SetCharacterCardSpeech(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), GetRestInPeaceSpeechs()[UnityEngine.Random.Range(0, GetRestInPeaceSpeechs().Length)]);
                        }

                        // Group-wide morale loss of 10, applied once the death has been processed.
                        characterGroupInEvent.GetComponent<CharacterGroup>().SetMorale(-10);
                    }
                }
                //Let die
                if (answerNumber == 2)
                {
                    // Answer 2 runs the death sequence without the amputation roll or a death
                    // message: 100 damage, optional auto-unequip, a gendered death sound with the
                    // sad song, a random remembrance speech and a group-wide morale loss of 10.
                    characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent].GetHit(100);
                    if (GetHasAutoUnequip())
                    {
                        characterGroupInEvent.GetComponent<CharacterGroup>().SendEquipedItemsToInventory(characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent]);
                    }
                    if (characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent].GetIsFemale())
                    {
                        GetRandomFemaleDeathSound();
                        PlaySurvivorDeadSadSong();
                    }
                    else
                    {
                        GetRandomMaleDeathSound();
                        PlaySurvivorDeadSadSong();
                    }

                    if (mapGenerator.selectedCharacterGroup != null)
                    {
                        SetCharacterCardSpeech(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), GetRestInPeaceSpeechs()[UnityEngine.Random.Range(0, GetRestInPeaceSpeechs().Length)]);
                    }
                    characterGroupInEvent.GetComponent<CharacterGroup>().SetMorale(-10);
                }
                break;
            #endregion
            #region --------------------EVENT 2----------------------------


            //Event 2 - character is sick and infected
            case 2:
                //Let character leave
                if (answerNumber == 0)
                {
                    // Answer 0 lets the character go. The character takes the same 100 damage as a
                    // death and is also flagged with isCharacterLeaving. The leaving song plays
                    // instead of a death sound.
                    characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent].GetHit(100);
                    if (GetHasAutoUnequip())
                    {
                        characterGroupInEvent.GetComponent<CharacterGroup>().SendEquipedItemsToInventory(characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent]);
                    }
                    characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent].isCharacterLeaving = true;

                    PlaySurvivorLeavingSadSong();

                    // Leaving costs the group 5 morale, half the loss of a death in event 1.
                    characterGroupInEvent.GetComponent<CharacterGroup>().SetMorale(-5);

                    if (mapGenerator.selectedCharacterGroup != null)
                    {
                        // The leaving speech is fixed at index 1 of GetRestInPeaceSpeechs instead
                        // of a random pick, so that array needs at least two entries.
                        SetCharacterCardSpeech(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), GetRestInPeaceSpeechs()[1]);
                    }
                }
                //Let die
                if (answerNumber == 2)
                {
                    // Answer 2 is event 1's death sequence with a smaller group-wide morale loss
                    // of 5. Answer 1 has no branch.
                    characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent].GetHit(100);
                    if (GetHasAutoUnequip())
                    {
                        characterGroupInEvent.GetComponent<CharacterGroup>().SendEquipedItemsToInventory(characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent]);
                    }
                    if (characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent].GetIsFemale())
                    {
                        GetRandomFemaleDeathSound();
                        PlaySurvivorDeadSadSong();
                    }
                    else
                    {
                        GetRandomMaleDeathSound();
                        PlaySurvivorDeadSadSong();
                    }

                    if (mapGenerator.selectedCharacterGroup != null)
                    {
                        SetCharacterCardSpeech(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), GetRestInPeaceSpeechs()[UnityEngine.Random.Range(0, GetRestInPeaceSpeechs().Length)]);
                    }

                    characterGroupInEvent.GetComponent<CharacterGroup>().SetMorale(-5);
                }
                break;
            #endregion
            #region --------------------EVENT 3 - Survivot dying---------------------------
            //Event 3 - Survivors are dying
            case 3:
                //Survivor left - leave them die
                if (answerNumber == 0)
                {
                    // Event 3 mirrors event 2. Answer 0 is the leaving path with speech index 1,
                    // answer 2 the death path with a random speech, and both cost 5 morale.
                    characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent].GetHit(100);
                    if (GetHasAutoUnequip())
                    {
                        characterGroupInEvent.GetComponent<CharacterGroup>().SendEquipedItemsToInventory(characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent]);
                    }
                    characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent].isCharacterLeaving = true;

                    PlaySurvivorLeavingSadSong();
                    if (mapGenerator.selectedCharacterGroup != null)
                    {
                        SetCharacterCardSpeech(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), GetRestInPeaceSpeechs()[1]);
                    }
                    characterGroupInEvent.GetComponent<CharacterGroup>().SetMorale(-5);
                }
                if (answerNumber == 2)
                {
                    // Here the morale change runs before the remembrance speech, while event 2
                    // runs it after; the speech is spoken by the selected group either way.
                    characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent].GetHit(100);
                    if (GetHasAutoUnequip())
                    {
                        characterGroupInEvent.GetComponent<CharacterGroup>().SendEquipedItemsToInventory(characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent]);
                    }
                    if (characterGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters()[currentCharacterIndexInEvent].GetIsFemale())
                    {
                        GetRandomFemaleDeathSound();
                        PlaySurvivorDeadSadSong();
                    }
                    else
                    {
                        GetRandomMaleDeathSound();
                        PlaySurvivorDeadSadSong();
                    }
                    characterGroupInEvent.GetComponent<CharacterGroup>().SetMorale(-5);

                    if (mapGenerator.selectedCharacterGroup != null)
                    {
                        SetCharacterCardSpeech(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), GetRestInPeaceSpeechs()[UnityEngine.Random.Range(0, GetRestInPeaceSpeechs().Length)]);
                    }

                }
                break;
            #endregion
            #region --------------------EVENT 4 - Random Survivos is injured---------------------------
            //Event 4 - Random Survivos is injured
            case 4:
                // Save the survivor - add him to the group
                if (answerNumber == 0)
                {
                    // From event 4 on, outcomes act on auxCharacterInEvent and, where one member
                    // matters, auxCharacterStats. Saving the found survivor adds a character built
                    // from survivorID_Found and raises group morale by 10.
                    auxCharacterInEvent.GetComponent<CharacterGroup>().AddNewCharacterBasedWithID(survivorID_Found);
                    auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(10);
                }
                // Leave him to die
                if (answerNumber == 1)
                {
                    SetMessageSurvivorLeft();
                    // Leaving the survivor costs only 1 morale.
                    auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(-1);
                }
                // Get some Loot - Get some damage
                if (answerNumber == 2)
                {
                    //Random Event - affects only group based - not morale affected
                    int randomEventNumber = UnityEngine.Random.Range(0, 4);
                    // Two-stage roll. Range(0, 4) gives 0 to 3: 0, 2 or 3 (3 in 4) lead to the
                    // search table and 1 (1 in 4) to the escape table. The search table draws
                    // again from 0 to 3, each result a 1 in 4 chance: nothing, location loot,
                    // damage to the group, or loot plus damage.
                    if (randomEventNumber == 0 || randomEventNumber == 2 || randomEventNumber == 3)
                    {
                        int randomEscapeType = UnityEngine.Random.Range(0, 4);
                        if (randomEscapeType == 0)
                        {
                            SetMessageNoLootFromSurvivor();
                        }
                        if (randomEscapeType == 1) //Loot
                        {
                            SetMessageLootFromSurvivor();
                            // Location-based loot is requested with 0 as the argument, the same
                            // value the other stranger events pass; the safe in event 8 passes
                            // survivorNumberInEvent in its place.
                            auxCharacterInEvent.GetComponent<CharacterGroup>().GiveItemToGroupAccordingToLocation(0);
                        }
                        if (randomEscapeType == 2) //Damage
                        {
                            SetMessageNoLootFromSurvivorDamaging();
                            auxCharacterInEvent.GetComponent<CharacterGroup>().CharactersTakeRandomDamage();
                        }
                        if (randomEscapeType == 3) //Loot and Damage
                        {
                            SetMessageLootFromSurvivorDamaging();
                            auxCharacterInEvent.GetComponent<CharacterGroup>().GiveItemToGroupAccordingToLocation(0);
                            auxCharacterInEvent.GetComponent<CharacterGroup>().CharactersTakeRandomDamage();
                        }
                    }
                    if (randomEventNumber == 1) //Let him escape
                    {
                        // Escape table: an even split between a plain escape and an escape that
                        // damages the group.
                        int randomEscapeType = UnityEngine.Random.Range(0, 2);
                        if (randomEscapeType == 0)
                        {
                            SetMessageLoneSurvivorEscaped();
                        }
                        if (randomEscapeType == 1)
                        {
                            SetMessageLoneSurvivorEscapedDamaging();
                            auxCharacterInEvent.GetComponent<CharacterGroup>().CharactersTakeRandomDamage();
                        }
                    }
                }
                break;
            #endregion

            #region --------------------EVENT 5 - Random Survivor has empty gun---------------------------
            //Event 5 - Random Survivor has an empty gun
            case 5:
                //Heal with a medkit and add member
                if (answerNumber == 0)
                {
                    // The survivor joins before any medical item is checked. A first aid kit is
                    // used when the group has one. Otherwise the code goes straight to
                    // RemoveAMedicBag, so this answer relies on the group holding one of the two
                    // items. Either way the medkit sound plays and morale rises by 7.
                    auxCharacterInEvent.GetComponent<CharacterGroup>().AddNewCharacterBasedWithID(survivorID_Found);
                    //check if there is a medkit first
                    if (auxCharacterInEvent.GetComponent<CharacterGroup>().HasFirstAidKit())
                    {
                        //fistKit
                        auxCharacterInEvent.GetComponent<CharacterGroup>().RemoveFirstAidKit();
                        SetMessageFirstKitUsedForCharacter(survivorID_Found);
                        medkitSound.Play();
                    }
                    else
                    {
                        //mediBag
                        auxCharacterInEvent.GetComponent<CharacterGroup>().RemoveAMedicBag();
                        SetMessageMedicBagUsedForCharacter(survivorID_Found);
                        medkitSound.Play();
                    }
                    auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(7);
                }
                // Leave him to die
                if (answerNumber == 1)
                {
                    SetMessageYouLeftTheSurvivor();
                    // Leaving costs 1 morale, as in event 4.
                    auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(-1);
                }
                // Get some Loot - Get some damage
                if (answerNumber == 2)
                {
                    //Random Event - affects only group based - not morale affected
                    int randomEventNumber = UnityEngine.Random.Range(0, 5);
                    //Stole stuff - Loot or nothing
                    if (randomEventNumber == 0 || randomEventNumber == 2 || randomEventNumber == 3 || randomEventNumber == 4)
                    {
                        // Range(0, 5) sends 0, 2, 3 and 4 (4 in 5) to this table. Unlike event 4,
                        // this table has no damage result, only an even split between nothing and
                        // location loot.
                        int randomEscapeType = UnityEngine.Random.Range(0, 2);
                        if (randomEscapeType == 0)
                        {
                            SetMessageNoLootFromSurvivor();
                        }
                        if (randomEscapeType == 1)
                        {
                            SetMessageLootFromSurvivor();
                            auxCharacterInEvent.GetComponent<CharacterGroup>().GiveItemToGroupAccordingToLocation(0);
                        }
                    }
                    // The remaining 1 in 5 uses the same escape table as event 4, where half the
                    // escapes damage the group.
                    if (randomEventNumber == 1)
                    {
                        int randomEscapeType = UnityEngine.Random.Range(0, 2);
                        if (randomEscapeType == 0)
                        {
                            SetMessageLoneSurvivorEscaped();
                        }
                        if (randomEscapeType == 1)
                        {
                            SetMessageLoneSurvivorEscapedDamaging();
                            auxCharacterInEvent.GetComponent<CharacterGroup>().CharactersTakeRandomDamage();
                        }
                    }
                }
                break;
            #endregion

            #region --------------------EVENT 6 - Random Survivor is injured---------------------------

            //Event 6 - Random Survivor has a limb injury
            case 6:
                //Help the Survivor - amputation - can shuffle and loose character or gain one -maybe a malus like character speech
                if (answerNumber == 0)
                {
                    // Same survival roll as event 1, but using the butcher perk and doctor of
                    // auxCharacterInEvent: 2 in heavyInfectionLimit chance that the stranger dies.
                    // A death costs 3 morale. A survivor joins through the amputated variant of
                    // the add call and raises morale by 5.
                    bool didSurviveAmputation = false;
                    int heavyInfectionLimit = 5;
                    if (auxCharacterInEvent.GetComponent<CharacterGroup>().HasButcherPerkSomeone())
                    {
                        heavyInfectionLimit += 2;
                    }
                    if (auxCharacterInEvent.GetComponent<CharacterGroup>().HasDoctor())
                    {
                        heavyInfectionLimit += 3;
                    }
                    if (UnityEngine.Random.Range(0, heavyInfectionLimit) < 2)
                    {
                        didSurviveAmputation = false;
                    }
                    else
                    {
                        didSurviveAmputation = true;
                    }

                    if (didSurviveAmputation == false)
                    {
                        SetMessageSurvivorDidNotSurviveAmputation();
                        auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(-3);
                    }
                    else
                    {
                        SetMessageSurvivorDidSurviveAmputationAndJoinYou();
                        auxCharacterInEvent.GetComponent<CharacterGroup>().AddNewAmputatedCharacterBasedWithID(survivorID_Found);
                        auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(5);
                    }
                }
                //Leaving the survivor
                if (answerNumber == 1)
                {
                    // Leaving this survivor has no morale cost, unlike events 4 and 5.
                    SetMessageYouLeftTheSurvivor();
                }

                if (answerNumber == 2)
                {
                    // Stealing is a coin flip: 0 gives location loot and 1 gives nothing. Neither
                    // result causes damage or changes morale.
                    int randomGeneratedNumber = UnityEngine.Random.Range(0, 2);
                    if (randomGeneratedNumber == 0)
                    {
                        SetMessageSurvivorHadItemsToSteal();
                        auxCharacterInEvent.GetComponent<CharacterGroup>().GiveItemToGroupAccordingToLocation(0);
                    }
                    if (randomGeneratedNumber == 1)
                    {
                        SetMessageSurvivorHadNoItemsToSteal();
                    }
                }
                break;
            #endregion

            #region --------------------EVENT 7 - Random Survivor is in danger---------------------------
            //Event 7 - Random Survivor is in danger
            case 7:
                //Help the survivor - add him to the group 3 outcomes
                if (answerNumber == 0)
                {
                    //1 item lost, 1 item collected, survivor leaves
                    //add food, device or weapon - survivor leaves
                    //take the equipped weapon - survivor leaves

                    int randomEventNumber = UnityEngine.Random.Range(0, 4);
                    // Helping draws Range(0, 4). 0, 1 or 3 (3 in 4) mean the survivor thanks the
                    // group and leaves, followed by a coin flip between location loot with 2
                    // morale and no item with 1 morale. 2 (1 in 4) means the survivor joins with 2
                    // morale. A helped survivor joins one time in four and leaves an item three
                    // times in eight.
                    if (randomEventNumber == 0 || randomEventNumber == 1 || randomEventNumber == 3)
                    {
                        //take a weapon, add a random food and device
                        int randomEventNumber2 = UnityEngine.Random.Range(0, 2);
                        if (randomEventNumber2 == 0)
                        {
                            auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(2);
                            SetMessageSurvivorThankYouAndLeft();
                            auxCharacterInEvent.GetComponent<CharacterGroup>().GiveItemToGroupAccordingToLocation(0);
                        }
                        else
                        {
                            SetMessageSurvivorThankYouAndLeftNoItem();
                            auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(1);
                        }

                    }
                    if (randomEventNumber == 2)
                    {
                        //decides to join you
                        SetMessageSurvivorThankYouAndLeftAndDecideToJoin();
                        auxCharacterInEvent.GetComponent<CharacterGroup>().AddNewCharacterBasedWithID(survivorID_Found);
                        auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(2);
                    }
                }
                //Leaving the survivor
                if (answerNumber == 1)
                {
                    SetMessageYouLeftTheSurvivor();
                }
                // Steal from him:
                if (answerNumber == 2)
                {
                    // Same coin-flip theft as event 6.
                    int randomGeneratedNumber = UnityEngine.Random.Range(0, 2);
                    if (randomGeneratedNumber == 0)
                    {
                        SetMessageSurvivorHadItemsToSteal();
                        auxCharacterInEvent.GetComponent<CharacterGroup>().GiveItemToGroupAccordingToLocation(0);
                    }
                    if (randomGeneratedNumber == 1)
                    {
                        SetMessageSurvivorHadNoItemsToSteal();
                    }
                }
                break;
            #endregion

            #region --------------------EVENT 8 - Random Locked Safe---------------------------
            //Event 8 - Random Locked safe - need to enable UI Outcome UI
            case 8:
                //Open the safe - CHECK INTELLIGENCE SUCCESS
                if (answerNumber == 0)
                {
                    // Intelligence check: Range(0, 10) gives 0 to 9, and the safe opens when the
                    // roll is below the stat. Intelligence 6 opens it 6 times in 10; 10 or more
                    // always succeeds and 0 never does. Answer 1 has no branch, so that choice
                    // leaves the safe closed.
                    int randomResult = UnityEngine.Random.Range(0, 10);
                    if (randomResult < auxCharacterStats.GetIntelligence())
                    {
                        //SUCESS
                        SetMessageSafeSuccessfulOpen(auxCharacterStats);
                        //reward an item
                        auxCharacterInEvent.GetComponent<CharacterGroup>().GiveItemToGroupAccordingToLocation(survivorNumberInEvent);
                    }
                    else
                    {
                        //fail
                        SetMessageCouldNotOpenSafe(auxCharacterStats);
                    }
                }
                //Tamper the safe
                if (answerNumber == 2)
                {
                    // Tampering draws 0 to 10, eleven outcomes. 0 forces the safe open with loot
                    // (1 in 11). 1 to 6 make noise that brings one zombie to the group's cell (6
                    // in 11). 7 to 10 set off the alarm with two zombies (4 in 11). Both failing
                    // bands play the vault alarm sound.
                    int randomResult = UnityEngine.Random.Range(0, 11);
                    if (randomResult == 0)
                    {
                        //Open by force
                        SetMessageSafeOpenByForce(auxCharacterStats);
                        auxCharacterInEvent.GetComponent<CharacterGroup>().GiveItemToGroupAccordingToLocation(survivorNumberInEvent);
                    }
                    if (randomResult == 1 || randomResult == 2 || randomResult == 3 || randomResult == 4 || randomResult == 5 || randomResult == 6)
                    {
                        //noise attraction + zombie spawn 
                        SetMessageNoiseSafeAtractZombieKilled(auxCharacterStats);
                        mapGenerator.SpawnNumberOfZombies(1, auxCharacterInEvent.GetComponent<CharacterGroup>().currentPositionCell);
                        sound_alarmVault.Play();
                    }
                    if (randomResult == 8 || randomResult == 9 || randomResult == 10 || randomResult == 7)
                    {
                        //fail - ALARM
                        SetMessageAlarmOnSafe();
                        mapGenerator.SpawnNumberOfZombies(2, auxCharacterInEvent.GetComponent<CharacterGroup>().currentPositionCell);
                        sound_alarmVault.Play();
                    }
                }
                break;
            #endregion

            #region --------------------EVENT 9 - Car alarm triggered---------------------------
            //Event 9 - Car alarm triggered
            case 9:
                //Speed Check Success - survivor escaped, fail - zombie attraction
                if (answerNumber == 0)
                {
                    // All three answers use the same 0 to 9 roll against one stat: speed to
                    // escape, intelligence to disable the alarm, focus to hide. Failures spawn
                    // zombies at the group's cell, 2 for a failed escape or hide and 4 for a
                    // failed disable. Successes only show a message.
                    int randomSuccess = UnityEngine.Random.Range(0, 10);
                    if (randomSuccess < auxCharacterStats.GetSpeed())
                    {
                        SetMessageSurvivorSucessEscapeAreaWithCarAlarm(auxCharacterStats);
                    }
                    else
                    {
                        SetMessageSurvivorFailedToEscapeAreaWithCarAlarm(auxCharacterStats);
                        mapGenerator.SpawnNumberOfZombies(2, auxCharacterInEvent.GetComponent<CharacterGroup>().currentPositionCell);
                    }
                }

                // Intelligence Check Success - alarm disabled, Fail - zombies swarm in
                if (answerNumber == 1)
                {
                    int randomSuccess = UnityEngine.Random.Range(0, 10);
                    if (randomSuccess < auxCharacterStats.GetIntelligence())
                    {
                        SetMessageDisableAlarmCarSucessful(auxCharacterStats);
                    }
                    else
                    {
                        SetMessageFailedToDisableCarAlarm(auxCharacterStats);
                        mapGenerator.SpawnNumberOfZombies(4, auxCharacterInEvent.GetComponent<CharacterGroup>().currentPositionCell);
                    }
                }

                // Focus Check Success - survivor hid, fail - zombie attraction
                if (answerNumber == 2)
                {
                    int randomSuccess = UnityEngine.Random.Range(0, 10);
                    if (randomSuccess < auxCharacterStats.GetFocus())
                    {
                        SetMessageHideSucessFromAlarmCar(auxCharacterStats);
                    }
                    else
                    {
                        SetMessageHideFailFromAlarmCar(auxCharacterStats);
                        mapGenerator.SpawnNumberOfZombies(2, auxCharacterInEvent.GetComponent<CharacterGroup>().currentPositionCell);
                    }
                }

                break;
            #endregion

            #region --------------------EVENT 10 - Zombie Ambush---------------------------
            //Event 10 - Zombie ambush and we have no exit
            case 10:
                //Sacrifice survivor for the others
                if (answerNumber == 0)
                {
                    // Sacrifice: the message is built before the 100 damage lands. Auto-unequip
                    // runs after the remembrance speech, here for auxCharacterStats passed
                    // directly. The whole group loses 10 morale.
                    SetMessageCharacterWasNoHopeWasEaten(auxCharacterStats);
                    auxCharacterStats.GetHit(100);
                    if (auxCharacterStats.GetIsFemale())
                    {
                        GetRandomFemaleDeathSound();
                        PlaySurvivorDeadSadSong();
                    }
                    else
                    {
                        GetRandomMaleDeathSound();
                        PlaySurvivorDeadSadSong();
                    }
                    if (mapGenerator.selectedCharacterGroup != null)
                    {
                        SetCharacterCardSpeech(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), GetRestInPeaceSpeechs()[UnityEngine.Random.Range(0, GetRestInPeaceSpeechs().Length)]);
                    }
                    if (GetHasAutoUnequip())
                    {
                        auxCharacterInEvent.GetComponent<CharacterGroup>().SendEquipedItemsToInventory(auxCharacterStats);
                    }
                    auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(-10);
                }
                //Fight to the dead
                if (answerNumber == 1)
                {
                    // Range(0, 20) below 5 is a 1 in 4 chance, and it only counts when the
                    // survivor has more than 2 health. On success the hit is currentHealth - 1, so
                    // a survivor at 8 takes 7, and that survivor's morale rises by 20. Any other
                    // roll, or health of 2 or less, runs the full death sequence.
                    int randomResult = UnityEngine.Random.Range(0, 20);
                    if (randomResult < 5 && auxCharacterStats.currentHealth > 2)
                    {
                        SetMessageSurvivorMiraclousKilledAllZombies(auxCharacterStats);
                        auxCharacterStats.GetHit(auxCharacterStats.currentHealth - 1);
                        auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(20, survivorNumberInEvent);
                    }
                    else
                    {
                        SetMessageSurvivorDiedFightingToTheDead(auxCharacterStats);
                        auxCharacterStats.GetHit(100);
                        if (auxCharacterStats.GetIsFemale())
                        {
                            GetRandomFemaleDeathSound();
                            PlaySurvivorDeadSadSong();
                        }
                        else
                        {
                            GetRandomMaleDeathSound();
                            PlaySurvivorDeadSadSong();
                        }

                        if (mapGenerator.selectedCharacterGroup != null)
                        {
                            SetCharacterCardSpeech(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), GetRestInPeaceSpeechs()[UnityEngine.Random.Range(0, GetRestInPeaceSpeechs().Length)]);
                        }
                        if (GetHasAutoUnequip())
                        {
                            auxCharacterInEvent.GetComponent<CharacterGroup>().SendEquipedItemsToInventory(auxCharacterStats);
                        }
                        auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(-10);
                    }
                }
                //Try to escape through ventilation
                if (answerNumber == 2)
                {
                    // Vent escape is a plain speed check on the 0 to 9 roll. Success raises that
                    // survivor's morale by 20, and failure runs the death sequence with a
                    // group-wide loss of 10.
                    int randomResult = UnityEngine.Random.Range(0, 10);
                    if (randomResult < auxCharacterStats.GetSpeed())
                    {
                        SetMessageSurvivorEscapedThroughVents(auxCharacterStats);
                        auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(20, survivorNumberInEvent);
                    }
                    else
                    {
                        SetMessageSurvivorCouldNotReachVent(auxCharacterStats);
                        auxCharacterStats.GetHit(100);
                        if (auxCharacterStats.GetIsFemale())
                        {
                            GetRandomFemaleDeathSound();
                            PlaySurvivorDeadSadSong();
                        }
                        else
                        {
                            GetRandomMaleDeathSound();
                            PlaySurvivorDeadSadSong();
                        }
                        if (mapGenerator.selectedCharacterGroup != null)
                        {
                            SetCharacterCardSpeech(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), GetRestInPeaceSpeechs()[UnityEngine.Random.Range(0, GetRestInPeaceSpeechs().Length)]);
                        }
                        if (GetHasAutoUnequip())
                        {
                            auxCharacterInEvent.GetComponent<CharacterGroup>().SendEquipedItemsToInventory(auxCharacterStats);
                        }
                        auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(-10);
                    }
                }

                break;
            #endregion

            #region --------------------EVENT 11 - Random Zombie Unique Decision---------------------------
            //Event 11 - You find your belovend zombified spouse / find a zombie with hope
            case 11:
                //Fire away with fury
                if (answerNumber == 0)
                {
                    // Both kill answers only cost the survivor at survivorNumberInEvent morale: 20
                    // for the furious shot, 10 for the humane one. Answer 2 kills the survivor and
                    // costs the group 10 morale, with the morale change placed before the
                    // auto-unequip.
                    SetMessageBrutallyKilledBelovedOne(auxCharacterStats);
                    auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(-20, survivorNumberInEvent);
                }
                //Shot to kill humanely
                if (answerNumber == 1)
                {
                    SetMessageZombieHumaneDeath(auxCharacterStats);
                    auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(-10, survivorNumberInEvent);
                }
                if (answerNumber == 2)
                {
                    SetMessageSurvivorHugedZombie(auxCharacterStats);
                    auxCharacterStats.GetHit(100);
                    if (auxCharacterStats.GetIsFemale())
                    {
                        GetRandomFemaleDeathSound();
                        PlaySurvivorDeadSadSong();
                    }
                    else
                    {
                        GetRandomMaleDeathSound();
                        PlaySurvivorDeadSadSong();
                    }
                    if (mapGenerator.selectedCharacterGroup != null)
                    {
                        SetCharacterCardSpeech(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), GetRestInPeaceSpeechs()[UnityEngine.Random.Range(0, GetRestInPeaceSpeechs().Length)]);
                    }
                    auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(-10);
                    if (GetHasAutoUnequip())
                    {
                        auxCharacterInEvent.GetComponent<CharacterGroup>().SendEquipedItemsToInventory(auxCharacterStats);
                    }
                }
                break;
            #endregion

            #region --------------------EVENT 12 - Celebrity Zombie Appears---------------------------
            //Event 12 - A celebrity appears - get some music :D
            case 12:
                //Fire away with fury - kill them
                //Shot to kill humanely - kill them
                //Bring the zombie home
                if (answerNumber == 0 || answerNumber == 1 || answerNumber == 2)
                {
                    // All three answers share one outcome: the same message and a group morale
                    // gain of 3.
                    SetMessageKilledCelebrity();
                    auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(3);
                }
                break;
            #endregion

            #region --------------------Random Event 13 - Sick Survivor---------------------------


            //Event 13 - Survivor is sick and dangerous - may join you
            case 13:
                //Help wit the flu - may join you
                if (answerNumber == 0)
                {
                    // Helping is a coin flip between the survivor running off and the survivor
                    // joining with 5 morale. Leaving has no cost, and stealing uses the same coin
                    // flip as events 6 and 7.
                    int randomResult = UnityEngine.Random.Range(0, 2);
                    if (randomResult == 0)
                    {
                        SetMessageSurvivorRunOffLikeCrazy();
                    }
                    if (randomResult == 1)
                    {
                        SetMessageTheCharacterJoinYou();
                        auxCharacterInEvent.GetComponent<CharacterGroup>().AddNewCharacterBasedWithID(survivorID_Found);
                        auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(5);
                    }
                }
                //Leaving the survivor
                if (answerNumber == 1)
                {
                    SetMessageSurvivorLeft();
                }
                // Steal from him:
                if (answerNumber == 2)
                {
                    int randomGeneratedNumber = UnityEngine.Random.Range(0, 2);
                    if (randomGeneratedNumber == 0)
                    {
                        SetMessageSurvivorHadItemsToSteal();
                        auxCharacterInEvent.GetComponent<CharacterGroup>().GiveItemToGroupAccordingToLocation(0);
                    }
                    if (randomGeneratedNumber == 1)
                    {
                        SetMessageSurvivorHadNoItemsToSteal();
                    }
                }
                break;
            #endregion

            #region --------------------EVENT 14 - Car has some Loot---------------------------
            //Event 14 - Car has item loot
            case 14:
                //Open car, add item - intelligence check
                if (answerNumber == 0)
                {
                    // Opening the car is an intelligence check on the 0 to 9 roll. Success gives
                    // an item from GiveRandomItem rather than the location-based loot. Failure
                    // spawns 3 zombies and plays the car alarm. Answer 1 has no branch.
                    int randomResult = UnityEngine.Random.Range(0, 10);
                    if (randomResult < auxCharacterStats.GetIntelligence())
                    {
                        SetMessageSuccessfulOpenCarAddItems();
                        auxCharacterInEvent.GetComponent<CharacterGroup>().GiveRandomItem();
                    }
                    else
                    {
                        SetMessageCouldNotOpenTheCar();
                        mapGenerator.SpawnNumberOfZombies(3, auxCharacterInEvent.GetComponent<CharacterGroup>().currentPositionCell);
                        sound_alarmCar.Play();
                    }
                }
                //Smash the window - ADD ITEM - adds noise and alarm - brings zombie to the area
                if (answerNumber == 2)
                {
                    // Smashing the window gives the item every time but also brings 4 zombies and
                    // the car alarm, one more zombie than a failed open.
                    SetMessageWindowsSmashCarItems();
                    auxCharacterInEvent.GetComponent<CharacterGroup>().GiveRandomItem();
                    mapGenerator.SpawnNumberOfZombies(4, auxCharacterInEvent.GetComponent<CharacterGroup>().currentPositionCell);
                    sound_alarmCar.Play();
                }
                break;
            #endregion

            #region --------------------EVENT 15 - Trap with multi choice----------------
            //Event 15 - Take a quick look - Trap with some loot
            case 15:
                //Check agility for a quick run - Get damaged or retrieve
                if (answerNumber == 0)
                {
                    // Answer 0 is a speed check and answer 1 a focus check; success gives a random
                    // item. On failure, damage is only rolled when currentHealth is above 1.
                    // Otherwise damage stays 0, and GetHit(0) and the damage message still run.
                    int randomResult = UnityEngine.Random.Range(0, 10);
                    if (randomResult < auxCharacterStats.GetSpeed())
                    {
                        SetMessageRunAndRetrieveItemSuccessful(auxCharacterStats);
                        auxCharacterInEvent.GetComponent<CharacterGroup>().GiveRandomItem();
                    }
                    else
                    {
                        // The damage range depends on gameDifficulty. At 0 it is Range(1,
                        // currentHealth - 1), so 1 to currentHealth - 2; at 1 and 2 it is Range(1,
                        // currentHealth), so 1 to currentHealth - 1. With currentHealth 6 that is
                        // 1 to 4 on difficulty 0 and 1 to 5 otherwise. Any other difficulty value
                        // leaves damage at 0.
                        int damage = 0;
                        if (auxCharacterStats.currentHealth > 1)
                        {
                            if (gameDifficulty == 0)
                            {
                                damage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth - 1);
                            }
                            if (gameDifficulty == 1)
                            {
                                damage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth);
                            }
                            if (gameDifficulty == 2)
                            {
                                damage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth);
                            }

                            if (auxCharacterStats.currentHealth <= 0)
                            {

                                if (auxCharacterStats.GetIsFemale())
                                {
                                    GetRandomFemaleDeathSound();
                                    PlaySurvivorDeadSadSong();
                                }
                                else
                                {
                                    GetRandomMaleDeathSound();
                                    PlaySurvivorDeadSadSong();
                                }
                                if (mapGenerator.selectedCharacterGroup != null)
                                {
                                    SetCharacterCardSpeech(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), GetRestInPeaceSpeechs()[UnityEngine.Random.Range(0, GetRestInPeaceSpeechs().Length)]);
                                }
                            }
                        }

                        // The hit and its message come after the roll, and the message receives
                        // the same damage value that was applied.
                        auxCharacterStats.GetHit(damage);
                        SetMessageRunFailedZombiesDidDamage(auxCharacterStats, damage);
                    }
                }
                //Check focus to check item unlooted
                if (answerNumber == 1)
                {
                    // Answer 1 repeats answer 0 with focus in place of speed, including the same
                    // damage roll by difficulty. Answer 2 has no branch.
                    int randomResult = UnityEngine.Random.Range(0, 10);
                    if (randomResult < auxCharacterStats.GetFocus())
                    {
                        SetMessageRunAndRetrieveItemSuccessful(auxCharacterStats);
                        auxCharacterInEvent.GetComponent<CharacterGroup>().GiveRandomItem();
                    }
                    else
                    {
                        int damage = 0;
                        if (auxCharacterStats.currentHealth > 1)
                        {
                            if (gameDifficulty == 0)
                            {
                                damage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth - 1);
                            }
                            if (gameDifficulty == 1)
                            {
                                damage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth);
                            }
                            if (gameDifficulty == 2)
                            {
                                damage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth);
                            }

                            if (auxCharacterStats.currentHealth <= 0)
                            {

                                if (auxCharacterStats.GetIsFemale())
                                {
                                    GetRandomFemaleDeathSound();
                                    PlaySurvivorDeadSadSong();
                                }
                                else
                                {
                                    GetRandomMaleDeathSound();
                                    PlaySurvivorDeadSadSong();
                                }
                                if (mapGenerator.selectedCharacterGroup != null)
                                {
                                    SetCharacterCardSpeech(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), GetRestInPeaceSpeechs()[UnityEngine.Random.Range(0, GetRestInPeaceSpeechs().Length)]);
                                }
                            }
                        }
                        auxCharacterStats.GetHit(damage);
                        SetMessageRunFailedZombiesDidDamage(auxCharacterStats, damage);
                    }
                }
                //Leave and enjoy views = do nothing
                break;
            #endregion

            #region --------------------EVENT 16 - Attract zombies in different ways----------------

            //Event 16 Attract the zombie elsewhere or somehow try to excecute them - loot and local exp
            case 16:
                //Deal with them quickly - kill them,  get loot , become an hero 
                if (answerNumber == 0)
                {
                    // Combined check: the 0 to 9 roll must be below the integer average of focus
                    // and strength. Focus 5 and strength 6 give 11 / 2 = 5, a 50% chance. On
                    // success, Range(0, 3) == 0 (1 in 3) adds the survivor, but only while the
                    // player's survivor total is below GetCharacterMaxLimit. Every other success,
                    // including one with a full roster, gives a random item.
                    int randomSuccess = UnityEngine.Random.Range(0, 10);
                    //focus and strength check
                    if (randomSuccess < (auxCharacterStats.GetFocus() + auxCharacterStats.GetStrengh()) / 2)
                    {
                        int randomSuccessReward = UnityEngine.Random.Range(0, 3);
                        if (randomSuccessReward == 0 && mapGenerator.GetTotalNumberOfPlayerSurvivors() < GetCharacterMaxLimit())
                        {
                            SetMessageSurvivorRescuedZombiesKilledJoin();
                            auxCharacterInEvent.GetComponent<CharacterGroup>().AddNewCharacterBasedWithID(survivorID_Found);
                            auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(5);
                        }
                        else
                        {
                            SetMessageSurvivorRescuedZombiesKilledItem();
                            auxCharacterInEvent.GetComponent<CharacterGroup>().GiveRandomItem();
                        }

                    }
                    else
                    {
                        // A failed attempt only shows a message; the survivor flees without
                        // damage, morale or item changes.
                        SetMessageSurvivorsKilledZombiesSurvivorFleed();
                    }
                }

                //Make zombies wander off elsewhere or go restless - item
                if (answerNumber == 1)
                {
                    // Answer 1 uses the group's intelligence from GetGroupIntelligence instead of
                    // one member's stat, with the same join-or-item split and the same roster cap.
                    int randomSuccess = UnityEngine.Random.Range(0, 10);
                    //intelligence check
                    if (randomSuccess < auxCharacterInEvent.GetComponent<CharacterGroup>().GetGroupIntelligence())
                    {
                        int randomSuccessReward = UnityEngine.Random.Range(0, 3);
                        if (randomSuccessReward == 0 && mapGenerator.GetTotalNumberOfPlayerSurvivors() < GetCharacterMaxLimit())
                        {
                            SetMessageZombiesAttractedElsewhereJoin();
                            auxCharacterInEvent.GetComponent<CharacterGroup>().AddNewCharacterBasedWithID(survivorID_Found);
                            auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(5);
                        }
                        else
                        {
                            SetMessageZombiesAttractedElsewhereItem();
                            auxCharacterInEvent.GetComponent<CharacterGroup>().GiveRandomItem();
                        }
                    }
                    else
                    {
                        SetMessageZombiesFailedToBeAttractedSurvivorFleed();
                    }
                }

                //Leave them alone
                break;

            #endregion

            #region --------------------EVENT 17 - ESCAPING ZOMBIES----------------


            //Event 17 Attempt to escape them or handle them
            case 17:
                //Try to escape them - agility and exp gained success
                if (answerNumber == 0)
                {
                    // Escape is a speed check. Success gives that survivor 1 XP and 2 morale.
                    // Failure rolls damage by difficulty, applies it, and only then checks
                    // currentHealth for death. A survivor who lives through the damage still gains
                    // 1 XP.
                    int randomResult = UnityEngine.Random.Range(0, 10);
                    //agility check
                    if (randomResult < auxCharacterStats.GetSpeed())
                    {
                        //move along and survive
                        SetMessageSurvivorEscapedSuccessful(auxCharacterStats);
                        auxCharacterStats.IncreaseXP(1);
                        auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(2, survivorNumberInEvent);
                    }
                    else
                    {
                        //take damage
                        int damage = 0;
                        if (gameDifficulty == 0)
                        {
                            damage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth - 1);
                        }
                        if (gameDifficulty == 1)
                        {
                            damage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth);
                        }
                        if (gameDifficulty == 2)
                        {
                            damage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth);
                        }
                        auxCharacterStats.GetHit(damage);
                        if (auxCharacterStats.currentHealth <= 0)
                        {

                            // This death path plays the sound and speech but, unlike the sacrifice
                            // deaths, neither sends equipment to the inventory nor changes morale.
                            if (auxCharacterStats.GetIsFemale())
                            {
                                GetRandomFemaleDeathSound();
                                PlaySurvivorDeadSadSong();
                            }
                            else
                            {
                                GetRandomMaleDeathSound();
                                PlaySurvivorDeadSadSong();
                            }
                            SetMessageSurvivorTookDamageWhileTryingToEscapeAndDied(auxCharacterStats, damage);
                            if (mapGenerator.selectedCharacterGroup != null)
                            {
                                SetCharacterCardSpeech(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), GetRestInPeaceSpeechs()[UnityEngine.Random.Range(0, GetRestInPeaceSpeechs().Length)]);
                            }
                        }
                        else
                        {
                            SetMessageSurvivorTookDamageWhileTryingToEscape(auxCharacterStats, damage);
                            auxCharacterStats.IncreaseXP(1);
                        }
                    }
                }

                //Try to kill all zombies - chance for survival or death
                if (answerNumber == 1)
                {
                    // The fight check compares the 0 to 9 roll with the value
                    // GetRandomAttackDamage returns. A clean win gives 5 XP and 2 morale. A
                    // survivor who is hurt but lives gets the same 5 XP and no morale change.
                    int randomResult = UnityEngine.Random.Range(0, 10);
                    //attack check
                    if (randomResult < auxCharacterStats.GetRandomAttackDamage())
                    {
                        //becomes an hero
                        SetMessageSurvivorKilledAllTheZombiesNoDamage(auxCharacterStats);
                        auxCharacterStats.IncreaseXP(5);
                        auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(2, survivorNumberInEvent);
                    }
                    else
                    {
                        //take damage

                        int damage = 0;
                        if (gameDifficulty == 0)
                        {
                            damage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth - 1);
                        }
                        if (gameDifficulty == 1)
                        {
                            damage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth);
                        }
                        if (gameDifficulty == 2)
                        {
                            damage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth);
                        }
                        auxCharacterStats.GetHit(damage);
                        if (auxCharacterStats.currentHealth <= 0)
                        {

                            if (auxCharacterStats.GetIsFemale())
                            {
                                GetRandomFemaleDeathSound();
                                PlaySurvivorDeadSadSong();
                            }
                            else
                            {
                                GetRandomMaleDeathSound();
                                PlaySurvivorDeadSadSong();
                            }

                            SetMessageSurvivorDiedFightingZombies(auxCharacterStats, damage);
                            if (mapGenerator.selectedCharacterGroup != null)
                            {
                                SetCharacterCardSpeech(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), GetRestInPeaceSpeechs()[UnityEngine.Random.Range(0, GetRestInPeaceSpeechs().Length)]);
                            }
                        }
                        else
                        {
                            SetMessageSurvivorKilledAllZombies(auxCharacterStats, damage);
                            auxCharacterStats.IncreaseXP(5);
                        }
                    }
                }

                break;
            #endregion

            #region --------------------EVENT 18 - TRAP EXPLOSION ---------------------------
            case 18:
                //Disable the trap - CHECK INTELIGENCE GRENADE POUCH
                if (answerNumber == 0)
                {
                    // Disarming by intelligence (answer 0) or by focus (answer 1) gives the item
                    // with ID 101 and 4 XP on success. On failure the grenade sound plays first,
                    // then the difficulty-based damage is applied and health is checked for death.
                    int randomResult = UnityEngine.Random.Range(0, 10);
                    //intelligence check
                    if (randomResult < auxCharacterStats.GetIntelligence())
                    {
                        SetMessageSurvivorSuccessfulDisableTrap(auxCharacterStats);
                        auxCharacterInEvent.GetComponent<CharacterGroup>().GiveItemToGroupAccordingToID(101);
                        auxCharacterStats.IncreaseXP(4);

                    }
                    else
                    {
                        grenadeExplosionSound.Play();
                        int damage = 0;
                        if (gameDifficulty == 0)
                        {
                            damage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth - 1);
                        }
                        if (gameDifficulty == 1)
                        {
                            damage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth);
                        }
                        if (gameDifficulty == 2)
                        {
                            damage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth);
                        }
                        auxCharacterStats.GetHit(damage);
                        if (auxCharacterStats.currentHealth <= 0)
                        {

                            if (auxCharacterStats.GetIsFemale())
                            {
                                GetRandomFemaleDeathSound();
                                PlaySurvivorDeadSadSong();
                            }
                            else
                            {
                                GetRandomMaleDeathSound();
                                PlaySurvivorDeadSadSong();
                            }

                            SetMessageSurvivorDiedInTheTrap(auxCharacterStats, damage);
                            if (mapGenerator.selectedCharacterGroup != null)
                            {
                                SetCharacterCardSpeech(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), GetRestInPeaceSpeechs()[UnityEngine.Random.Range(0, GetRestInPeaceSpeechs().Length)]);
                            }
                        }
                        else
                        {
                            SetMessageSurvivorFailedDisableTrapGrenadeExplode(auxCharacterStats, damage);
                        }

                    }
                }
                //Use Focus to get some items from it - CHECK FOCUS GRENADE POUCH
                if (answerNumber == 1)
                {
                    int randomResult = UnityEngine.Random.Range(0, 10);
                    //focus check
                    if (randomResult < auxCharacterStats.GetFocus())
                    {
                        SetMessageSurvivorSuccessfulDisableTrap(auxCharacterStats);
                        auxCharacterInEvent.GetComponent<CharacterGroup>().GiveItemToGroupAccordingToID(101);
                        auxCharacterStats.IncreaseXP(4);

                    }
                    else
                    {
                        grenadeExplosionSound.Play();
                        int damage = 0;
                        if (gameDifficulty == 0)
                        {
                            damage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth - 1);
                        }
                        if (gameDifficulty == 1)
                        {
                            damage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth);
                        }
                        if (gameDifficulty == 2)
                        {
                            damage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth);
                        }
                        auxCharacterStats.GetHit(damage);
                        if (auxCharacterStats.currentHealth <= 0)
                        {

                            if (auxCharacterStats.GetIsFemale())
                            {
                                GetRandomFemaleDeathSound();
                                PlaySurvivorDeadSadSong();
                            }
                            else
                            {
                                GetRandomMaleDeathSound();
                                PlaySurvivorDeadSadSong();
                            }

                            SetMessageSurvivorDiedInTheTrap(auxCharacterStats, damage);
                            if (mapGenerator.selectedCharacterGroup != null)
                            {
                                SetCharacterCardSpeech(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), GetRestInPeaceSpeechs()[UnityEngine.Random.Range(0, GetRestInPeaceSpeechs().Length)]);
                            }
                        }
                        else
                        {
                            SetMessageSurvivorFailedDisableTrapGrenadeExplode(auxCharacterStats, damage);
                        }

                    }
                }
                //Run away from the explosion - CHECK SPEED
                if (answerNumber == 2)
                {
                    // Outrunning the blast is a speed check. The explosion sound plays on success
                    // too, and success gives 4 XP but no item.
                    int randomResult = UnityEngine.Random.Range(0, 10);
                    //agility check
                    if (randomResult < auxCharacterStats.GetSpeed())
                    {
                        grenadeExplosionSound.Play();
                        SetMessageSurvivorSuccessfulRunBeforeTrapExploded(auxCharacterStats);
                        auxCharacterStats.IncreaseXP(4);

                    }
                    else
                    {
                        grenadeExplosionSound.Play();
                        //take damage
                        int damage = 0;
                        if (gameDifficulty == 0)
                        {
                            damage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth - 1);
                        }
                        if (gameDifficulty == 1)
                        {
                            damage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth);
                        }
                        if (gameDifficulty == 2)
                        {
                            damage = UnityEngine.Random.Range(1, auxCharacterStats.currentHealth);
                        }

                        auxCharacterStats.GetHit(damage);
                        if (auxCharacterStats.currentHealth <= 0)
                        {

                            if (auxCharacterStats.GetIsFemale())
                            {
                                GetRandomFemaleDeathSound();
                                PlaySurvivorDeadSadSong();
                            }
                            else
                            {
                                GetRandomMaleDeathSound();
                                PlaySurvivorDeadSadSong();
                            }

                            SetMessageSurvivorDiedInTheTrap(auxCharacterStats, damage);
                            if (mapGenerator.selectedCharacterGroup != null)
                            {
                                SetCharacterCardSpeech(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), GetRestInPeaceSpeechs()[UnityEngine.Random.Range(0, GetRestInPeaceSpeechs().Length)]);
                            }
                        }
                        else
                        {
                            SetMessageSurvivorFailedToOutRunGrenadeExplode(auxCharacterStats, damage);
                        }
                    }
                }
                break;
            #endregion

            #region --------------------EVENT 19 - Find a Animal Friend----------------


            //Event 19 - Find a Animal Friend
            case 19:
                // Event 19 has a case but no outcome; any answer only reaches the shared refresh
                // and save below.
                break;
            #endregion

            #region --------------------EVENT 20 - Meet a QUEST NPC----------------
            //Event 20 - Meet a QUEST NPC

            case 20:
                //Complete a quest with him
                if (answerNumber == 0)
                {
                    // Starting the quest needs a free temporary location from the map generator;
                    // when none is returned, the answer does nothing. The quest type is Range(1,
                    // 5), so 1 to 4. Answers 1 and 2 have no branch.
                    GameObject tempLoc = mapGenerator.GetTempLocationAvailableForQuest();
                    if (tempLoc != null)
                    {
                        tempLoc.GetComponent<TempLocation>().SetQuest(UnityEngine.Random.Range(1, 5));
                        SetNotificationNewTempLocationQuest(tempLoc);
                    }
                } //Ignore him
                  //Search him for items
                break;
            #endregion

            #region --------------------EVENT 21 - Find An injured survivor----------------

            //Event 21 - Find an injured survivor
            case 21:
                //Get him back
                if (answerNumber == 0)
                {
                    // Taking the survivor back always succeeds and adds 5 morale.
                    SetMessageSurvivorJoinedGroup();
                    auxCharacterInEvent.GetComponent<CharacterGroup>().AddNewCharacterBasedWithID(survivorID_Found);
                    auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(5);
                }
                //Keep watch for him
                if (answerNumber == 1)
                {
                    // Keeping watch splits three ways at 1 in 3 each: an accessory, a fight that
                    // damages the group, or an escape that also damages the group. Two results in
                    // three hurt the group.
                    int randomResult = UnityEngine.Random.Range(0, 3);
                    if (randomResult == 0)
                    {
                        SetMessageSurvivorSurrenderedItems();
                        auxCharacterInEvent.GetComponent<CharacterGroup>().GiveRandomAcessory();
                    }
                    if (randomResult == 1)
                    {
                        SetMessageSurvivorFoughtForItems();
                        auxCharacterInEvent.GetComponent<CharacterGroup>().CharactersTakeRandomDamage();
                    }
                    if (randomResult == 2)
                    {
                        SetMessageLoneSurvivorEscapedDamaging();
                        auxCharacterInEvent.GetComponent<CharacterGroup>().CharactersTakeRandomDamage();
                    }
                }
                //Keep on moving
                break;

            #endregion

            #region --------------------EVENT 22 - FOUND A ZOMBIE HORDE----------------
            //Event 22 - You found a zombie horde
            case 22:
                // The horde ignores the answer: whatever is picked, 4 zombies spawn at the group's
                // cell.
                mapGenerator.SpawnNumberOfZombies(4, auxCharacterInEvent.GetComponent<CharacterGroup>().currentPositionCell);
                break;
            #endregion

            #region --------------------EVENT 23 - Found a Stash----------------
            //Event 23 - You found a stash of food and goods
            case 23:
                // The stash also ignores the answer. Each gift has its own InventoryIsFull test,
                // and the second test runs after the accessory has been added, so the food is
                // skipped when the accessory took the last space.
                if (auxCharacterInEvent.GetComponent<CharacterGroup>().InventoryIsFull() == false)
                {
                    auxCharacterInEvent.GetComponent<CharacterGroup>().GiveRandomAcessory();
                    if (auxCharacterInEvent.GetComponent<CharacterGroup>().InventoryIsFull() == false)
                    {
                        auxCharacterInEvent.GetComponent<CharacterGroup>().GiveRandomFarmedFood();
                    }
                }
                break;
            #endregion

            // ------------ EVENT COMMAND TYPE --------------

            #region --------------------Event 27 - ALARM On LOCATION----------------
            // Alarm On Location
            case 27:
                // The location alarm ignores the answer: 4 zombies at the group's cell and a loss
                // of 1 morale.
                mapGenerator.SpawnNumberOfZombies(4, auxCharacterInEvent.GetComponent<CharacterGroup>().currentPositionCell);
                auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(-1);
                break;
            #endregion

            #region --------------------Event 28 - POLICE ARMORY----------------

            //Police Armory
            case 28:
                //Enter Password
                if (answerNumber == 0)
                {
                    // Password entry fails only on a 0 from Range(0, 5), a 1 in 5 chance. Focus
                    // access fails on a 0 from Range(0, 2), half the time. Failure spawns 3
                    // zombies with the vault alarm, and success gives a police armory weapon and 2
                    // morale.
                    int success = UnityEngine.Random.Range(0, 5);
                    if (success == 0)
                    {
                        SetMessageCouldNotOpenCopArmory();
                        mapGenerator.SpawnNumberOfZombies(3, auxCharacterInEvent.GetComponent<CharacterGroup>().currentPositionCell);
                        sound_alarmVault.Play();
                    }
                    else
                    {
                        SetMessageSuccessfulOpenCopArmory();
                        auxCharacterInEvent.GetComponent<CharacterGroup>().GivePoliceArmoryWeapon();
                        auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(2);
                    }
                }
                //Use Focus Access
                if (answerNumber == 1)
                {
                    int success = UnityEngine.Random.Range(0, 2);
                    if (success == 0)
                    {
                        SetMessageCouldNotOpenCopArmory();
                        mapGenerator.SpawnNumberOfZombies(3, auxCharacterInEvent.GetComponent<CharacterGroup>().currentPositionCell);
                        sound_alarmVault.Play();
                    }
                    else
                    {
                        SetMessageSuccessfulOpenCopArmory();
                        auxCharacterInEvent.GetComponent<CharacterGroup>().GivePoliceArmoryWeapon();
                        auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(2);
                    }
                } //Ignore
                break;
            #endregion

            #region --------------------Event 30 - MILITARY OUTPOST----------------

            // MILITARY OUTPOST
            case 30:
                //Steal it
                if (answerNumber == 0)
                {
                    // Both answers have the same result: a military grade weapon, 2 morale, and
                    // SetReadyToBeLooted(0) on the temporary location found at the group's cell.
                    // That lookup is used without a null check, so the group must be standing on
                    // such a location.
                    auxCharacterInEvent.GetComponent<CharacterGroup>().GiveMilitaryGradeWeapon();
                    auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(2);
                    mapGenerator.GetTempLocationWithThePoint(auxCharacterInEvent.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<TempLocation>().SetReadyToBeLooted(0);
                }
                // Use codes
                if (answerNumber == 1)
                {
                    auxCharacterInEvent.GetComponent<CharacterGroup>().GiveMilitaryGradeWeapon();
                    auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(2);
                    mapGenerator.GetTempLocationWithThePoint(auxCharacterInEvent.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<TempLocation>().SetReadyToBeLooted(0);
                }
                break;
            #endregion

            #region --------------------Event 101 - SATELLITE TOWER BASE CAMP----------------

            // SATELLITE TOWER BASE CAMP
            case 101:
                //Use old radio 
                if (answerNumber == 0)
                {
                    // Answer 0 gives the radio transmitter and calls SetReadyToBeLooted(0) on the
                    // temporary location at the group's cell. Ignoring leaves the location
                    // unchanged.
                    auxCharacterInEvent.GetComponent<CharacterGroup>().GiveAdvancedRadioTransmitter();
                    mapGenerator.GetTempLocationWithThePoint(auxCharacterInEvent.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<TempLocation>().SetReadyToBeLooted(0);
                }
                // Ignore
                break;
            #endregion

            #region --------------------Event 102 - NATIONAL GEOGRAPHIC BASE CAMP----------------

            // National Geografy
            case 102:
                //Steal it
                if (answerNumber == 0)
                {
                    // The location at the group's cell is looked up twice, once for
                    // SetReadyToBeLooted(0) and once for UpdateSateliteTower.
                    auxCharacterInEvent.GetComponent<CharacterGroup>().GiveSatelliteDish();
                    mapGenerator.GetTempLocationWithThePoint(auxCharacterInEvent.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<TempLocation>().SetReadyToBeLooted(0);
                    mapGenerator.GetTempLocationWithThePoint(auxCharacterInEvent.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<TempLocation>().UpdateSateliteTower();
                }
                // Ignore
                break;
            #endregion

            #region --------------------Event 103 - WEIRD SINGAL SURVIVOR----------------

            // Weird Signal from survivor
            case 103:
                //Help him
                if (answerNumber == 0)
                {
                    // Both answers call SetReadyToBeLooted(3) on the location at the group's cell
                    // and queue event 104 through the SetEventDelayed coroutine, passing
                    // auxCharacterInEvent. Helping also adds the survivor with 1 as an extra
                    // argument and raises morale by 5. Event 104 later calls SetReadyToBeLooted(0)
                    // on the location under the group at that time.
                    SetMessageSurvivorJoinedGroup();
                    auxCharacterInEvent.GetComponent<CharacterGroup>().AddNewCharacterBasedWithID(survivorID_Found, 1);
                    auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(5);
                    mapGenerator.GetTempLocationWithThePoint(auxCharacterInEvent.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<TempLocation>().SetReadyToBeLooted(3);
                    StartCoroutine(SetEventDelayed(104, auxCharacterInEvent));
                }
                //ignore him or didnt see
                if (answerNumber == 1)
                {
                    mapGenerator.GetTempLocationWithThePoint(auxCharacterInEvent.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<TempLocation>().SetReadyToBeLooted(3);
                    StartCoroutine(SetEventDelayed(104, auxCharacterInEvent));
                }
                break;
            #endregion

            #region --------------------Event 104 - WEIRD SINGAL SURVIVOR RESULT----------------

            // Weird Signal from survivor result
            case 104:
                //decode the signal (old radio)
                if (answerNumber == 0)
                {
                    auxCharacterInEvent.GetComponent<CharacterGroup>().GiveAdvancedRadioTransmitter();
                    mapGenerator.GetTempLocationWithThePoint(auxCharacterInEvent.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<TempLocation>().SetReadyToBeLooted(0);
                }
                // Ignore
                break;
            #endregion

            #region --------------------Event 105 - AIRPLANE CRASHES TOGETHER WITH SURVIVORS----------------

            // Plane crashes with survivors
            case 105:
                // The answer is ignored. A delayed coroutine receives follow-up event 106 and the
                // character group found at the airport point.
                StartCoroutine(SetDelayedCrashSurvivors(106, mapGenerator.ReturnCharacterGroupIn(mapGenerator.GetAirportPoint())));
                break;
            #endregion

            #region --------------------Event 107 - CHOPPER CRASHES TOGETHER WITH SURVIVORS----------------

            case 107:
                // Same pattern as event 105, with follow-up event 108 and the group found at the
                // city point.
                StartCoroutine(SetDelayedChopperCrashSurvivors(108, mapGenerator.ReturnCharacterGroupIn(mapGenerator.GetCityPoint())));
                break;
            #endregion

            #region --------------------EVENT 200 - RANDOM ENCOUNTER - Human Group----------------

            // Scenarios
            case 200:
            // Case 200 falls through into 201, so both share these answers. The player group loses
            // a member (a random one for answer 0, the one at currentSelectedCharacterIndex for
            // answer 1) and 5 morale, and is updated. The NPC group gets zero action points,
            // behaviour 2, the raider type, state 3 and a new evil character at the current
            // difficulty, and the character card closes.
            case 201: //encounter with human group 

                if (answerNumber == 0) //killed - lost a member
                {
                    auxCharacterInEvent.GetComponent<CharacterGroup>().RemoveRandomCharacter();
                    auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(-5);
                    auxCharacterInEvent.GetComponent<CharacterGroup>().UpdateCharacterGroup(0);
                    PlaySurvivorLeavingSadSong();
                    Debug.Log("Raid was sucessful on characer group");
                    auxNPCGroupInEvent.GetComponent<CharacterGroup>().actionPoints = 0;
                    auxNPCGroupInEvent.GetComponent<CharacterGroup>().currentBehaviourNPC = 2;
                    // Only answer 0 also calls AddNewNPCSurvivor, before the behaviour type is
                    // switched.
                    auxNPCGroupInEvent.GetComponent<CharacterGroup>().AddNewNPCSurvivor();
                    auxNPCGroupInEvent.GetComponent<CharacterGroup>().CharacterGroupBehavior = CharacterGroup.GroupBehavior.raider;
                    auxNPCGroupInEvent.GetComponent<CharacterGroup>().SetGroupState(3);
                    auxNPCGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters().Add(new CharacterStats(GetGameDifficulty(), isEvilCharacter: true)); ;

                    OnClick_CloseCharacterCard();

                }
                if (answerNumber == 1) //talk agressivly - now will fight you in the survivor UI you can collect item since they dont fight back
                {
                    auxCharacterInEvent.GetComponent<CharacterGroup>().RemoveCharacterAt(currentSelectedCharacterIndex);
                    auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(-5);
                    auxCharacterInEvent.GetComponent<CharacterGroup>().UpdateCharacterGroup(0);
                    PlaySurvivorLeavingSadSong();
                    Debug.Log("Raid was sucessful on characer group");
                    auxNPCGroupInEvent.GetComponent<CharacterGroup>().actionPoints = 0;
                    auxNPCGroupInEvent.GetComponent<CharacterGroup>().currentBehaviourNPC = 2;
                    auxNPCGroupInEvent.GetComponent<CharacterGroup>().CharacterGroupBehavior = CharacterGroup.GroupBehavior.raider;
                    auxNPCGroupInEvent.GetComponent<CharacterGroup>().SetGroupState(3);
                    auxNPCGroupInEvent.GetComponent<CharacterGroup>().GetListOfCharacters().Add(new CharacterStats(GetGameDifficulty(), isEvilCharacter: true)); ;
                    OnClick_CloseCharacterCard();
                }
                // Running costs the player nothing at this point; the NPC group only switches to
                // behaviour 1 and the raider type, with no action point or state change.
                if (answerNumber == 2) //try to run - if he sees red group turn to red too and return alert
                {
                    auxNPCGroupInEvent.GetComponent<CharacterGroup>().currentBehaviourNPC = 1;
                    auxNPCGroupInEvent.GetComponent<CharacterGroup>().CharacterGroupBehavior = CharacterGroup.GroupBehavior.raider;
                    Debug.Log("Raider turned hostile and will engage!");
                }
                break;
            #endregion
            #region --------------------EVENT 202 - LOST GROUP----------------

            // Event 202
            case 202:
                // Answer 0 empties the event group's inventory. The open inventory panel is
                // refreshed with mapGenerator.selectedCharacterGroup rather than
                // auxCharacterInEvent. The NPC group then gets the raider settings of 200/201
                // without gaining a member.
                if (answerNumber == 0) //robbed - lost the inventory
                {
                    auxCharacterInEvent.GetComponent<CharacterGroup>().ClearInventory();
                    if (InventoryUI.activeSelf)
                    {
                        RefreshInventoryOfSelectedCharacterGroup(mapGenerator.selectedCharacterGroup);
                    }
                    auxCharacterInEvent.GetComponent<CharacterGroup>().SetMorale(-2);
                    auxCharacterInEvent.GetComponent<CharacterGroup>().UpdateCharacterGroup(0);
                    Debug.Log("Raid was sucessful on characer group");
                    auxNPCGroupInEvent.GetComponent<CharacterGroup>().actionPoints = 0;
                    auxNPCGroupInEvent.GetComponent<CharacterGroup>().currentBehaviourNPC = 2;
                    auxNPCGroupInEvent.GetComponent<CharacterGroup>().CharacterGroupBehavior = CharacterGroup.GroupBehavior.raider;
                    auxNPCGroupInEvent.GetComponent<CharacterGroup>().SetGroupState(3);
                }
                // Answer 1 turns the NPC group hostile with behaviour 1 and the raider type, as
                // the running answer of 200/201 does.
                if (answerNumber == 1) //talk agressivly - now will fight you in the survivor UI you can collect item since they dont fight back
                {
                    auxNPCGroupInEvent.GetComponent<CharacterGroup>().currentBehaviourNPC = 1;
                    auxNPCGroupInEvent.GetComponent<CharacterGroup>().CharacterGroupBehavior = CharacterGroup.GroupBehavior.raider;
                    Debug.Log("Raider turned hostile and will engage!");
                }
                break;
            #endregion
            #region --------------------EVENT 203 - LOST GROUP----------------

            // Event 203
            case 203:
                // The inventory panel refresh runs before the two medical items are added, so an
                // open panel shows the contents from before the gift until it is refreshed again.
                // Each item is added only while the inventory is not full.
                if (answerNumber == 0) //receive medical supplies
                {

                    if (InventoryUI.activeSelf)
                    {
                        RefreshInventoryOfSelectedCharacterGroup(mapGenerator.selectedCharacterGroup);
                    }

                    if (auxCharacterInEvent.GetComponent<CharacterGroup>().InventoryIsFull() == false)
                    {
                        auxCharacterInEvent.GetComponent<CharacterGroup>().GiveRandomMedical();
                    }
                    if (auxCharacterInEvent.GetComponent<CharacterGroup>().InventoryIsFull() == false)
                    {
                        auxCharacterInEvent.GetComponent<CharacterGroup>().GiveRandomMedical();
                    }
                    // The NPC group's behaviour becomes 4 if it is a raider group or 3 if it
                    // scavenges, and stays as it was for any other type.
                    if (auxNPCGroupInEvent.GetComponent<CharacterGroup>().CharacterGroupBehavior == CharacterGroup.GroupBehavior.raider)
                    {
                        auxNPCGroupInEvent.GetComponent<CharacterGroup>().currentBehaviourNPC = 4;
                    }
                    if (auxNPCGroupInEvent.GetComponent<CharacterGroup>().CharacterGroupBehavior == CharacterGroup.GroupBehavior.scavange)
                    {
                        auxNPCGroupInEvent.GetComponent<CharacterGroup>().currentBehaviourNPC = 3;
                    }

                }
                break;
            #endregion

            // NEGOTIATIONS DEAL
            #region --------------------//NEGOTIATION 210 - NEGOTIATE FOR MILITARY ACCESS PART 1----------------

            // NEGOTIATION 210
            case 210:
                // Quest slot 0 tracks this negotiation. A deal sets it to 2, hands over the
                // military codes and hides the pending events panel; the aggressive answer sets it
                // to 1.
                if (answerNumber == 0)
                {
                    auxCharacterInEvent.GetComponent<CharacterGroup>().GiveMilitaryCodes();
                    itemFoundSound.Play();
                    GetQuests()[0] = 2; //already finished negotioation part
                    LocationPendingEventsPanel.SetActive(false);
                }
                if (answerNumber == 1)
                {
                    GetQuests()[0] = 1; //agressive behaviour with quest npc rescued lost and vulnerable militar 2nd in command - agressive negotiation
                }
                break;
            #endregion
            #region --------------------EVENT 211 - NEGOTIATE FOR MILITARY ACCESS PART 2----------------

            //NEGOTIATION 211
            case 211:
                // Event 211 repeats event 210, with the same writes to slot 0.
                if (answerNumber == 0)
                {
                    auxCharacterInEvent.GetComponent<CharacterGroup>().GiveMilitaryCodes();
                    itemFoundSound.Play();
                    GetQuests()[0] = 2; //already finished negotioation part
                    LocationPendingEventsPanel.SetActive(false);
                }
                if (answerNumber == 1)
                {
                    GetQuests()[0] = 1; //agressive behaviour with quest npc rescued lost and vulnerable militar 2nd in command - agressive negotiation lead him to base in Watershed Forest Station
                }
                break;
            #endregion

            #region --------------------EVENT 212 - NEGOTIATE FOR Z VACCINE PART 1----------------

            //NEGOTIATION 212
            case 212:
                // Quest slot 8 follows the same pattern as slot 0 in 210: 2 after a deal that
                // hands over Z research information and shows the quest update, 1 after answer 1.
                // Event 213 is identical.
                if (answerNumber == 0)
                {
                    auxCharacterInEvent.GetComponent<CharacterGroup>().GiveZResearchInformation();
                    itemFoundSound.Play();
                    GetQuests()[8] = 2; //already finished negotioation part
                    LocationPendingEventsPanel.SetActive(false);
                    ShowQuestUpdateInformation();
                }
                if (answerNumber == 1)
                {
                    GetQuests()[8] = 1;
                }
                break;
            #endregion
            #region --------------------EVENT 213 - NEGOTIATE FOR Z VACCINE PART 2----------------

            //NEGOTIATION 213
            case 213:
                if (answerNumber == 0)
                {
                    auxCharacterInEvent.GetComponent<CharacterGroup>().GiveZResearchInformation();
                    itemFoundSound.Play();
                    GetQuests()[8] = 2; //already finished negotioation part
                    LocationPendingEventsPanel.SetActive(false);
                    ShowQuestUpdateInformation();
                }
                if (answerNumber == 1)
                {
                    GetQuests()[8] = 1;
                }
                break;
            #endregion

            //scenarios
            #region -------------------- 220 - QUEST DIRECTIVE L START EVACUATION TO AIRPORT LEVEL 1 ----------------

            // Start Quest Line L - Evacuation To Airport From Military
            case 220:
                // Both answers start quest slot 1 at 1. They differ only in the follow-up queued
                // with SetEventDelayed: 221 for answer 0 and 224 for answer 1. Event 224 has no
                // outcome of its own in this handler.
                if (answerNumber == 0)
                {
                    GetQuests()[1] = 1;
                    StartCoroutine(SetEventDelayed(221));
                }
                if (answerNumber == 1)
                {
                    GetQuests()[1] = 1;
                    StartCoroutine(SetEventDelayed(224));
                }
                break;
            #endregion
            #region -------------------- 221 - QUEST DIRECTIVE L START EVACUATION TO AIRPORT LEVEL 2 ----------------

            // 2 Start Quest Line L - Evacuation To Airport
            case 221:
                // Answer 0 queues 222 and answer 1 queues 223; no quest slot changes here.
                if (answerNumber == 0)
                {
                    StartCoroutine(SetEventDelayed(222));
                }
                if (answerNumber == 1)
                {
                    StartCoroutine(SetEventDelayed(223));
                }
                break;
            #endregion
            #region -------------------- 222 - QUEST DIRECTIVE L EVACUATING TO AIRPORT SMASHING THROUGH ZOMBIES----------------

            // 3 Start Quest Line L - Evacuation To Airport - More Zombis - forcing their way there
            case 222:
                // Ignores the answer and sets slot 1 to 2. FirstTimeZombieAllIn starts at the
                // selected group's cell, which is read without a null check, so a group must be
                // selected when this event resolves. Zombies are also spawned around the airport
                // point.
                GetQuests()[1] = 2;
                StartCoroutine(FirstTimeZombieAllIn(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell));
                mapGenerator.SpawnZombiesAroundAndPointToAttackAndDistance(mapGenerator.GetAirportPoint(), 7, 5);
                ShowQuestUpdateInformation();
                break;
            #endregion
            #region -------------------- 225- CHARACTER GETS IN THE PLANE AND ENDS QUEST LINE L ----------------

            // Goes inside the plane and ends quest line L
            case 225:
                // Slot 2 becomes 100 and slot 1 becomes 3, whatever the answer.
                GetQuests()[2] = 100;
                GetQuests()[1] = 3;
                break;
            #endregion

            #region -------------------- 230 - QUEST DIRECT M START MILITARY CHOPPER PART 1----------------

            //Quest 0 question0
            case 230:
                // Answer 0 sets slot 3 to 3 and calls SetStartMilitaryEndingEvent(1); answer 1
                // sets slot 3 to 2. Both call SetAllZombiesGoTo with the airport point.
                if (answerNumber == 0)
                {
                    GetQuests()[3] = 3;
                    SetStartMilitaryEndingEvent(1);
                    SetAllZombiesGoTo(mapGenerator.GetAirportPoint());
                }
                if (answerNumber == 1)
                {
                    GetQuests()[3] = 2;
                    SetAllZombiesGoTo(mapGenerator.GetAirportPoint());
                }
                break;
            #endregion
            #region -------------------- 231 - QUEST DIRECT M START MILITARY CHOPPER PART 2 ----------------

            //Quest 0 question1
            case 231:
                // Like answer 0 of 230, but a brute boss is spawned at the airport point first.
                // Answer 1 here only sets slot 3 to 2, without redirecting zombies.
                if (answerNumber == 0)
                {
                    mapGenerator.SpawnZombieBossBrute(mapGenerator.GetAirportPoint());
                    GetQuests()[3] = 3;
                    SetStartMilitaryEndingEvent(1);
                    SetAllZombiesGoTo(mapGenerator.GetAirportPoint());
                }
                if (answerNumber == 1)
                {
                    GetQuests()[3] = 2;
                }
                break;
            #endregion
            #region -------------------- 232 - QUEST M OPEN AIRPORT FORCE FIELD - MILITARY CHOPPER PART 3----------------

            //Quest 0 question2
            case 232:
                if (answerNumber == 0)
                {
                    // Slot 5 is set to 1 and the airport's Location is marked for plane departure,
                    // which ends the game with the military ending. The other answer leaves slot 5
                    // alone.
                    GetQuests()[5] = 1;
                    mapGenerator.GetLocationWithThePoint(mapGenerator.GetAirportPoint()).GetComponent<Location>().SetPlaneEvacuationDeparture();
                    ShowQuestUpdateInformation();
                    SetFinal1Ending();
                }
                if (answerNumber == 1)
                {
                    // Declining the departure sets slot 3 to 4 and leaves slot 5 untouched.
                    GetQuests()[3] = 4;
                }
                break;
            #endregion

            //Civilian ending / Quest D

            #region -------------------- 240 - QUEST D START CHOPPER RUN AWAY----------------

            //start quest d1 accept fuel location
            case 240:
                // Accepting sets slot 6 to 2 and calls SpendResources(0, 5, 0, 0, 5, 0) on the
                // event group; declining sets slot 6 to 1. Event 241 repeats only the accepting
                // branch.
                if (answerNumber == 0)
                {
                    GetQuests()[6] = 2;
                    auxCharacterInEvent.GetComponent<CharacterGroup>().SpendResources(0, 5, 0, 0, 5, 0);
                    ShowQuestUpdateInformation();
                }
                if (answerNumber == 1)
                {
                    GetQuests()[6] = 1;
                }
                break;
            #endregion
            #region -------------------- 241 - QUEST D START CHOPPER RUN AWAY PART 2----------------

            //end quest d1 accept fuel location
            case 241:
                if (answerNumber == 0)
                {
                    GetQuests()[6] = 2;
                    auxCharacterInEvent.GetComponent<CharacterGroup>().SpendResources(0, 5, 0, 0, 5, 0);
                    ShowQuestUpdateInformation();
                }
                //answer 1 ignores the transmission
                break;
            #endregion
            #region -------------------- 242 - QUEST D START CHOPPER RUN AWAY PART 3,4  CHOPPER ARRIVES----------------

            //start quest d2 answer airport
            case 242:
                // Answer 0 only queues event 243; slot 6 changes later, to 3, when 243 is
                // accepted.
                if (answerNumber == 0)
                {
                    StartCoroutine(SetEventDelayed(243));
                }
                //answer 1 ignores the transmission
                break;

            //end quest d2 answer airport
            case 243:
                if (answerNumber == 0)
                {

                    GetQuests()[6] = 3;
                    ShowQuestUpdateInformation();
                }
                break;
            #endregion

            #region -------------------- 244 - QUEST D GET IN THE CHOPPER PART 3 ----------------

            //start quest d3 get in the chopper
            case 244:
                if (answerNumber == 0)
                {

                    // Accepting sets slot 6 to 4, queues event 245, sets slot 7 to 1 and starts
                    // the civilian ending event with SetStartCivilianEndingEvent(1). Event 245 has
                    // no outcome in this handler.
                    GetQuests()[6] = 4;
                    StartCoroutine(SetEventDelayed(245));
                    //start civilian ending

                    GetQuests()[7] = 1;
                    SetStartCivilianEndingEvent(1);
                    ShowQuestUpdateInformation();
                }
                //answer 1 ignores the transmission
                break;
            #endregion
            #region -------------------- 245 - QUEST D WATCH FOR NIGHTS ARRIVAL SMASHES THE POOL OVERLOOKING CITY ----------------

            //quest d4 wait for night to come
            case 245:
                break;
            #endregion

            #region -------------------- 246 - QUEST D ARRIVAL AT THE CHOPPER LOCATION EVACUATE CIVILIANS ----------------


            //quest d5 arrival at the source
            case 246:
                if (answerNumber == 0)
                {
                    //enable starting point
                    GetQuests()[6] = 6;
                    // Enabling departure marks the city point's Location and takes every item with
                    // id 1010 from the group; the chopper's departure is the civilian ending.
                    mapGenerator.GetLocationWithThePoint(mapGenerator.GetCityPoint()).GetComponent<Location>().SetChopperDeparture();
                    auxCharacterInEvent.GetComponent<CharacterGroup>().RemoveItemsWithId(1010);
                    ShowQuestUpdateInformation();
                    SetFinal2Ending();
                }
                if (answerNumber == 1)
                {
                    // Declining at the chopper sets slot 6 to 5 instead of 6 and leaves the
                    // departure disabled.
                    GetQuests()[6] = 5; //star quest d6 boarding chopper pool
                }
                break;
            #endregion
            #region -------------------- EVENTS WITHOUT AN ANSWER OUTCOME ----------------

            // These event numbers resolve to nothing in the switch; their answers only reach the
            // shared refresh, panel hide and save below.
            case 24:
                break;
            case 25:
                break;
            case 26:
                break;
            case 29:
                break;
            case 100:
                break;
            case 106:
                break;
            case 108:
                break;
            case 204:
                break;
            case 205:
                break;
            case 206:
                break;
            case 207:
                break;
            case 208:
                break;
            case 209:
                break;
            case 214:
                break;
            case 215:
                break;
            case 216:
                break;
            case 217:
                break;
            case 218:
                break;
            case 219:
                break;
            case 223:
                break;

            //Air Port events

            case 224:
                break;

            case 226:
                break;

            case 227:
                break;
            case 228:
                break;
            case 229:
                break;

            case 233:
                break;

            case 234:
                break;

            case 235:
                break;

            case 236:
                break;

            case 237:
                break;

            case 238:
                break;

            case 239:
                break;
                #endregion

        }

        //always update the quest ui
        if (LocationPanel.activeSelf)
        {
            // The location panel is refreshed only while it is open, so quest slot changes made
            // above show at once.
            RefreshLocationExploreAreasAndQuests();
        }
        // Each group that is set is updated after its outcome; the null checks let events that use
        // only one of the two groups pass through here.
        if (characterGroupInEvent != null)
        {
            characterGroupInEvent.GetComponent<CharacterGroup>().UpdateCharacterGroup(0);
        }
        if (auxCharacterInEvent != null)
        {
            auxCharacterInEvent.GetComponent<CharacterGroup>().UpdateCharacterGroup(0);
        }

        // These closing steps run for every event: the event panel hides, the map's event info is
        // cleared and the selected-character UI refreshes. SaveLateGame is started by its string
        // name, last, after every change above.
        EventPanel.SetActive(false);
        mapGenerator.SetInfoOnevent("");
        RefreshUICharacterSelected();
        StartCoroutine("SaveLateGame");
    }


    #endregion

}

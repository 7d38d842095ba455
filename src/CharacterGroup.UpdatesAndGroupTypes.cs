/*
 * Handles upkeep for a map group that may be the player's survivors, a zombie horde or brute, or
 * an NPC survivor gang, and branches on SupportFaction throughout. UpdateCharacterGroup runs after
 * members change: it refreshes the labels and, when nobody is left, frees the grid cell, hands out
 * loot or explosion effects and fades the group out. RefreshCharacterStatsAfterNextTurn advances
 * infection, low-health notices and doctor bags each turn. SetTypeOfZombieGroup and
 * SetTypeOfSurvivorGroup configure a fresh group and fill listOfCharacters. The health, morale and
 * speech feedback only reaches the shared gameManager panels when
 * mapGenerator.selectedCharacterGroup is this group's GameObject.
 */
using System.Collections.Generic;
using Gamelogic;
using Gamelogic.Grids;
using TMPro;
using UnityEngine;
using Random = UnityEngine.Random;

public partial class CharacterGroup : MonoBehaviour
{
    /// <summary>
    /// Re-evaluates the group after something changed its members. typeOfAttack picks the death
    /// handling: 2 plays an explosion on the cell, and 4 withholds zombie loot and the selected
    /// group's follow-up after an NPC gang dies.
    /// </summary>
    public void UpdateCharacterGroup(int typeOfAttack)
    {
        RefreshActionPointsUI();
        // Player group branch: each member with XP work gains 1 XP, and the group counts as
        // eliminated only if no member has health above zero. An empty list also counts as
        // eliminated, because flag starts true.
        if (SupportFaction == Faction.survivor && IsControllable)
        {
            var flag = true;
            for (var i = 0; i < listOfCharacters.Count; i++)
            {
                if (listOfCharacters[i].IsXPwork())
                {
                    listOfCharacters[i].IncreaseXP(1);
                }

                if (listOfCharacters[i].currentHealth > 0)
                {
                    flag = false;
                }
            }

            if (flag)
            {
                isCharacterGroupActive = false;
                // Releasing the cell lets other groups path through it and occupy it once this
                // group is gone.
                mapGenerator.GetGrid()[currentPositionCell].GetComponent<WalkableNodeCell>().IsOcupied = false;
                if (mapGenerator.selectedCharacterGroup != null)
                {
                    var instanceID = mapGenerator.selectedCharacterGroup.GetInstanceID();
                    // The selection is cleared only when the selected group is this one, so the UI
                    // never keeps pointing at a dead group: the panels that show it close with it.
                    if (instanceID.Equals(gameObject.GetInstanceID()))
                    {
                        mapGenerator.DeselectAnyCharacterGroup();
                        gameManager.LocationPanel.SetActive(false);
                        gameManager.InventoryUI.SetActive(false);
                        gameManager.characterStatsPanel.SetActive(false);
                        gameManager.EncampmentManagerPanel.SetActive(false);
                        gameManager.EncampmentExtensionManager.SetActive(false);
                    }
                }

                gameManager.SetMessageCharacterGroupEliminated();
                mapGenerator.CheckForLose();
                FadeOutCharacterGroup();
            }

            // The warning sign tracks infection on every update, whether or not the group was just
            // eliminated.
            if (HasAnInfectedCharacter())
                characterWarningSign.SetActive(true);
            else
                characterWarningSign.SetActive(false);
        }

        if (SupportFaction == Faction.zombie)
        {
            // For zombie groups numberOfZombies mirrors the member count, so the label shows how
            // many remain after damage.
            numberOfZombies = listOfCharacters.Count;

            // Type 5 is the brute, a single-member group whose label shows that member's HP
            // instead of a count.
            if (typeOfZombieGroupValue == 5 && numberOfZombies > 0)
            {
                characterBossUI.transform.GetChild(1).GetComponent<TextMeshPro>().text =
                    "HP: " + listOfCharacters[0].currentHealth;
            }
            else
            {
                // Non-boss hordes write their remaining count into child 3 of the group info
                // panel.
                characterGroupInfoUI.transform.GetChild(3).GetComponent<TextMeshPro>().text = numberOfZombies + "";
            }

            if (numberOfZombies <= 0)
            {
                isCharacterGroupActive = false;
                if (typeOfZombieGroupValue == 5)
                    gameManager.sound_zombieBruteDead.Play();

                // Loot needs several things at once: a selected group that the player controls,
                // room in its inventory, an attack type other than 4, and willRewardItems set on
                // this horde when it was configured.
                if (mapGenerator.selectedCharacterGroup != null && typeOfAttack != 4 &&
                    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().IsControllable &&
                    !mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().InventoryIsFull() &&
                    willRewardItems)
                {
                    // Unity's integer Random.Range excludes its upper bound, so ramPickItem is 0
                    // to 4 and picks a melee weapon, cloth, accessory, medical item or limited
                    // resource.
                    var ramPickItem = Random.Range(0, 5);
                    switch (ramPickItem)
                    {
                        case 0:
                            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                                .GiveRandomMeleeWeapon();
                            break;
                        case 1:
                            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                                .GiveRandomCloth();
                            break;
                        case 2:
                            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                                .GiveRandomAcessory();
                            break;
                        case 3:
                            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                                .GiveRandomMedical();
                            break;
                        case 4:
                            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                                .GiveRandomLimitedResources();
                            break;
                        case 5:
                            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GiveRandomFood();
                            break;
                    }

                    // The same index drives the group's notification and the game message, so both
                    // describe the item actually given.
                    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                        .SetNotificationAfterKillingZombieGroup(ramPickItem);
                    gameManager.SetMessageZombieHadItem(ramPickItem);
                }

                var thisSpriteCell = mapGenerator.GetGrid()[currentPositionCell];
                thisSpriteCell.GetComponent<WalkableNodeCell>().IsOcupied = false;
                // Fire deaths pick the explosion variant by horde type. Screamers use 1 plus the
                // death-by-fire sound, the brute uses 2 with no sound, and all other hordes use 0
                // with the sound. A quarter of such kills also trigger a "boom" remark.
                if (typeOfAttack == 2)
                {
                    switch (typeOfZombieGroupValue)
                    {
                        case 4:
                            thisSpriteCell.GetComponent<WalkableNodeCell>().ExplosionCharacter(1);
                            PlayZombieDeathByFire();
                            break;
                        case 5:
                            thisSpriteCell.GetComponent<WalkableNodeCell>().ExplosionCharacter(2);
                            break;
                        default:
                            thisSpriteCell.GetComponent<WalkableNodeCell>().ExplosionCharacter(0);
                            PlayZombieDeathByFire();
                            break;
                    }

                    if (Random.Range(0, 4) == 0) gameManager.SetCharacterTalkBoom();
                }

                if (typeOfZombieGroupValue == 4)
                {
                    // The kill counters are per type and count every death, fire or not.
                    gameManager.AddCountToTotalZombiesScreamersKilled();
                }

                if (typeOfZombieGroupValue == 5)
                {
                    gameManager.AddCountToTotalZombieBrutesKilled();
                    // Music stops only when this brute's death leaves no other brute on the map.
                    var thisIsTheLast = !mapGenerator.IsThereAnyOtherBrute();
                    if (thisIsTheLast) gameManager.CurrentMusicPlaying().Stop();
                }

                FadeOutCharacterGroup();
            }
        }

        if (SupportFaction == Faction.npcSurvivor)
        {
            // NPC gang labels show living members, the strongest total attack and combined HP,
            // refreshed on every call before the death check.
            characterNpcSurvivorUI.transform.GetChild(2).GetComponent<TextMeshPro>().text = ListOfAliveCharacters().Count + "";
            characterNpcSurvivorUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = GetMaxTotalAttack() + "";
            characterNpcSurvivorUI.transform.GetChild(7).GetComponent<TextMeshPro>().text =
                "HP: " + GetTotalHealthOfAllGroupCombined();
            // The gang is gone when no member has health above zero, even if dead entries are
            // still in the list.
            if (ListOfAliveCharacters().Count <= 0)
            {
                isCharacterGroupActive = false;
                if (mapGenerator.selectedCharacterGroup != null && typeOfAttack != 4 &&
                    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().IsControllable)
                    mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().InventoryIsFull();
                var thisSpriteCell = mapGenerator.GetGrid()[currentPositionCell];
                thisSpriteCell.GetComponent<WalkableNodeCell>().IsOcupied = false;
                if (typeOfAttack == 2)
                {
                    // NPC gangs killed by attack type 2 use explosion variant 3.
                    thisSpriteCell.GetComponent<WalkableNodeCell>().ExplosionCharacter(3);
                    if (Random.Range(0, 4) == 0) gameManager.SetCharacterTalkBoom();
                }

                FadeOutCharacterGroup();
            }
        }
    }

    /// <summary>
    /// Per-turn upkeep for every member, alive or not: advance infection, run the character's own
    /// update, raise low-health notices and let a doctor craft a bag.
    /// </summary>
    public void RefreshCharacterStatsAfterNextTurn()
    {
        for (var i = 0; i < listOfCharacters.Count; i++)
        {
            // Infection counts up one per turn until TurnsInfected reaches 4. A member infected
            // with a count of 0 goes to 1, 2, 3 and 4 over four turns and is zombified on the
            // fifth.
            if (listOfCharacters[i].IsCharacterInfected())
            {
                if (listOfCharacters[i].TurnsInfected >= 4)
                {
                    // Zombification hits the member for 1000. When a clear cell is nearby, it also
                    // spawns a one-zombie explorer horde there.
                    listOfCharacters[i].GetHit(1000);
                    if (hasAtLeastOneClearPointNearby())
                    {
                        mapGenerator.SpawnZombieExplorerHorde(1,
                            mapGenerator.GetRandomPointNearClear(currentPositionCell));
                    }
                    gameManager.SetMessageCharacterKilledByZombification(listOfCharacters[i]);
                    if (listOfCharacters[i].GetIsFemale())
                    {
                        gameManager.GetRandomFemaleDeathSound();
                        gameManager.PlaySurvivorDeadSadSong();
                    }
                    else
                    {
                        gameManager.GetRandomMaleDeathSound();
                        gameManager.PlaySurvivorDeadSadSong();
                    }

                    // Only the selected group shows the eulogy speech, which is spoken by a random
                    // living member of that group.
                    if (mapGenerator.selectedCharacterGroup != null && mapGenerator.selectedCharacterGroup
                        .Equals(gameObject))
                    {
                        gameManager.SetCharacterCardSpeech(
                            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>()
                                .ReturnRandomAliveCharIndex(),
                            gameManager.GetRestInPeaceSpeechs()[
                                Random.Range(0, gameManager.GetRestInPeaceSpeechs().Length)]);
                    }

                    // With auto-unequip on, the dead member's equipment goes back to the group
                    // inventory.
                    if (gameManager.GetHasAutoUnequip())
                    {
                        SendEquipedItemsToInventory(listOfCharacters[i]);
                    }

                    // Each zombification costs the whole group 10 morale; a psychologist softens
                    // this to 8 through SetMorale.
                    SetMorale(-10);
                }
                else
                {
                    listOfCharacters[i].TurnsInfected += 1;
                }
            }

            // UpdateCharacter runs for every member after the infection handling, including one
            // just killed by it.
            listOfCharacters[i].UpdateCharacter();
            // A living character at a quarter of their health or less (the code gives no level) is
            // told of once, and again only after healing above it.
            bool isLowHealth = listOfCharacters[i].currentHealth > 0 && listOfCharacters[i].currentHealth <= listOfCharacters[i].GetMaxHealth() / 4;
            if (isLowHealth && !listOfCharacters[i].hasLowHealthMessage)
            {
                gameManager.SetMessageLowHealth(i, listOfCharacters[i]);
            }
            listOfCharacters[i].hasLowHealthMessage = isLowHealth;
            // A doctor whose doctorTimer is over 200 makes a medic bag only when the group has
            // none. With a full inventory the timer is kept, so the failure message repeats each
            // turn until space frees up.
            if (listOfCharacters[i].doctorTimer > 200 && !HasDoctorBag())
            {
                if (InventoryIsFull())
                {
                    gameManager.SetMessageDoctorCouldNotCreateBag(listOfCharacters[i]);
                }
                else
                {
                    gameManager.SetMessageDoctorCreatedBag(listOfCharacters[i]);
                    itemsInInventory.Add(new Item(medicBagItemID));
                    listOfCharacters[i].doctorTimer = 0;
                }
            }
        }
    }

    /// <summary>
    /// Marks this group as the player's controllable survivors.
    /// </summary>
    public void SetFirstSurvivorPlayerGroup()
    {
        SupportFaction = Faction.survivor;
        IsControllable = true;
    }

    /// <summary>
    /// Applies a morale change to every living member. A psychologist softens losses by 2, so -10
    /// becomes -8. The selected group shows a rise marker for positive results and a drop marker
    /// for zero or below.
    /// </summary>
    public void SetMorale(int moraleValue)
    {
        var realMoraleValue = moraleValue;
        if (HasPsychologist() && moraleValue < 0)
        {
            realMoraleValue += 2;
            gameManager.SetMessagePsyChologistIntervene();
        }

        for (var i = 0; i < listOfCharacters.Count; i++)
        {
            if (listOfCharacters[i].currentHealth > 0)
            {
                listOfCharacters[i].SetMorale(realMoraleValue);
                if (mapGenerator.selectedCharacterGroup != null)
                {
                    if (realMoraleValue > 0 && mapGenerator.selectedCharacterGroup.Equals(gameObject))
                        gameManager.SetMoraleLevelOnThisChar(i, true);

                    if (realMoraleValue <= 0 && mapGenerator.selectedCharacterGroup.Equals(gameObject))
                        gameManager.SetMoraleLevelOnThisChar(i, false);
                }
            }
        }
    }

    /// <summary>
    /// Single-member variant of SetMorale with the same psychologist rule. numberOfCharacter must
    /// be a valid index, and a result of exactly zero shows no marker here.
    /// </summary>
    public void SetMorale(int moraleValue, int numberOfCharacter)
    {
        var realMoraleValue = moraleValue;
        if (HasPsychologist() && moraleValue < 0)
        {
            realMoraleValue += 2;
            gameManager.SetMessagePsyChologistIntervene();
        }

        GetListOfCharacters()[numberOfCharacter].SetMorale(realMoraleValue);
        if (realMoraleValue > 0 && mapGenerator.selectedCharacterGroup != null &&
            mapGenerator.selectedCharacterGroup.Equals(gameObject))
            gameManager.SetMoraleLevelOnThisChar(numberOfCharacter, true);

        if (realMoraleValue < 0 && mapGenerator.selectedCharacterGroup != null &&
            mapGenerator.selectedCharacterGroup.Equals(gameObject))
            gameManager.SetMoraleLevelOnThisChar(numberOfCharacter, false);
    }

    /// <summary>
    /// Removes one random member that is alive and not leaving. Dead or departing members are never
    /// picked, and nothing happens if none qualify.
    /// </summary>
    public void RemoveRandomCharacter()
    {
        var listOfAliveCharNum = new List<int>();
        for (var i = 0; i < listOfCharacters.Count; i++)
        {
            if (listOfCharacters[i].currentHealth > 0 && !listOfCharacters[i].isCharacterLeaving)
            {
                listOfAliveCharNum.Add(i);
            }
        }

        if (listOfAliveCharNum.Count > 0)
        {
            // RandomItem chooses one of the collected positions, so only a qualifying member's
            // index reaches RemoveAt.
            GetListOfCharacters().RemoveAt(listOfAliveCharNum.RandomItem());
        }
    }

    /// <summary>
    /// Removes by position, and later members shift down one index. An out-of-range index throws,
    /// as List&lt;T&gt;.RemoveAt does.
    /// </summary>
    public void RemoveCharacterAt(int charNumber)
    {
        GetListOfCharacters().RemoveAt(charNumber);
    }

    /// <summary>
    /// Maps reputation to three tiers: below 40, 40 to 79, and 80 or more. Each tier tints the gang
    /// flag and, when the gang sits in its NPC encampment, passes tier 0, 1 or 2 to that location.
    /// </summary>
    public void UpdateReputationVisual()
    {
        if (currentReputation < 40)
        {
            characterNpcSurvivorUI.transform.GetChild(8).GetComponent<SpriteRenderer>().color =
                new Color(0.5f, 0, 0);
            if (mapGenerator.HasAnyLocation(currentPositionCell) && mapGenerator.IsCharacterInNPCEncampment(gameObject))
            {
                // numberOfZombies is passed as the gang's flag ID, which is what it holds for NPC
                // groups after SetTypeOfSurvivorGroup.
                mapGenerator.GetLocationWithThePoint(currentPositionCell).GetComponent<Location>()
                    .UpdateReputationOfGroupOwner(0, numberOfZombies);
            }
        }

        if (currentReputation >= 40 && currentReputation < 80)
        {
            characterNpcSurvivorUI.transform.GetChild(8).GetComponent<SpriteRenderer>().color =
                new Color(0.75f, 0.75f, 0.75f);
            if (mapGenerator.HasAnyLocation(currentPositionCell) && mapGenerator.IsCharacterInNPCEncampment(gameObject))
            {
                mapGenerator.GetLocationWithThePoint(currentPositionCell).GetComponent<Location>()
                    .UpdateReputationOfGroupOwner(1, numberOfZombies);
            }
        }

        if (currentReputation >= 80)
        {
            characterNpcSurvivorUI.transform.GetChild(8).GetComponent<SpriteRenderer>().color =
                new Color(0, 0.75f, 0.75f);
            if (mapGenerator.HasAnyLocation(currentPositionCell) && mapGenerator.IsCharacterInNPCEncampment(gameObject))
            {
                mapGenerator.GetLocationWithThePoint(currentPositionCell).GetComponent<Location>()
                    .UpdateReputationOfGroupOwner(2, numberOfZombies);
            }
        }
    }


    /// <summary>
    /// Counts down turnsUntilNewDeal. When the count is 1 or less, it replaces the deals with four
    /// distinct IDs from 0 to 21 and resets the count to 20. Starting from 20, calls 1 to 19 bring
    /// it to 1, so deals roll over on every 20th call.
    /// </summary>
    public void UpdateTradeDeals()
    {
        if (turnsUntilNewDeal <= 1)
        {
            for (var i = 0; i < currentTradeDeals.Count; i++)
            {
                currentTradeDeals.Clear();
            }

            turnsUntilNewDeal = 20;
            var randomNumber = Random.Range(0, 22);
            currentTradeDeals.Add(randomNumber);
            var tracker = 1;
            // Duplicates are redrawn, so the loop runs until three more unique IDs join the first.
            // It ends because the 22 possible values exceed the 4 needed.
            while (tracker < 4)
            {
                randomNumber = Random.Range(0, 22);
                if (!currentTradeDeals.Contains(randomNumber))
                {
                    currentTradeDeals.Add(randomNumber);
                    tracker += 1;
                }
            }
        }
        else
        {
            turnsUntilNewDeal -= 1;
        }
    }

    /// <summary>
    /// Heals the member only if alive, but still shows the health effect on the selected group's
    /// slot either way.
    /// </summary>
    public void RestoreHP(int characterNumber, int HPToRestore)
    {
        if (listOfCharacters[characterNumber].currentHealth > 0)
            listOfCharacters[characterNumber].RestoreHP(HPToRestore);
        if (mapGenerator.selectedCharacterGroup != null && mapGenerator.selectedCharacterGroup.Equals(gameObject))
        {
            gameManager.SetHealthEffectOnThisChar(characterNumber);
        }
    }

    /// <summary>
    /// Same as the index version, but finds the slot with GetCharacterPos. A character not in this
    /// group yields -1.
    /// </summary>
    public void RestoreHP(CharacterStats thisChar, int HPToRestore)
    {
        if (thisChar.currentHealth > 0)
            thisChar.RestoreHP(HPToRestore);
        if (mapGenerator.selectedCharacterGroup != null && mapGenerator.selectedCharacterGroup.Equals(gameObject))
        {
            gameManager.SetHealthEffectOnThisChar(GetCharacterPos(thisChar));
        }
    }

    /// <summary>
    /// Heals every living member and, when this group is selected, shows the effect on each
    /// member's slot.
    /// </summary>
    public void RestoreHP(int hpToRestore)
    {
        for (var i = 0; i < listOfCharacters.Count; i++)
        {
            if (listOfCharacters[i].currentHealth > 0)
            {
                listOfCharacters[i].RestoreHP(hpToRestore);
                if (mapGenerator.selectedCharacterGroup != null && mapGenerator.selectedCharacterGroup.Equals(gameObject))
                {
                    gameManager.SetHealthEffectOnThisChar(GetCharacterPos(listOfCharacters[i]));
                }
            }
        }
    }

    /// <summary>
    /// Linear search by Equals that returns the first matching index, or -1 when the character is
    /// absent.
    /// </summary>
    private int GetCharacterPos(CharacterStats thisChar)
    {
        for (var i = 0; i < listOfCharacters.Count; i++)
        {
            if (listOfCharacters[i].Equals(thisChar))
            {
                return i;
            }
        }

        return -1;
    }

    /// <summary>
    /// Reacts to losing members in a fight. Reputation drops by 3, and raiders, or scavengers with
    /// members left, may break off.
    /// </summary>
    private void LostCharacterMember(GameObject attackingCharacter, int charactersLost)
    {
        SetReputation(-3);
        if (CharacterGroupBehavior == GroupBehavior.raider ||
            CharacterGroupBehavior == GroupBehavior.scavange && listOfCharacters.Count > 0)
        {
            int chanceToRetreat;
            // The first roll hits 1 in 2 when the attacker's count plus one exceeds this group's
            // count, and 1 in 3 otherwise.
            if (attackingCharacter.GetComponent<CharacterGroup>().GetListOfCharacters().Count + 1 >
                listOfCharacters.Count)
                chanceToRetreat = Random.Range(0, 2);
            else
                chanceToRetreat = Random.Range(0, 3);

            if (chanceToRetreat == 0)
            {
                // A second roll of 0 to 5 out of 0 to 9 means retreat. Overall that is 30% or 20%
                // retreat, and 20% or about 13% event 203.
                chanceToRetreat = Random.Range(0, 10);
                if (chanceToRetreat < 6)
                {
                    // A retreat sets currentBehaviourNPC to 4 for raiders and 3 for scavengers,
                    // then starts the delayed retreat message coroutine by name.
                    if (CharacterGroupBehavior == GroupBehavior.raider)
                        currentBehaviourNPC = 4;
                    if (CharacterGroupBehavior == GroupBehavior.scavange)
                        currentBehaviourNPC = 3;

                    Debug.Log("撤，赶紧撤，全都离开这里。");
                    StartCoroutine("SetRetreatMessageDelay");
                }
                else
                {
                    // Otherwise event 203 opens against the attacker. Its info is stored as
                    // "203;<index of selected group>;0" for saving, and the camera target moves 60
                    // units above this group.
                    gameManager.SetAuxNPCGroupInEvent(gameObject);
                    gameManager.SetGameEvent(203, attackingCharacter, 0);
                    mapGenerator.SetInfoOnevent(203 + ";" +
                                                mapGenerator.GetIndexOfCharacterGroupForSaving(
                                                    mapGenerator.selectedCharacterGroup) + ";0");
                    Camera.main.GetComponent<CameraRTS>().target.transform.position =
                        transform.position + new Vector3(0, 60f, 0);
                }
            }
        }
    }

    /// <summary>
    /// True if the given group has any member above zero health; an empty list gives false.
    /// </summary>
    private bool HasAnyCharacterAlive(GameObject thisCharacter)
    {
        for (var i = 0; i < thisCharacter.GetComponent<CharacterGroup>().listOfCharacters.Count; i++)
        {
            if (thisCharacter.GetComponent<CharacterGroup>().listOfCharacters[i].currentHealth > 0)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Screamer call: marks this cell as a noise source and lets the map spawn zombies from it. The
    /// call sound plays only if the group's sprite is visible.
    /// </summary>
    public void ZombieCallerAbility()
    {
        zombieCallerEffect.SetActive(true);
        mapGenerator.SetZombiesHeardNoiseTo(currentPositionCell);
        mapGenerator.CheckForZombieSpawnAfterCalllAbility(currentPositionCell);
        if (characterSprite.activeSelf)
            sound_zombieCall.Play();
    }

    /// <summary>
    /// The brute call spawns zombies around thisTarget. Difficulty 0 passes 8 and 9, difficulties 1
    /// and 2 both pass 8 and 8, and any other difficulty spawns none.
    /// </summary>
    public void ZombieBossCallEffect(PointyHexPoint thisTarget)
    {
        zombieCallerEffect.SetActive(true);
        if (gameManager.GetGameDifficulty() == 0)
        {
            mapGenerator.SpawnZombiesAroundAndPointToAttackAndDistance(thisTarget, 8, 9);
        }

        if (gameManager.GetGameDifficulty() == 1)
        {
            mapGenerator.SpawnZombiesAroundAndPointToAttackAndDistance(thisTarget, 8, 8);
        }

        if (gameManager.GetGameDifficulty() == 2)
        {
            mapGenerator.SpawnZombiesAroundAndPointToAttackAndDistance(thisTarget, 8, 8);
        }


        if (characterSprite.activeSelf)
            gameManager.sound_ZombieBruteAppear2.Play();
    }

    public void SetTypeOfZombieGroup(int typeOfGroup, int numberOfZombiesToSet)
    {
        /*
         * 0 = common zombie horde
         * 1 = explorer zombie horde
         * 2 = patrol zombie horde
         * 3 = attacker zombie horde
         * 4 = zombie screamer horde
         * 5 = zombie brute
         */
        characterBase.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        // Resets tint, shadow, axe and wood-chopping state so a reused group starts clean, then
        // sets behavior, faction, sprite and size per type.
        characterSprite.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        characterShadow.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0.5f);
        characterWoodAxe.SetActive(false);
        isChoppingWood = false;
        isCharacterGroupActive = true;
        typeOfZombieGroupValue = typeOfGroup;
        gameManager.SetSoundVolume();
        // For types 0 to 4, a numberOfZombiesToSet of 0 draws a random size from a difficulty
        // range with the upper bound excluded; a difficulty 1 common horde, for example, gets 60
        // to 119. Any other value is used as given. A difficulty outside 0 to 2 leaves
        // numberOfZombies as it was.
        switch (typeOfGroup)
        {
            case 0:
                IsControllable = false;
                CharacterGroupBehavior = GroupBehavior.migration;
                SupportFaction = Faction.zombie;
                characterSprite.GetComponent<SpriteRenderer>().sprite = gameManager.zombiePiecesSprites[Random.Range(0, 3)];
                if (gameManager.GetGameDifficulty() == 0)
                {
                    if (numberOfZombiesToSet == 0)
                    {
                        numberOfZombies = Random.Range(30, 100);
                    }
                    else
                    {
                        numberOfZombies = numberOfZombiesToSet;
                    }

                }

                if (gameManager.GetGameDifficulty() == 1)
                {
                    if (numberOfZombiesToSet == 0)
                    {
                        numberOfZombies = Random.Range(60, 120);
                    }
                    else
                    {
                        numberOfZombies = numberOfZombiesToSet;
                    }
                }

                if (gameManager.GetGameDifficulty() == 2)
                {
                    if (numberOfZombiesToSet == 0)
                    {
                        numberOfZombies = Random.Range(90, 150);
                    }
                    else
                    {
                        numberOfZombies = numberOfZombiesToSet;
                    }
                }

                // Members are appended to listOfCharacters, so the horde size matches
                // numberOfZombies only if the list was empty beforehand.
                GenerateCommonZombieGroup(numberOfZombies);
                // Common hordes always carry loot. The other types set willRewardItems with their
                // own odds and never clear it in this method.
                willRewardItems = true;
                break;
            case 1:
                IsControllable = false;
                CharacterGroupBehavior = GroupBehavior.explorer;
                SupportFaction = Faction.zombie;
                characterSprite.GetComponent<SpriteRenderer>().sprite = gameManager.zombiePiecesSprites[Random.Range(0, 3)];
                if (gameManager.GetGameDifficulty() == 0)
                {
                    if (numberOfZombiesToSet == 0)
                    {
                        numberOfZombies = Random.Range(10, 30);
                    }
                    else
                    {
                        numberOfZombies = numberOfZombiesToSet;
                    }
                }

                if (gameManager.GetGameDifficulty() == 1)
                {
                    if (numberOfZombiesToSet == 0)
                    {
                        numberOfZombies = Random.Range(20, 40);
                    }
                    else
                    {
                        numberOfZombies = numberOfZombiesToSet;
                    }
                }

                if (gameManager.GetGameDifficulty() == 2)
                {
                    if (numberOfZombiesToSet == 0)
                    {
                        numberOfZombies = Random.Range(30, 60);
                    }
                    else
                    {
                        numberOfZombies = numberOfZombiesToSet;
                    }
                }

                GenerateCommonZombieGroup(numberOfZombies);
                // One in 8 explorer hordes carry loot, against 1 in 6 patrols, 1 in 5 attackers
                // and 1 in 5 brutes.
                if (Random.Range(0, 8) == 0)
                    willRewardItems = true;

                break;
            case 2:
                IsControllable = false;
                CharacterGroupBehavior = GroupBehavior.patrol;
                SupportFaction = Faction.zombie;
                characterSprite.GetComponent<SpriteRenderer>().sprite = gameManager.zombiePiecesSprites[Random.Range(0, 3)];
                if (gameManager.GetGameDifficulty() == 0)
                {
                    if (numberOfZombiesToSet == 0)
                    {
                        numberOfZombies = Random.Range(15, 35);
                    }
                    else
                    {
                        numberOfZombies = numberOfZombiesToSet;
                    }
                }

                if (gameManager.GetGameDifficulty() == 1)
                {
                    if (numberOfZombiesToSet == 0)
                    {
                        numberOfZombies = Random.Range(25, 50);
                    }
                    else
                    {
                        numberOfZombies = numberOfZombiesToSet;
                    }
                }

                if (gameManager.GetGameDifficulty() == 2)
                {
                    if (numberOfZombiesToSet == 0)
                    {
                        numberOfZombies = Random.Range(35, 65);
                    }
                    else
                    {
                        numberOfZombies = numberOfZombiesToSet;
                    }
                }

                GenerateCommonZombieGroup(numberOfZombies);
                if (Random.Range(0, 6) == 0)
                    willRewardItems = true;

                break;
            case 3:
                IsControllable = false;
                CharacterGroupBehavior = GroupBehavior.attacker;
                SupportFaction = Faction.zombie;
                characterSprite.GetComponent<SpriteRenderer>().sprite = gameManager.zombiePiecesSprites[Random.Range(0, 3)];
                if (gameManager.GetGameDifficulty() == 0)
                {
                    if (numberOfZombiesToSet == 0)
                    {
                        numberOfZombies = Random.Range(20, 45);
                    }
                    else
                    {
                        numberOfZombies = numberOfZombiesToSet;
                    }
                }

                if (gameManager.GetGameDifficulty() == 1)
                {
                    if (numberOfZombiesToSet == 0)
                    {
                        numberOfZombies = Random.Range(40, 60);
                    }
                    else
                    {
                        numberOfZombies = numberOfZombiesToSet;
                    }
                }

                if (gameManager.GetGameDifficulty() == 2)
                {
                    if (numberOfZombiesToSet == 0)
                    {
                        numberOfZombies = Random.Range(50, 100);
                    }
                    else
                    {
                        numberOfZombies = numberOfZombiesToSet;
                    }
                }

                GenerateCommonZombieGroup(numberOfZombies);
                if (Random.Range(0, 5) == 0)
                    willRewardItems = true;

                break;
            //zombie screamers
            case 4:
                IsControllable = false;
                mapGenerator.GetTurnNumber();
                CharacterGroupBehavior = GroupBehavior.migration;
                SupportFaction = Faction.zombie;
                // Screamers use sprite 3 and do not touch willRewardItems in this method.
                characterSprite.GetComponent<SpriteRenderer>().sprite = gameManager.zombiePiecesSprites[3];
                if (gameManager.GetGameDifficulty() == 0)
                {
                    if (numberOfZombiesToSet == 0)
                    {
                        numberOfZombies = Random.Range(20, 50);
                    }
                    else
                    {
                        numberOfZombies = numberOfZombiesToSet;
                    }
                }

                if (gameManager.GetGameDifficulty() == 1)
                {
                    if (numberOfZombiesToSet == 0)
                    {
                        numberOfZombies = Random.Range(35, 70);
                    }
                    else
                    {
                        numberOfZombies = numberOfZombiesToSet;
                    }
                }

                if (gameManager.GetGameDifficulty() == 2)
                {
                    if (numberOfZombiesToSet == 0)
                    {
                        numberOfZombies = Random.Range(45, 95);
                    }
                    else
                    {
                        numberOfZombies = numberOfZombiesToSet;
                    }
                }

                GenerateCommonZombieGroup(numberOfZombies);
                break;
            //zombie brute
            case 5:
                IsControllable = false;
                CharacterGroupBehavior = GroupBehavior.attacker;
                SupportFaction = Faction.zombie;
                characterSprite.GetComponent<SpriteRenderer>().sprite = gameManager.zombiePiecesSprites[4];
                // The brute is always a single member whose stats depend on difficulty.
                numberOfZombies = 1;
                GenerateBossZombie();
                if (Random.Range(0, 5) == 0)
                    willRewardItems = true;

                break;
        }

        // The brute hides the group info panel and reports HP on the boss panel. Other hordes show
        // their count beside population sprite 1, tinted grey.
        if (typeOfZombieGroupValue == 5)
        {
            characterGroupInfoUI.SetActive(false);
            characterBossUI.transform.GetChild(1).GetComponent<TextMeshPro>().text =
                "HP: " + listOfCharacters[0].currentHealth;
        }
        else
        {
            characterGroupInfoUI.transform.GetChild(3).GetComponent<TextMeshPro>().text = numberOfZombies + "";
            characterGroupInfoUI.transform.GetChild(2).GetComponent<SpriteRenderer>().sprite =
                typeOfPopulationSprites[1];
            characterGroupInfoUI.transform.GetChild(2).GetComponent<SpriteRenderer>().color =
                new Color(0.6431373f, 0.6431373f, 0.6431373f);
        }
    }

    /// <summary>
    /// Only typeOfGroup 0 configures an NPC gang here. The resetting, action points and NPC panel
    /// labels below run for any value.
    /// </summary>
    public void SetTypeOfSurvivorGroup(int typeOfGroup, int difficultyOfGroup, bool alreadyGotID, int IdToSet)
    {
        characterBase.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        characterSprite.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        characterShadow.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0.5f);
        characterWoodAxe.SetActive(false);
        isChoppingWood = false;
        typeOfZombieGroupValue = typeOfGroup;
        gameManager.SetSoundVolume();
        if (typeOfGroup == 0)
        {
            // For NPC groups, numberOfZombies holds the gang's flag ID. New gangs get one from the
            // game manager, and restored ones reuse IdToSet.
            if (!alreadyGotID)
            {
                numberOfZombies = gameManager.GeneratePossibleNPCGroupNamesAndFlagID();
            }
            else
            {
                numberOfZombies = IdToSet;
            }

            // In typeOfZombieGroupValue, 6 marks an NPC survivor group and replaces the copy of
            // typeOfGroup made above.
            typeOfZombieGroupValue = 6;
            IsControllable = false;
            CharacterGroupBehavior = GroupBehavior.defender;
            SupportFaction = Faction.npcSurvivor;
            GenerateSurvivorsForNPCSurvivorGroup(difficultyOfGroup);
            currentIndexOfFrontCharacter = gameManager.GeneratePossiblePlayerCharacterID();
            characterSprite.GetComponent<SpriteRenderer>().sprite =
                gameManager.survivorPiecesSprites[currentIndexOfFrontCharacter];
            willRewardItems = true;

            currentBehaviourNPC = 0;

            currentGroupState = (int) GroupState.generic;
            // Starting reputation: 1 in 7 gangs get 37 to 59, which is tier 0 for 37 to 39 and
            // tier 1 from 40. The rest get 5 to 14, which is always tier 0.
            if (Random.Range(0, 7) == 0)
            {
                currentReputation = Random.Range(37, 60);
            }
            else
            {
                currentReputation = Random.Range(5, 15);
            }
        }

        isCharacterGroupActive = true;
        // Every group set up here starts with 2 action points and shows only the NPC panel.
        actionPoints = 2;
        characterGroupInfoUI.SetActive(false);
        characterBossUI.SetActive(false);
        // gangFlagSprites is indexed by numberOfZombies, so the flag ID must fall within that
        // array.
        characterNpcSurvivorUI.transform.GetChild(8).GetComponent<SpriteRenderer>().sprite =
            gameManager.gangFlagSprites[numberOfZombies];
        characterNpcSurvivorUI.transform.GetChild(2).GetComponent<TextMeshPro>().text =
            GetListOfCharacters().Count + "";
        characterNpcSurvivorUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = GetMaxTotalAttack() + "";
        characterNpcSurvivorUI.transform.GetChild(7).GetComponent<TextMeshPro>().text =
            "HP: " + GetTotalHealthOfAllGroupCombined();
        UpdateReputationVisual();
    }

    /// <summary>
    /// Picks the map sprite from the front member. Survivors use GetIDOfFrontCharacter while
    /// currentIndexOfFrontCharacter is below the member count, and otherwise fall back to the first
    /// member's characterID, which needs a non-empty list. NPC gangs use
    /// currentIndexOfFrontCharacter directly as the sprite index.
    /// </summary>
    public void UpdateCharacterSprite()
    {
        if (SupportFaction == Faction.survivor)
        {
            var thereAreAlliesAliveInFront = false;
            if (currentIndexOfFrontCharacter < GetListOfCharacters().Count)
            {
                thereAreAlliesAliveInFront = true;
            }

            if (thereAreAlliesAliveInFront)
            {
                characterSprite.GetComponent<SpriteRenderer>().sprite =
                    gameManager.survivorPiecesSprites[GetIDOfFrontCharacter()];
            }
            else
            {
                characterSprite.GetComponent<SpriteRenderer>().sprite =
                    gameManager.survivorPiecesSprites[GetListOfCharacters()[0].characterID];
            }

            // Both faction branches end with UpdateCharacterAfterMove; zombie groups are left
            // unchanged by this method.
            UpdateCharacterAfterMove();
        }

        if (SupportFaction == Faction.npcSurvivor)
        {
            characterSprite.GetComponent<SpriteRenderer>().sprite =
                gameManager.survivorPiecesSprites[currentIndexOfFrontCharacter];
            UpdateCharacterAfterMove();
        }
    }

    /// <summary>
    /// Adds the given number of default zombie entries built with CharacterStats(0). A count of
    /// zero or less adds none.
    /// </summary>
    private void GenerateCommonZombieGroup(int zombiesToGenerate)
    {
        for (var i = 0; i < zombiesToGenerate; i++)
        {
            listOfCharacters.Add(new CharacterStats(0));
        }
    }

    /// <summary>
    /// Boss stats scale with difficulty: CharacterStats 1, 2 or 3 for difficulty 0, 1 or 2. Any
    /// other difficulty adds no member.
    /// </summary>
    private void GenerateBossZombie()
    {
        switch (gameManager.GetGameDifficulty())
        {
            case 0:
                listOfCharacters.Add(new CharacterStats(1));
                break;
            case 1:
                listOfCharacters.Add(new CharacterStats(2));
                break;
            case 2:
                listOfCharacters.Add(new CharacterStats(3));
                break;
        }
    }
}

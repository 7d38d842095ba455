/*
 * Resolves combat for a group: survivors shooting or fighting zombie and NPC survivor groups, NPC
 * groups fighting zombies, proximity mines hitting a zombie or NPC group, and zombies striking an
 * encampment, plus helpers for throwables, hit feedback and kill labels. Survivor attacks take
 * their attackers in turn, roll perk-based misses and doublings, and scale damage by encampment
 * watch duty and rain level. Zombie targets take damage at the front of their list, carried on to
 * the next zombie from 6 damage up. NPC targets take a third, less endurance, on a random living
 * member. Every attack and mine method consumes and clears the shared hasMadeNoise flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Gamelogic;
using Gamelogic.Grids;
using System;
using TMPro;

public partial class CharacterGroup : MonoBehaviour
{
    /// <summary>
    /// Ranged volley from this group into a zombie group. Only characters returned by
    /// GetListOfCharactersWithFirearmsEquiped shoot, each using at most one round of ammo. The
    /// return value is the kill count, or the total damage dealt when the target's
    /// typeOfZombieGroupValue is 5.
    /// </summary>
    public int SetRangedSurvivorAttackZombie(GameObject targetCharacterZombieGroup)
    {
        // Both tallies are built side by side, because which one is returned depends on the target
        // group's type, checked only after the loop.
        int countKilled = 0;

        int totalDamage = 0;

        // This list is not shuffled, so shooters act in the order the getter returns them.
        List<CharacterStats> listOfAliveCharacter = GetListOfCharactersWithFirearmsEquiped();

        for (int i = 0; i < listOfAliveCharacter.Count; i++)
        {
            // The four flags are reset for each shooter and feed only the mood animation at the
            // end of that shooter's turn.
            bool hasCriticalMiss = false;
            bool hasPoliceHighlightMiss = false;
            bool hasCriticalHit = false;
            bool hasMilitaryHighlightHit = false;
            // A character with isEnableToAttack false gets no roll, uses no ammo and triggers no
            // animation.
            if (listOfAliveCharacter[i].isEnableToAttack)
            {
                // The base roll is taken before the miss check, so a miss still consumes this
                // random value but discards it.
                int dmgAmount = listOfAliveCharacter[i].GetRandomAttackDamage();

                // Miss rolls: Range(0, 5) == 2 is a 1 in 5 chance, and only for perk 19 without
                // perk 20. A perk 20 holder skips that branch and misses on Range(0, 10) < 4,
                // which is 4 in 10. A miss skips every damage step below, so no ammo is spent.
                if (listOfAliveCharacter[i].GetPerkList().Contains(19) && !listOfAliveCharacter[i].GetPerkList().Contains(20) && UnityEngine.Random.Range(0, 5) == 2)
                {
                    hasCriticalMiss = true;
                }
                else if (listOfAliveCharacter[i].GetPerkList().Contains(20) && UnityEngine.Random.Range(0, 10) < 4)
                {
                    hasPoliceHighlightMiss = true;
                }
                else
                {
                    // Watch duty bonus inside the player encampment: item 3005 adds half, any
                    // other firearm adds a fifth, truncated. Example: base 10 becomes 15 with item
                    // 3005, or 12 otherwise.
                    if (mapGenerator.IsPointPlayerEncampment(currentPositionCell) &&
                        listOfAliveCharacter[i].currentJob == CharacterStats.Job.watching &&
                        listOfAliveCharacter[i].EquipmentWeaponItem != null && listOfAliveCharacter[i].EquipmentWeaponItem.IsFirearm())
                    {
                        if (listOfAliveCharacter[i].EquipmentWeaponItem.GetItemID() == 3005)
                        {
                            dmgAmount += (int)(dmgAmount * 0.50f);
                        }
                        else
                        {
                            dmgAmount += (int)(dmgAmount * 0.20f);
                        }
                    }

                    // Perk 21 doubles on Range(0, 10) == 1 (1 in 10) only when perk 22 is absent.
                    // Perk 22 doubles on a 1 in 5 roll. The two conditions exclude each other, so
                    // at most one doubling applies per shot.
                    if (listOfAliveCharacter[i].GetPerkList().Contains(21) && !listOfAliveCharacter[i].GetPerkList().Contains(22) && UnityEngine.Random.Range(0, 10) == 1)
                    {
                        dmgAmount *= 2;
                        hasCriticalHit = true;
                    }

                    if (listOfAliveCharacter[i].GetPerkList().Contains(22) && UnityEngine.Random.Range(0, 5) == 1)
                    {
                        dmgAmount *= 2;
                        hasMilitaryHighlightHit = true;
                    }

                    // Rain is applied after the bonuses and doublings, so it shrinks the
                    // multiplied figure. Example: 24 at rain level 2 loses (int)2.4 = 2 and
                    // becomes 22.
                    if (mapGenerator.GetCurrentRainLevel() == 2)
                    {
                        dmgAmount -= (int)(dmgAmount * 0.1f);
                    }

                    // At rain level 3 a firearm loses a quarter and anything else loses a fifth,
                    // both truncated. Example: 24 with a firearm becomes 24 - 6 = 18.
                    if (mapGenerator.GetCurrentRainLevel() == 3)
                    {
                        if (listOfAliveCharacter[i].EquipmentWeaponItem.IsFirearm())
                        {
                            dmgAmount -= (int)(dmgAmount * 0.25f);
                        }
                        else
                        {
                            dmgAmount -= (int)(dmgAmount * 0.2f);
                        }
                    }

                    // The shot needs a non-empty target and at least one round in this group's
                    // stock. If either check fails, the damage is dropped without spending ammo,
                    // but any perk flags rolled above still animate.
                    if (targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count > 0
                        && HasAtLeastOneAmmo())
                    {
                        // One round is taken per shooter, no matter how many zombies the shot goes
                        // on to kill.
                        Remove1Ammo();

                        // From 6 damage up, a shot can carry through several zombies. Below 6, it
                        // lands once on the front zombie and any excess is lost.
                        if (dmgAmount >= 6)
                        {
                            // Worked example: 14 damage against zombies at 6, 6 and 6 health kills
                            // the first (8 left), kills the second (2 left), then hits the third
                            // for 2. That gives 2 kills and totalDamage 6 + 6 + 2 = 14.
                            while (dmgAmount > 0)
                            {
                                // Once the target list is empty, the leftover damage is discarded
                                // and the loop stops.
                                if (targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count <= 0)
                                {
                                    break;
                                }
                                else
                                {
                                    // Health is read before the hit, because it is the amount
                                    // subtracted from the remaining damage and credited to
                                    // totalDamage for a kill.
                                    int currentHealth = targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].currentHealth;
                                    if (dmgAmount >= currentHealth)
                                    {
                                        // The zombie is removed just below, so this hit only needs
                                        // to be enough to kill it. totalDamage counts only the
                                        // zombie's health, which is the damage this kill used.
                                        targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].GetHit(6);
                                        totalDamage += currentHealth;
                                        // For a type 5 target, the damage credited to the shooter
                                        // through UpdateDmgDoneToBrute matches what totalDamage
                                        // records.
                                        if (targetCharacterZombieGroup.GetComponent<CharacterGroup>().typeOfZombieGroupValue == 5)
                                        {
                                            listOfAliveCharacter[i].UpdateDmgDoneToBrute(currentHealth);
                                        }

                                        targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters().RemoveAt(0);
                                        countKilled++;
                                        listOfAliveCharacter[i].IncreaseTotalZombieKills();

                                        // The overflow is what carries on to the next zombie in
                                        // the list.
                                        dmgAmount -= currentHealth;

                                        // Each kill gives 1 XP, plus 1 if CharacterIsFullPolice
                                        // and 1 if CharacterIsFullMilitary, so up to 3 XP per
                                        // kill.
                                        listOfAliveCharacter[i].IncreaseXP(1);

                                        if (CharacterIsFullPolice(listOfAliveCharacter[i]))
                                        {
                                            listOfAliveCharacter[i].IncreaseXP(1);
                                        }

                                        if (CharacterIsFullMilitary(listOfAliveCharacter[i]))
                                        {
                                            listOfAliveCharacter[i].IncreaseXP(1);
                                        }
                                    }
                                    else
                                    {

                                        // The remaining damage is below this zombie's health, so
                                        // all of it is spent here.
                                        targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].GetHit(dmgAmount);
                                        totalDamage += dmgAmount;
                                        if (targetCharacterZombieGroup.GetComponent<CharacterGroup>().typeOfZombieGroupValue == 5)
                                        {
                                            listOfAliveCharacter[i].UpdateDmgDoneToBrute(dmgAmount);
                                        }

                                        // Health is checked again after the hit, so a zombie that
                                        // GetHit brings to 0 or below is still removed and counted
                                        // as a kill.
                                        if (targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].currentHealth <= 0)
                                        {
                                            targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters().RemoveAt(0);
                                            countKilled++;
                                            listOfAliveCharacter[i].IncreaseTotalZombieKills();

                                            listOfAliveCharacter[i].IncreaseXP(1);

                                            if (CharacterIsFullPolice(listOfAliveCharacter[i]))
                                            {
                                                listOfAliveCharacter[i].IncreaseXP(1);
                                            }

                                            if (CharacterIsFullMilitary(listOfAliveCharacter[i]))
                                            {
                                                listOfAliveCharacter[i].IncreaseXP(1);
                                            }
                                        }

                                        // Setting damage to zero ends the while loop after a hit
                                        // that does not kill.
                                        dmgAmount = 0;
                                    }

                                }

                            }
                        }
                        else
                        {

                            // A shot under 6 damage hits the front zombie once. It never moves on,
                            // even if it kills.
                            targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].GetHit(dmgAmount);
                            totalDamage += dmgAmount;
                            if (targetCharacterZombieGroup.GetComponent<CharacterGroup>().typeOfZombieGroupValue == 5)
                            {
                                listOfAliveCharacter[i].UpdateDmgDoneToBrute(dmgAmount);
                            }

                            if (targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].currentHealth <= 0)
                            {
                                targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters().RemoveAt(0);
                                countKilled++;
                                listOfAliveCharacter[i].IncreaseTotalZombieKills();

                                listOfAliveCharacter[i].IncreaseXP(1);

                                if (CharacterIsFullPolice(listOfAliveCharacter[i]))
                                {
                                    listOfAliveCharacter[i].IncreaseXP(1);
                                }

                                if (CharacterIsFullMilitary(listOfAliveCharacter[i]))
                                {
                                    listOfAliveCharacter[i].IncreaseXP(1);
                                }
                            }
                        }

                        
                    }
                }

                // i is only this character's position in the shooter list, so
                // GetCorrectCharacterIndex maps it back to the index that the animation call
                // expects.
                int indexCharacter = GetCorrectCharacterIndex(listOfAliveCharacter[i]);

                // The mood animation plays only when a miss or doubling flag was set. Plain hits
                // show nothing here.
                if (hasCriticalMiss || hasPoliceHighlightMiss || hasCriticalHit || hasMilitaryHighlightHit)
                {
                    gameManager.SetCharacterMoodAnimation(this.gameObject, indexCharacter, hasCriticalMiss, hasPoliceHighlightMiss, hasCriticalHit, hasMilitaryHighlightHit);
                }
            }

            

        }

        // Kills from all shooters are added to the game total in a single call after the volley.
        gameManager.AddCountToTotalZombiesKilled(countKilled);
        // If hasMadeNoise was set before this attack, zombies are directed to this group's cell.
        // The flag is then cleared, so the noise is reported once per attack.
        if (hasMadeNoise) {
            mapGenerator.SetZombiesHeardNoiseTo(currentPositionCell);
        }
        hasMadeNoise = false;
        // The target's type decides which tally the caller receives: damage for type 5, kills for
        // every other type.
        if (targetCharacterZombieGroup.GetComponent<CharacterGroup>().typeOfZombieGroupValue == 5)
        {
            return totalDamage;
        }

        return countKilled;
        
    }

    //Ranged attack On NPC Survivor
    public int SetRangedSurvivorAttackNPCSurvivor(GameObject targetNPCSurvivorGroup)
    {
        // dmgCount sums only the damage from shots that land; misses and failed rolls add nothing.
        int dmgCount = 0;

        int countCharactersKilled = 0;

        // Firearm holders only, in the getter's order, as in the ranged zombie attack.
        List<CharacterStats> listOfAliveCharacter = GetListOfCharactersWithFirearmsEquiped();

        for (int i = 0; i < listOfAliveCharacter.Count; i++)
        {
            bool hasCriticalMiss = false;
            bool hasPoliceHighlightMiss = false;
            bool hasCriticalHit = false;
            bool hasMilitaryHighlightHit = false;

            if (listOfAliveCharacter[i].isEnableToAttack)
            {
                int dmgAmount = listOfAliveCharacter[i].GetRandomAttackDamage();

                // The miss rolls, encampment bonus, doublings and rain cuts below use the same
                // rules and odds as the ranged zombie attack.
                if (listOfAliveCharacter[i].GetPerkList().Contains(19) && !listOfAliveCharacter[i].GetPerkList().Contains(20) && UnityEngine.Random.Range(0, 5) == 2)
                {
                    hasCriticalMiss = true;
                }
                else if (listOfAliveCharacter[i].GetPerkList().Contains(20) && UnityEngine.Random.Range(0, 10) < 4)
                {
                    hasPoliceHighlightMiss = true;
                }
                else
                {
                    if (mapGenerator.IsPointPlayerEncampment(currentPositionCell) &&
                        listOfAliveCharacter[i].currentJob == CharacterStats.Job.watching &&
                        listOfAliveCharacter[i].EquipmentWeaponItem != null && listOfAliveCharacter[i].EquipmentWeaponItem.IsFirearm())
                    {
                        if (listOfAliveCharacter[i].EquipmentWeaponItem.GetItemID() == 3005)
                        {
                            dmgAmount += (int)(dmgAmount * 0.50f);
                        }
                        else
                        {
                            dmgAmount += (int)(dmgAmount * 0.20f);
                        }
                        
                    }

                    if (listOfAliveCharacter[i].GetPerkList().Contains(21) && !listOfAliveCharacter[i].GetPerkList().Contains(22) && UnityEngine.Random.Range(0, 10) == 1)
                    {
                        dmgAmount *= 2;
                        hasCriticalHit = true;
                    }

                    if (listOfAliveCharacter[i].GetPerkList().Contains(22) && UnityEngine.Random.Range(0, 5) == 1)
                    {
                        dmgAmount *= 2;
                        hasMilitaryHighlightHit = true;
                    }

                    if (mapGenerator.GetCurrentRainLevel() == 2)
                    {
                        dmgAmount -= (int)(dmgAmount * 0.1f);
                    }

                    if (mapGenerator.GetCurrentRainLevel() == 3)
                    {
                        if (listOfAliveCharacter[i].EquipmentWeaponItem.IsFirearm())
                        {
                            dmgAmount -= (int)(dmgAmount * 0.25f);
                        }
                        else
                        {
                            dmgAmount -= (int)(dmgAmount * 0.2f);
                        }
                    }

                    // A living target and one round of ammo are both needed. Each shooter picks
                    // its own random target, so several shooters can hit the same member.
                    if (targetNPCSurvivorGroup.GetComponent<CharacterGroup>().ListOfAliveCharacters().Count > 0
                        && HasAtLeastOneAmmo())
                    {
                        CharacterStats randomCharacterAlive = targetNPCSurvivorGroup.GetComponent<CharacterGroup>().GetRandomAliveCharacter();

                        // The round is spent before the hit roll, so a shot that fails the roll
                        // below still costs ammo.
                        Remove1Ammo();

                        // Worked example: 20 damage becomes 20 / 3 = 6, and endurance 2 leaves 4.
                        // Anything at or below 0 is raised to 1, so a shot that lands always does
                        // at least 1.
                        dmgAmount /= 3;
                        dmgAmount -= randomCharacterAlive.GetEndurance();
                        if (dmgAmount <= 0)
                        {
                            dmgAmount = 1;
                        }
                        // Despite its name, this value is the chance that the shot lands: the roll
                        // hits when Range(0, 50) is below it. Speed 15 gives 25, a 25 in 50
                        // chance; speed 40 or more is floored to 1, a 1 in 50 chance.
                        int chanceOfDodging = 40 - randomCharacterAlive.GetSpeed();
                        if (chanceOfDodging <= 0)
                        {
                            chanceOfDodging = 1;
                        }

                        // All damage, XP and kill effects below happen only when this roll
                        // succeeds.
                        if (UnityEngine.Random.Range(0, 50) < chanceOfDodging)
                        {
                            dmgCount += dmgAmount;
                            randomCharacterAlive.GetHit(dmgAmount);

                            // XP here is given per landed hit, not per kill: 1, plus 1 each for
                            // full police and full military.
                            listOfAliveCharacter[i].IncreaseXP(1);

                            if (CharacterIsFullPolice(listOfAliveCharacter[i]))
                            {
                                listOfAliveCharacter[i].IncreaseXP(1);
                            }

                            if (CharacterIsFullMilitary(listOfAliveCharacter[i]))
                            {
                                listOfAliveCharacter[i].IncreaseXP(1);
                            }

                            // A kill is counted only when health reads exactly 0 after the hit.
                            if (randomCharacterAlive.currentHealth == 0)
                            {
                                countCharactersKilled++;
                                listOfAliveCharacter[i].IncreaseTotalHumanSurvivorsKills();
                            }

                            
                        }
                    }

                }

                int indexCharacter = GetCorrectCharacterIndex(listOfAliveCharacter[i]);

                if (hasCriticalMiss || hasPoliceHighlightMiss || hasCriticalHit || hasMilitaryHighlightHit)
                {
                    gameManager.SetCharacterMoodAnimation(this.gameObject, indexCharacter, hasCriticalMiss, hasPoliceHighlightMiss, hasCriticalHit, hasMilitaryHighlightHit);
                }
            }
                
            
        }

        // The kill count is added to the game-wide character total even when it is 0.
        gameManager.AddCountToTotalCharactersKilled(countCharactersKilled);

        //remove first person on the list
        if (countCharactersKilled > 0 && HasAnyCharacterAlive(targetNPCSurvivorGroup))
        {
            // LostCharacterMember is told how many members died, and is skipped when the target
            // group has no one left alive.
            targetNPCSurvivorGroup.GetComponent<CharacterGroup>().LostCharacterMember(gameObject, countCharactersKilled);
        }
        // The noise flag is consumed and cleared the same way as in the zombie volley.
        if (hasMadeNoise) {
            mapGenerator.SetZombiesHeardNoiseTo(currentPositionCell);
        }
        hasMadeNoise = false;
        // Unlike the zombie attacks, this method always returns damage and never a kill count.
        return dmgCount;
    }

    /// <summary>
    /// Attack by every living member on a zombie group, whatever each one wields. It has the same
    /// return rule as the ranged version: total damage for type 5 targets, kills otherwise.
    /// </summary>
    public int SetSurvivorAttackZombie(GameObject targetCharacterZombieGroup)
    {
        int countKilled = 0;

        int totalDamage = 0;

        // All living characters take part, in random order each call.
        List<CharacterStats> listOfAliveCharacter = ListOfAliveCharacters();

        listOfAliveCharacter.Shuffle();

        for (int i = 0; i < listOfAliveCharacter.Count; i++)
        {
            bool hasCriticalMiss = false;
            bool hasPoliceHighlightMiss = false;
            bool hasCriticalHit = false;
            bool hasMilitaryHighlightHit = false;

            if (listOfAliveCharacter[i].isEnableToAttack)
            {
                // Damage comes from GetAttackFromCharacterList instead of GetRandomAttackDamage,
                // so unarmed or melee members can contribute too.
                int dmgAmount = GetAttackFromCharacterList(listOfAliveCharacter, i);

                if (listOfAliveCharacter[i].GetPerkList().Contains(19) && !listOfAliveCharacter[i].GetPerkList().Contains(20) && UnityEngine.Random.Range(0, 5) == 2)
                {
                    hasCriticalMiss = true;
                }
                else if (listOfAliveCharacter[i].GetPerkList().Contains(20) && UnityEngine.Random.Range(0, 10) < 4)
                {
                    hasPoliceHighlightMiss = true;
                }
                else
                {
                    if (mapGenerator.IsPointPlayerEncampment(currentPositionCell) &&
                        listOfAliveCharacter[i].currentJob == CharacterStats.Job.watching &&
                        listOfAliveCharacter[i].EquipmentWeaponItem != null && listOfAliveCharacter[i].EquipmentWeaponItem.IsFirearm())
                    {
                        if (listOfAliveCharacter[i].EquipmentWeaponItem.GetItemID() == 3005)
                        {
                            dmgAmount += (int)(dmgAmount * 0.50f);
                        }
                        else
                        {
                            dmgAmount += (int)(dmgAmount * 0.20f);
                        }
                        
                    }

                    if (listOfAliveCharacter[i].GetPerkList().Contains(21) && !listOfAliveCharacter[i].GetPerkList().Contains(22) && UnityEngine.Random.Range(0, 10) == 1)
                    {
                        dmgAmount *= 2;
                        hasCriticalHit = true;
                    }

                    if (listOfAliveCharacter[i].GetPerkList().Contains(22) && UnityEngine.Random.Range(0, 5) == 1)
                    {
                        dmgAmount *= 2;
                        hasMilitaryHighlightHit = true;
                    }

                    if (mapGenerator.GetCurrentRainLevel() == 2)
                    {
                        dmgAmount -= (int)(dmgAmount * 0.1f);
                    }

                    // A character with no weapon equipped is treated like a non-firearm at rain
                    // level 3 and loses a fifth. Example: 10 becomes 8.
                    if (mapGenerator.GetCurrentRainLevel() == 3)
                    {
                        if (listOfAliveCharacter[i].EquipmentWeaponItem != null)
                        {
                            if (listOfAliveCharacter[i].EquipmentWeaponItem.IsFirearm())
                            {
                                dmgAmount -= (int)(dmgAmount * 0.25f);
                            }
                            else
                            {
                                dmgAmount -= (int)(dmgAmount * 0.2f);
                            }
                        }
                        else
                        {
                            dmgAmount -= (int)(dmgAmount * 0.2f);
                        }
                        

                    }
                    

                    // There is no ammo check here. Ammo is removed only when IsAFirearmAttack says
                    // this member fired, so melee attacks are never limited by stock.
                    if (targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count > 0)
                    {
                        if(IsAFirearmAttack(listOfAliveCharacter, i))
                        {
                            Remove1Ammo();
                        }

                        // The overflow and single-hit paths below follow the same rules as the
                        // ranged zombie attack: the damage threshold of 6, kill removal, XP and
                        // the UpdateDmgDoneToBrute credit.
                        if (dmgAmount >= 6)
                        {
                            while (dmgAmount > 0)
                            {
                                if (targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count <= 0)
                                {
                                    break;
                                }
                                else
                                {
                                    int currentHealth = targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].currentHealth;
                                    if (dmgAmount >= currentHealth)
                                    {
                                        targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].GetHit(6);
                                        totalDamage += currentHealth;
                                        if (targetCharacterZombieGroup.GetComponent<CharacterGroup>().typeOfZombieGroupValue == 5)
                                        {
                                            listOfAliveCharacter[i].UpdateDmgDoneToBrute(currentHealth);
                                        }

                                        targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters().RemoveAt(0);
                                        countKilled++;
                                        listOfAliveCharacter[i].IncreaseTotalZombieKills();

                                        dmgAmount -= currentHealth;
                                        
                                        listOfAliveCharacter[i].IncreaseXP(1);

                                        if (CharacterIsFullPolice(listOfAliveCharacter[i]))
                                        {
                                            listOfAliveCharacter[i].IncreaseXP(1);
                                        }

                                        if (CharacterIsFullMilitary(listOfAliveCharacter[i]))
                                        {
                                            listOfAliveCharacter[i].IncreaseXP(1);
                                        }
                                    }
                                    else
                                    {

                                        targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].GetHit(dmgAmount);
                                        totalDamage += dmgAmount;
                                        if (targetCharacterZombieGroup.GetComponent<CharacterGroup>().typeOfZombieGroupValue == 5)
                                        {
                                            listOfAliveCharacter[i].UpdateDmgDoneToBrute(dmgAmount);
                                        }

                                        if (targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].currentHealth <= 0)
                                        {
                                            targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters().RemoveAt(0);
                                            countKilled++;
                                            listOfAliveCharacter[i].IncreaseTotalZombieKills();

                                            listOfAliveCharacter[i].IncreaseXP(1);

                                            if (CharacterIsFullPolice(listOfAliveCharacter[i]))
                                            {
                                                listOfAliveCharacter[i].IncreaseXP(1);
                                            }

                                            if (CharacterIsFullMilitary(listOfAliveCharacter[i]))
                                            {
                                                listOfAliveCharacter[i].IncreaseXP(1);
                                            }
                                        }

                                        dmgAmount = 0;
                                    }
                                    
                                }

                            }
                        }
                        else
                        {

                            targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].GetHit(dmgAmount);
                            totalDamage += dmgAmount;
                            if (targetCharacterZombieGroup.GetComponent<CharacterGroup>().typeOfZombieGroupValue == 5)
                            {
                                listOfAliveCharacter[i].UpdateDmgDoneToBrute(dmgAmount);
                            }

                            if (targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].currentHealth <= 0)
                            {
                                targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters().RemoveAt(0);
                                countKilled++;
                                listOfAliveCharacter[i].IncreaseTotalZombieKills();

                                listOfAliveCharacter[i].IncreaseXP(1);

                                if (CharacterIsFullPolice(listOfAliveCharacter[i]))
                                {
                                    listOfAliveCharacter[i].IncreaseXP(1);
                                }

                                if (CharacterIsFullMilitary(listOfAliveCharacter[i]))
                                {
                                    listOfAliveCharacter[i].IncreaseXP(1);
                                }
                            }
                        }

                        
                    }
                }

                // Position i refers to the shuffled list, so the real index has to be looked up
                // for the animation.
                int indexCharacter = GetCorrectCharacterIndex(listOfAliveCharacter[i]);

                if (hasCriticalMiss || hasPoliceHighlightMiss || hasCriticalHit || hasMilitaryHighlightHit)
                {
                    gameManager.SetCharacterMoodAnimation(this.gameObject, indexCharacter, hasCriticalMiss, hasPoliceHighlightMiss, hasCriticalHit, hasMilitaryHighlightHit);
                }
            }
            
        }

        // Kills are added to the global total before the noise flag is handled.
        gameManager.AddCountToTotalZombiesKilled(countKilled);
        if (hasMadeNoise) {
            mapGenerator.SetZombiesHeardNoiseTo(currentPositionCell);
        }
        hasMadeNoise = false;
        if (targetCharacterZombieGroup.GetComponent<CharacterGroup>().typeOfZombieGroupValue == 5)
        {
            return totalDamage;
        }

        return countKilled;
    }

    /// <summary>
    /// Attack by NPC group members on zombies. There are no perks, encampment bonus, ammo, XP or
    /// kill tallies, and nothing is returned; zombies are only damaged and removed.
    /// </summary>
    public void SetNPCSurvivorAttackZombie(GameObject targetCharacterZombieGroup)
    {
        List<CharacterStats> listOfAliveCharacter = ListOfAliveCharacters();

        listOfAliveCharacter.Shuffle();

        for (int i = 0; i < listOfAliveCharacter.Count; i++)
        {
            if (listOfAliveCharacter[i].isEnableToAttack)
            {
                // Only the rain cuts change this damage, using the same percentages as the
                // survivor attacks.
                int dmgAmount = GetAttackFromCharacterList(listOfAliveCharacter, i);

                if (mapGenerator.GetCurrentRainLevel() == 2)
                {
                    dmgAmount -= (int)(dmgAmount * 0.1f);
                }

                if (mapGenerator.GetCurrentRainLevel() == 3)
                {
                    if (listOfAliveCharacter[i].EquipmentWeaponItem != null)
                    {
                        if (listOfAliveCharacter[i].EquipmentWeaponItem.IsFirearm())
                        {
                            dmgAmount -= (int)(dmgAmount * 0.25f);
                        }
                        else
                        {
                            dmgAmount -= (int)(dmgAmount * 0.2f);
                        }
                    }
                    else
                    {
                        dmgAmount -= (int)(dmgAmount * 0.2f);
                    }
                    

                    
                }

                // Whether the attack goes ahead depends on ListOfAliveCharacters, but the hits
                // below act on GetListOfCharacters.
                if (targetCharacterZombieGroup.GetComponent<CharacterGroup>().ListOfAliveCharacters().Count > 0)
                {
                    // As in the survivor attacks, only 6 or more damage carries through to further
                    // zombies.
                    if (dmgAmount >= 6)
                    {
                        while (dmgAmount > 0)
                        {
                            if(targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count <= 0)
                            {
                                break;
                            }
                            else
                            {
                                int currentHealth = targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].currentHealth;
                                if (dmgAmount >= currentHealth)
                                {
                                    // The front zombie is hit and then removed regardless of the
                                    // result, because the damage already covers its health.
                                    targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].GetHit(6);

                                    targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters().RemoveAt(0);

                                    // Example: 9 damage against a zombie at 6 health leaves 3,
                                    // which goes on to the next zombie.
                                    dmgAmount -= currentHealth;

                                }
                                else
                                {

                                    targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].GetHit(dmgAmount);
                                    if (targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].currentHealth <= 0)
                                    {
                                        targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters().RemoveAt(0);
                                    }

                                    dmgAmount = 0;
                                }

                            }

                        }
                    }
                    else
                    {

                        // Under 6 damage: one hit on the front zombie, which is removed only if
                        // its health falls to 0 or below.
                        targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].GetHit(dmgAmount);
                        if (targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[0].currentHealth <= 0)
                        {
                            targetCharacterZombieGroup.GetComponent<CharacterGroup>().GetListOfCharacters().RemoveAt(0);
                        }
                    }
                    
                }
            }
            
        }

        // The noise from this fight is reported at this NPC group's own cell.
        if (hasMadeNoise) {
            mapGenerator.SetZombiesHeardNoiseTo(currentPositionCell);
        }
        hasMadeNoise = false;
    }

    /// <summary>
    /// Attack by every living member on an NPC survivor group, with any weapon. The target
    /// selection, damage reduction and hit roll match the ranged NPC attack. Returns the total
    /// damage from hits that land.
    /// </summary>
    public int SetSurvivorAttackNPCSurvivor(GameObject targetNPCSurvivorGroup)
    {
        int totalDmg = 0;

        int countCharactersKilled = 0;

        List<CharacterStats> listOfAliveCharacter = ListOfAliveCharacters();

        listOfAliveCharacter.Shuffle();

        for (int i = 0; i < listOfAliveCharacter.Count; i++)
        {
            bool hasCriticalMiss = false;
            bool hasPoliceHighlightMiss = false;
            bool hasCriticalHit = false;
            bool hasMilitaryHighlightHit = false;
            
            if (listOfAliveCharacter[i].isEnableToAttack)
            {
                int dmgAmount = GetAttackFromCharacterList(listOfAliveCharacter, i);

                if (listOfAliveCharacter[i].GetPerkList().Contains(19) && !listOfAliveCharacter[i].GetPerkList().Contains(20) && UnityEngine.Random.Range(0, 5) == 2)
                {
                    hasCriticalMiss = true;
                }
                else if (listOfAliveCharacter[i].GetPerkList().Contains(20) && UnityEngine.Random.Range(0, 10) < 4)
                {
                    hasPoliceHighlightMiss = true;
                }
                else
                {
                    if (mapGenerator.IsPointPlayerEncampment(currentPositionCell) &&
                        listOfAliveCharacter[i].currentJob == CharacterStats.Job.watching &&
                        listOfAliveCharacter[i].EquipmentWeaponItem != null && listOfAliveCharacter[i].EquipmentWeaponItem.IsFirearm())
                    {
                        if (listOfAliveCharacter[i].EquipmentWeaponItem.GetItemID() == 3005)
                        {
                            dmgAmount += (int)(dmgAmount * 0.50f);
                        }
                        else
                        {
                            dmgAmount += (int)(dmgAmount * 0.20f);
                        }
                        
                    }

                    if (listOfAliveCharacter[i].GetPerkList().Contains(21) && !listOfAliveCharacter[i].GetPerkList().Contains(22) && UnityEngine.Random.Range(0, 10) == 1)
                    {
                        dmgAmount *= 2;
                        hasCriticalHit = true;
                    }

                    if (listOfAliveCharacter[i].GetPerkList().Contains(22) && UnityEngine.Random.Range(0, 5) == 1)
                    {
                        dmgAmount *= 2;
                        hasMilitaryHighlightHit = true;
                    }

                    if (mapGenerator.GetCurrentRainLevel() == 2)
                    {
                        dmgAmount -= (int)(dmgAmount * 0.1f);
                    }

                    if (mapGenerator.GetCurrentRainLevel() == 3)
                    {
                        if (listOfAliveCharacter[i].EquipmentWeaponItem != null)
                        {
                            if (listOfAliveCharacter[i].EquipmentWeaponItem.IsFirearm())
                            {
                                dmgAmount -= (int)(dmgAmount * 0.25f);
                            }
                            else
                            {
                                dmgAmount -= (int)(dmgAmount * 0.2f);
                            }
                        }
                        else
                        {
                            dmgAmount -= (int)(dmgAmount * 0.2f);
                        }
                        
                        
                    }
                    

                    // Each attacker draws a fresh random living target, provided anyone in the
                    // target group is still alive.
                    if (targetNPCSurvivorGroup.GetComponent<CharacterGroup>().ListOfAliveCharacters().Count > 0)
                    {
                        CharacterStats randomCharacterAlive = targetNPCSurvivorGroup.GetComponent<CharacterGroup>().GetRandomAliveCharacter();

                        // Only firearm attacks spend ammo, and there is no stock check first.
                        if (IsAFirearmAttack(listOfAliveCharacter, i))
                        {
                            Remove1Ammo();
                        }

                        // Example: 14 damage becomes 14 / 3 = 4; endurance 5 makes it -1, which is
                        // raised to 1.
                        dmgAmount /= 3;
                        dmgAmount -= randomCharacterAlive.GetEndurance();
                        if (dmgAmount <= 0)
                        {
                            dmgAmount = 1;
                        }
                        // The hit lands when Range(0, 50) is below 40 minus speed. Speed 30 gives
                        // 10, a 1 in 5 chance.
                        int chanceOfDodging = 40 - randomCharacterAlive.GetSpeed();
                        if (chanceOfDodging <= 0)
                        {
                            chanceOfDodging = 1;
                        }

                        if (UnityEngine.Random.Range(0, 50) < chanceOfDodging)
                        {
                            totalDmg += dmgAmount;
                            randomCharacterAlive.GetHit(dmgAmount);

                            listOfAliveCharacter[i].IncreaseXP(1);

                            if (CharacterIsFullPolice(listOfAliveCharacter[i]))
                            {
                                listOfAliveCharacter[i].IncreaseXP(1);
                            }

                            if (CharacterIsFullMilitary(listOfAliveCharacter[i]))
                            {
                                listOfAliveCharacter[i].IncreaseXP(1);
                            }

                            // Kills count only at exactly 0 health. Each kill also adds to the
                            // attacker's human-survivor kill count.
                            if (randomCharacterAlive.currentHealth == 0)
                            {
                                countCharactersKilled++;
                                listOfAliveCharacter[i].IncreaseTotalHumanSurvivorsKills();
                            }
                        }
                    }
                    
                }
                

                int indexCharacter = GetCorrectCharacterIndex(listOfAliveCharacter[i]);

                if (hasCriticalMiss || hasPoliceHighlightMiss || hasCriticalHit || hasMilitaryHighlightHit)
                {
                    gameManager.SetCharacterMoodAnimation(this.gameObject, indexCharacter, hasCriticalMiss, hasPoliceHighlightMiss, hasCriticalHit, hasMilitaryHighlightHit);
                }
            }

        }

        // The attacker group's kills are added to the game's character-kill total.
        gameManager.AddCountToTotalCharactersKilled(countCharactersKilled);


        //remove first person on the list
        if (countCharactersKilled > 0 && HasAnyCharacterAlive(targetNPCSurvivorGroup))
        {
            // The target group is passed this group's GameObject and the number of members it
            // lost.
            targetNPCSurvivorGroup.GetComponent<CharacterGroup>().LostCharacterMember(gameObject, countCharactersKilled);
        }
        if (hasMadeNoise) {
            mapGenerator.SetZombiesHeardNoiseTo(currentPositionCell);
        }
        hasMadeNoise = false;

        return totalDmg;
    }

    /// <summary>
    /// Proximity mine going off in this zombie group. It deals one random roll of damage through
    /// the front of the list, carried zombie to zombie. Returns the damage received for a type 5
    /// group, otherwise the number killed.
    /// </summary>
    public int ZombieTakeDamageFromProxMine()
    {
        int damageReceived = 0;
        int zombieKilled = 0;
        // The int overload of Random.Range excludes its upper bound, so the roll runs from the
        // item's minimum attack bonus up to one below its maximum.
        int dmg = UnityEngine.Random.Range(new Item(proxMineItemID).GetMinAttackBonus(), new Item(proxMineItemID).GetMaxAttackBonus());
        
        // The loop ends when the damage runs out or the list empties. Example: 10 damage against
        // zombies at 6 and 6 kills the first (4 left) and hits the second for 4.
        while (dmg > 0)
        {
            if (GetListOfCharacters().Count > 0)
            {
                int currentHealth = GetListOfCharacters()[0].currentHealth;
                if (dmg >= currentHealth)
                {
                    GetListOfCharacters()[0].GetHit(6);
                    // At each kill, the whole remaining dmg is added, not the zombie's health.
                    // With 10 against 6 and 6, damageReceived becomes 10 + 4 = 14.
                    damageReceived += dmg;
                    GetListOfCharacters().RemoveAt(0);
                    zombieKilled++;

                    dmg -= currentHealth;
                }
                else
                {

                    GetListOfCharacters()[0].GetHit(dmg);
                    damageReceived += dmg;
                    if (GetListOfCharacters()[0].currentHealth <= 0)
                    {
                        GetListOfCharacters().RemoveAt(0);
                        zombieKilled++;
                    }

                    dmg = 0;
                }
            }
            else
            {
                // An empty group absorbs nothing more, so the remaining damage is dropped.
                dmg = 0;
                break;
            }


        }

        // Mine kills count toward the same global zombie total as attack kills.
        gameManager.AddCountToTotalZombiesKilled(zombieKilled);
        if (hasMadeNoise) {
            mapGenerator.SetZombiesHeardNoiseTo(currentPositionCell);
        }
        hasMadeNoise = false;
        // The return rule matches the zombie attack methods, with this group's own type deciding
        // it.
        if (typeOfZombieGroupValue == 5)
        {
            return damageReceived;
        }

        return zombieKilled;
    }

    /// <summary>
    /// Proximity mine going off in an NPC group. The damage is split by the number alive and lands
    /// on a random number of shuffled members, halving for each one after the first. Returns the
    /// damage dealt.
    /// </summary>
    public int NPCGroupTakeDamageFromProxMine()
    {
        int countKilled = 0;
        int totalDmg = 0;
        // Example: a roll of 30 with 3 alive gives 10 per member at the start.
        int dmg = UnityEngine.Random.Range(new Item(proxMineItemID).GetMinAttackBonus(), new Item(proxMineItemID).GetMaxAttackBonus()) / ListOfAliveCharacters().Count;
        // Range(1, count + 1) picks between 1 and the number alive, inclusive. Because of this
        // upper bound, index never runs past the list.
        int randCharactersValue = UnityEngine.Random.Range(1, ListOfAliveCharacters().Count + 1);
        int index = 0;
        

        List<CharacterStats> listOfAliveCharacter = ListOfAliveCharacters();

        // Shuffling decides which members are first in line for the larger shares.
        listOfAliveCharacter.Shuffle();

        while (index < randCharactersValue)
        {
            // Example: with 10 damage and 3 members hit, they take 10, then 5, then 2.
            listOfAliveCharacter[index].GetHit(dmg);
            // A kill is counted only when health is exactly 0 after the hit.
            if (listOfAliveCharacter[index].currentHealth == 0)
            {
                countKilled++;
            }
            totalDmg += dmg;

            index++;
            // Halving with a floor of 1 means every member picked takes at least 1 damage.
            dmg /= 2;
            if (dmg <= 0)
            {
                dmg = 1;
            }
        }

        // Mine kills are added to the global character-kill total.
        gameManager.AddCountToTotalCharactersKilled(countKilled);
        if (hasMadeNoise) {
            mapGenerator.SetZombiesHeardNoiseTo(currentPositionCell);
        }
        hasMadeNoise = false;
        return totalDmg;
    }

    //Attack House Building Designed For Encampments and NPC Places
    public void SetDamageThisEncampment(PointyHexPoint thisTarget)
    {
        // hasHeardSound is cleared when this group attacks an encampment.
        hasHeardSound = false;
        // The attack sound plays only while the character sprite is active.
        if (characterSprite.activeSelf)
        {
            PlayZombieBruteAttackSound();
        }
        
        GameObject getEncampment = mapGenerator.GetLocationWithThePoint(thisTarget);
        // While the encampment still has defense points, the attack goes to its defenses instead
        // of its buildings.
        if (getEncampment.GetComponent<Location>().GetDefensePoints() > 0)
        {
            ZombieGroupAttackEncampmentDefenses(getEncampment, gameObject);
        }
        else
        {
            // With no defenses left, random buildings take damage before the attack visuals are
            // set up.
            getEncampment.GetComponent<Location>().DamageRandomBuildings();

            //Rotate Sprite according to target
            bool hasMovedLeftOrRight = IsMoveLeftOrRight(currentPositionCell, thisTarget);
            // The sprite and weapon are flipped together so that both face the encampment being
            // hit.
            if (hasMovedLeftOrRight)
            {
                characterSprite.GetComponent<SpriteRenderer>().flipX = true;
                characterWeapon.GetComponent<SpriteRenderer>().flipX = true;
            }
            else
            {
                characterSprite.GetComponent<SpriteRenderer>().flipX = false;
                characterWeapon.GetComponent<SpriteRenderer>().flipX = false;
            }
            // The weapon sprite is changed to the zombie's unarmed sprite before the animation
            // starts.
            SetZombieWeapon();
            getEncampment.GetComponent<Location>().GetHitByZombies();


            // The animation coroutine receives the facing and the target cell so it can move
            // toward the encampment.
            StartCoroutine(ZombieAttackAnimation(hasMovedLeftOrRight, thisTarget));
        }
        
        // The info panel is refreshed only when a player group is selected, so it shows the
        // encampment's new state.
        if (mapGenerator.selectedCharacterGroup != null && mapGenerator.HasSelectedPlayerCharacterGroup)
        {
            gameManager.ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
        }
    }

    void SetZombieWeapon()
    {
        // Index 1 of unarmedInGameSprites is the sprite used for zombie attacks.
        characterWeapon.GetComponent<SpriteRenderer>().sprite = gameManager.unarmedInGameSprites[1];
    }

    void SetWeaponOfNPCGroup()
    {
    }

    /// <summary>
    /// Rolls damage for the throwable the game manager has selected: 0 is the grenade, 1 is the
    /// molotov. Any other selection returns 0. The upper bound is exclusive, as with the mine roll.
    /// </summary>
    public int GetThrowableDamageBeingUse()
    {
        Item getThrowableItem;
        int dmgAmount = 0;
        if (gameManager.currentThrowableSelected == 0)
        {
            getThrowableItem = new Item(grenadeItemID);
            dmgAmount = UnityEngine.Random.Range(getThrowableItem.GetMinAttackBonus(), getThrowableItem.GetMaxAttackBonus());
        }
        if (gameManager.currentThrowableSelected == 1)
        {
            getThrowableItem = new Item(molotovItemID);
            dmgAmount = UnityEngine.Random.Range(getThrowableItem.GetMinAttackBonus(), getThrowableItem.GetMaxAttackBonus());
        }

        return dmgAmount;
    }

    /// <summary>
    /// Removes one matching throwable from this group's inventory, the first one found. If the
    /// group holds none, nothing changes.
    /// </summary>
    public void RemoveThrowableItem()
    {
        if (gameManager.currentThrowableSelected == 0)
        {
            for (int i = 0; i < itemsInInventory.Count; i++)
            {
                if (itemsInInventory[i].GetItemID() == grenadeItemID)
                {
                    itemsInInventory.RemoveAt(i);
                    break;
                }
            }
        }
        if (gameManager.currentThrowableSelected == 1)
        {
            for (int i = 0; i < itemsInInventory.Count; i++)
            {
                if (itemsInInventory[i].GetItemID() == molotovItemID)
                {
                    itemsInInventory.RemoveAt(i);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Maps the selected throwable to a new Item. Any selection other than 1 falls back to the
    /// grenade.
    /// </summary>
    Item GetThrowableItemBeingUsed()
    {
        switch (gameManager.currentThrowableSelected)
        {
            case 0:
                return new Item(grenadeItemID);
            case 1:
                return new Item(molotovItemID);
        }

        return new Item(grenadeItemID);
    }

    //For Zombie Group Melee Attack
    public void GetHitByZombieMelee(GameObject thisAttackCharacterGroup)
    {
        // Hit feedback for a zombie melee strike. The tilt direction depends on which side the
        // attacker stands.
        bool hasMovedLeftOrRight = IsMoveLeftOrRight(currentPositionCell, thisAttackCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell);
        if (hasMovedLeftOrRight)
        {
            // Rotation is reset to zero before each tween, so repeated hits always start the tilt
            // from the same upright pose.
            characterSprite.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
            // The reddish tint and the 6 degree tilt each run for 0.15 seconds and ping-pong back
            // once.
            LeanTween.color(characterSprite, new Color(1, 0.5f, 0.5f), 0.15f).setLoopPingPong(1);
            LeanTween.rotateLocal(characterSprite, new Vector3(0, 0, -6), 0.15f).setLoopPingPong(1);
            characterBase.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
            LeanTween.rotateLocal(characterBase, new Vector3(0, 0, -6), 0.15f).setLoopPingPong(1);
            characterShadow.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
            LeanTween.rotateLocal(characterShadow, new Vector3(0, 0, -6), 0.15f).setLoopPingPong(1);
        }
        else
        {
            characterSprite.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
            LeanTween.color(characterSprite, new Color(1, 0.5f, 0.5f), 0.15f).setLoopPingPong(1);
            LeanTween.rotateLocal(characterSprite, new Vector3(0, 0, 6), 0.15f).setLoopPingPong(1);
            characterBase.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
            LeanTween.rotateLocal(characterBase, new Vector3(0, 0, 6), 0.15f).setLoopPingPong(1);
            characterShadow.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
            LeanTween.rotateLocal(characterShadow, new Vector3(0, 0, 6), 0.15f).setLoopPingPong(1);
        }
        // The coroutine is started by name, which allows it to be stopped by that name elsewhere.
        StartCoroutine("ColorToNormal");
    }

    /// <summary>
    /// Shows a floating kill label, such as "3 Muertos" in Spanish. Chinese and any language not
    /// listed keep the English word.
    /// </summary>
    public void SetKillOnThisChar(int numberOfZombiesKilled)
    {
        string getFirstString = "Kills";

        switch (gameManager.GetLanguage())
        {
            case GameManager.Language.Chinese:
                getFirstString = "Kills";
                break;
            case GameManager.Language.Spanish:
                getFirstString = "Muertos";
                break;
            case GameManager.Language.Portuguese:
                getFirstString = "Mortos";
                break;
        }

        // Stopping the fade and cancelling tweens first means a new label restarts cleanly instead
        // of fading out halfway.
        StopCoroutine("FadeDamageTextOut");

        LeanTween.cancel(characterTextDamage);
        characterTextDamage.GetComponent<TextMeshPro>().text = numberOfZombiesKilled + " " + getFirstString;
        characterTextDamage.GetComponent<TextMeshPro>().color = new Color(1, 1, 1, 1);
        // The x offset is a random whole number from -30 to 29, which staggers labels that appear
        // in quick succession.
        characterTextDamage.transform.localPosition = new Vector3(UnityEngine.Random.Range(-30, 30), 50, 0);
        characterTextDamage.SetActive(true);
        StartCoroutine("FadeDamageTextOut");
    }

    /// <summary>
    /// The wait uses real time, so it still passes when the game's time scale is 0. After 0.1
    /// seconds, SetRetreatMessage runs.
    /// </summary>
    IEnumerator SetRetreatMessageDelay()
    {
        yield return new WaitForSecondsRealtime(0.1f);
        SetRetreatMessage();
    }
}

using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One member of a group: a survivor of the player or of an NPC group, a common zombie or a brute.
/// CharacterGroup holds a list of these; nothing here is a component.
/// </summary>
public class CharacterStats
{
    /// <summary>
    /// What the character is assigned to. none is the default, so a new character is idle.
    /// </summary>
    public enum Job { none, building, crafting, exploring, farming, guarding, lumberer, producing, resting, training, upgrading, watching, working }

    /* #region Identity */
    /// <summary>
    /// Also the portrait index: callers use it to index survivorPiecesSprites and SetCorrectPortrait,
    /// and location and training cards store it to find the character again.
    /// </summary>
    public int characterID;
    public string CharacterName;
    bool isFemale;
    /* #endregion */

    /* #region Stats */
    /// <summary>
    /// Base values are what level points and training raise (callers stop offering a raise at 10).
    /// Bonus values come on top of them; the panel marks a stat gold when its bonus is positive.
    /// </summary>
    public int BaseStrength, BaseSpeed, BaseFocus, BaseEndurance, BaseIntelligence;
    public int BonusStrength, BonusSpeed, BonusFocus, BonusEndurance, BonusIntelligence;

    /// <summary>
    /// Training progress of each stat. The training panel shows the value followed by "turns".
    /// </summary>
    int strengthLevel, speedLevel, focusLevel, enduranceLevel, intelligenceLevel;
    /* #endregion */

    /* #region Health and body */
    /// <summary>
    /// Never below 0 after GetHit, so callers count a kill when it is exactly 0.
    /// </summary>
    public int currentHealth;

    public bool HasLeftArm = true, HasRightArm = true, HasLeftLeg = true, HasRightLeg = true;

    public bool InfectedInTheHead, InfectedInTheTorso, InfectedInTheLeftArm, InfectedInTheRightArm, InfectedInTheLeftLeg, InfectedInTheRightLeg;

    /// <summary>
    /// Turns since infection. CharacterGroup raises it each turn while the character is infected
    /// and kills the character once it has reached 4.
    /// </summary>
    public int TurnsInfected;

    /// <summary>
    /// Item numbers of the prosthetics (accessories, worn in a utility slot).
    /// </summary>
    const int prostheticArmItemID = 5013;
    const int prostheticLegItemID = 5014;

    int recoveringLevel;
    /* #endregion */

    /* #region Experience and perks */
    public int xp;
    public int currentLevel;
    public int unspendedLevelPoint;

    /// <summary>
    /// Perk ids, in the order they were gained. Callers add to it directly (PressAcceptPerk) and
    /// read it by position (PerkScript) or by id (Contains).
    /// </summary>
    List<int> perkList = new List<int>();
    /* #endregion */

    /* #region Equipment */
    public Item EquipmentWeaponItem;
    public Item EquipmentWeaponSecondaryItem;
    public Item EquipmentClothItem;
    public Item EquipmentHelmetItem;
    public Item EquipmentUtilityItem1;
    public Item EquipmentUtilityItem2;
    /* #endregion */

    /* #region Needs and mood */
    /// <summary>
    /// 0 to 400: above 200 normal, above 100 hungry, above 40 very hungry, 40 and below starving.
    /// </summary>
    public int HungryLevel;
    public bool hasAutoFeed;

    /// <summary>
    /// -100 to 100. SetMorale keeps it inside that range.
    /// </summary>
    public int morale;
    /* #endregion */

    /* #region Jobs and exploring */
    public Job currentJob = Job.none;

    /// <summary>
    /// The encampment building worked on, or the trained stat (0 strength to 4 intelligence) while
    /// training. -1 is none.
    /// </summary>
    public int currentBuildingWorking = -1;

    /// <summary>
    /// Zone of the location being explored: 0 to 3 the loot areas, 4 the action area, -1 none.
    /// </summary>
    int currentLocationZoneExploring = -1;
    int typeOfLocationExploring = -1;
    int indexOfCurrentLocation = -1;

    /// <summary>
    /// The last exploring assignment, kept so PressLastLayoutExplore can restore it.
    /// </summary>
    public int LastLocationZoneExploring = -1;
    public int LastTypeOfLocationExploring = -1;
    public int LastIndexOfCurrentLocation = -1;
    /* #endregion */

    /* #region Flags and counters */
    public bool isEnableToAttack = true;
    public bool isCharacterLeaving;

    /// <summary>
    /// Nonzero marks an event the character panel flags, alive or not.
    /// </summary>
    public int ImportantEvent;

    /// <summary>
    /// Turns counted towards a doctor's medical bag; CharacterGroup makes one above 200.
    /// </summary>
    public int doctorTimer;

    /// <summary>
    /// Countdown between the politician's uses; MapGenerator lowers it and resets it.
    /// </summary>
    public int politicianAbility;

    int totalZombieKills, totalSurvivorsKilled, totalDMGToBrute, totalDMGTaken;
    int pillsUsed, medsUsed, cansEaten, farmedEaten;
    /* #endregion */

    /// <summary>
    /// Zombies: kind 0 is a common horde zombie; kinds 1, 2 and 3 are the brute for game difficulty
    /// 0, 1 and 2.
    /// </summary>
    public CharacterStats(int kind)
    {
        throw new System.NotImplementedException();
    }

    /// <summary>
    /// A survivor made for the given game difficulty (0 to 2). isEvilCharacter is true for the
    /// members raider groups gain.
    /// </summary>
    public CharacterStats(int difficulty, bool isEvilCharacter)
    {
        throw new System.NotImplementedException();
    }

    /* #region Identity */
    public void SetCharacterName(string name)
    {
        CharacterName = name;
    }

    public bool GetIsFemale()
    {
        return isFemale;
    }
    /* #endregion */

    /* #region Stats */
    public int GetStrengh()
    {
        return BaseStrength + BonusStrength;
    }

    public int GetSpeed()
    {
        return BaseSpeed + BonusSpeed;
    }

    public int GetFocus()
    {
        return BaseFocus + BonusFocus;
    }

    public int GetEndurance()
    {
        return BaseEndurance + BonusEndurance;
    }

    public int GetIntelligence()
    {
        return BaseIntelligence + BonusIntelligence;
    }

    public int GetBaseStrength()
    {
        return BaseStrength;
    }

    public int GetBaseSpeed()
    {
        return BaseSpeed;
    }

    public int GetBaseFocus()
    {
        return BaseFocus;
    }

    public int GetBaseEndurance()
    {
        return BaseEndurance;
    }

    public int GetBaseIntelligence()
    {
        return BaseIntelligence;
    }

    public void IncrementStrength()
    {
        BaseStrength++;
    }

    public void IncrementSpeed()
    {
        BaseSpeed++;
    }

    public void IncrementFocus()
    {
        BaseFocus++;
    }

    public void IncrementEndurance()
    {
        BaseEndurance++;
    }

    public void IncrementIntelligence()
    {
        BaseIntelligence++;
    }

    public int GetStrengthLevel()
    {
        return strengthLevel;
    }

    public int GetSpeedLevel()
    {
        return speedLevel;
    }

    public int GetFocusLevel()
    {
        return focusLevel;
    }

    public int GetEnduranceLevel()
    {
        return enduranceLevel;
    }

    public int GetIntelligenceLevel()
    {
        return intelligenceLevel;
    }

    /// <summary>
    /// stat is 0 strength, 1 speed, 2 focus, 3 endurance, 4 intelligence. A base value of 10 or
    /// more is full, the cap the training panel and the level-up buttons use. Any other stat
    /// number is never full.
    /// </summary>
    public bool IsCharacterFullInStat(int stat)
    {
        switch (stat)
        {
            case 0:
                return BaseStrength >= 10;
            case 1:
                return BaseSpeed >= 10;
            case 2:
                return BaseFocus >= 10;
            case 3:
                return BaseEndurance >= 10;
            case 4:
                return BaseIntelligence >= 10;
            default:
                return false;
        }
    }

    public void RefreshStats()
    {
        throw new System.NotImplementedException();
    }
    /* #endregion */

    /* #region Health and body */
    public int GetMaxHealth()
    {
        throw new System.NotImplementedException();
    }

    /// <summary>
    /// Health goes down by dmg but not below 0. The health actually lost counts as damage taken.
    /// </summary>
    public void GetHit(int dmg)
    {
        int healthBefore = currentHealth;
        currentHealth -= dmg;
        if (currentHealth < 0)
        {
            currentHealth = 0;
        }
        totalDMGTaken += healthBefore - currentHealth;
    }

    /// <summary>
    /// Health goes up by hp but not above GetMaxHealth.
    /// </summary>
    public void RestoreHP(int hp)
    {
        currentHealth = Mathf.Min(currentHealth + hp, GetMaxHealth());
    }

    public bool IsCharacterInfected()
    {
        return InfectedInTheHead || InfectedInTheTorso || InfectedInTheLeftArm || InfectedInTheRightArm || InfectedInTheLeftLeg || InfectedInTheRightLeg;
    }

    public void AmputateInfectedLimb()
    {
        throw new System.NotImplementedException();
    }

    /// <summary>
    /// True when either utility slot holds the prosthetic arm. It does not tell which side.
    /// </summary>
    public bool HasArmProsthetic()
    {
        return (EquipmentUtilityItem1 != null && EquipmentUtilityItem1.GetItemID() == prostheticArmItemID)
            || (EquipmentUtilityItem2 != null && EquipmentUtilityItem2.GetItemID() == prostheticArmItemID);
    }

    /// <summary>
    /// True when either utility slot holds the prosthetic leg. It does not tell which side.
    /// </summary>
    public bool HasLegProsthetic()
    {
        return (EquipmentUtilityItem1 != null && EquipmentUtilityItem1.GetItemID() == prostheticLegItemID)
            || (EquipmentUtilityItem2 != null && EquipmentUtilityItem2.GetItemID() == prostheticLegItemID);
    }

    public int GetRecoveringLevel()
    {
        return recoveringLevel;
    }

    public void IncreaseRecoveringLevel()
    {
        throw new System.NotImplementedException();
    }

    public void ResetRecoveryLevel()
    {
        throw new System.NotImplementedException();
    }
    /* #endregion */

    /* #region Experience and perks */
    public void IncreaseXP(int amount)
    {
        throw new System.NotImplementedException();
    }

    public int GetXPFactor()
    {
        throw new System.NotImplementedException();
    }

    public bool IsXPwork()
    {
        throw new System.NotImplementedException();
    }

    public void UpdateCharactersXPofWork()
    {
        throw new System.NotImplementedException();
    }

    /// <summary>
    /// The list itself, not a copy, so adding to it gives the character the perk.
    /// </summary>
    public List<int> GetPerkList()
    {
        return perkList;
    }

    public bool ContainsAllAvailablePerksFromLevelUp()
    {
        throw new System.NotImplementedException();
    }
    /* #endregion */

    /* #region Damage and weapon */
    public int GetRandomAttackDamage()
    {
        throw new System.NotImplementedException();
    }

    public int GetMinDamage()
    {
        throw new System.NotImplementedException();
    }

    public int GetMaxDamage()
    {
        throw new System.NotImplementedException();
    }

    public int GetStatDamage()
    {
        throw new System.NotImplementedException();
    }

    public int GetPerkDamage()
    {
        throw new System.NotImplementedException();
    }

    /// <summary>
    /// 0 unarmed (no weapon), 1 melee, 2 firearm.
    /// </summary>
    public int GetTypeOfWeapon()
    {
        if (EquipmentWeaponItem == null)
        {
            return 0;
        }
        if (EquipmentWeaponItem.IsMelee())
        {
            return 1;
        }
        if (EquipmentWeaponItem.IsFirearm())
        {
            return 2;
        }
        return 0;
    }

    public bool EquippedWithKnive()
    {
        throw new System.NotImplementedException();
    }

    public bool EquippedWithAxe()
    {
        throw new System.NotImplementedException();
    }

    public bool EquippedWithKatana()
    {
        throw new System.NotImplementedException();
    }

    public bool EquippedWithGuitar()
    {
        throw new System.NotImplementedException();
    }
    /* #endregion */

    /* #region Needs and mood */
    public void IncreaseHunger(int gameDifficulty)
    {
        throw new System.NotImplementedException();
    }

    /// <summary>
    /// Adds moraleChange (negative to lower it), keeping morale within -100 to 100.
    /// </summary>
    public void SetMorale(int moraleChange)
    {
        morale = Mathf.Clamp(morale + moraleChange, -100, 100);
    }
    /* #endregion */

    /* #region Jobs and exploring */
    public void UpdateCharacter()
    {
        throw new System.NotImplementedException();
    }

    public void SetCurrentBuildingWorking(int building)
    {
        currentBuildingWorking = building;
    }

    public int GetCurrentBuildingWorking()
    {
        return currentBuildingWorking;
    }

    public void SetCurrentLocationZoneExploring(int zone)
    {
        currentLocationZoneExploring = zone;
    }

    public int GetCurrentLocationZoneExploring()
    {
        return currentLocationZoneExploring;
    }

    public void SetTypeOfLocationExploring(int typeOfLocation)
    {
        typeOfLocationExploring = typeOfLocation;
    }

    public void SetIndexOfCurrentLocation(int locationIndex)
    {
        indexOfCurrentLocation = locationIndex;
    }

    public int GetLocationZoneType()
    {
        throw new System.NotImplementedException();
    }

    public bool IsAExploringLocationArea()
    {
        throw new System.NotImplementedException();
    }

    public int TotalLootingOdd()
    {
        throw new System.NotImplementedException();
    }
    /* #endregion */

    /* #region Counters */
    public void IncreaseTotalZombieKills()
    {
        totalZombieKills++;
    }

    public void IncreaseTotalHumanSurvivorsKills()
    {
        totalSurvivorsKilled++;
    }

    public void UpdateDmgDoneToBrute(int dmg)
    {
        totalDMGToBrute += dmg;
    }

    public int GetTotalZombieKills()
    {
        return totalZombieKills;
    }

    public int GetTotalSurvivorsKilled()
    {
        return totalSurvivorsKilled;
    }

    public int GetTotalDMGToBrute()
    {
        return totalDMGToBrute;
    }

    public int GetTotalDMGTaken()
    {
        return totalDMGTaken;
    }

    public int GetPillsUsed()
    {
        return pillsUsed;
    }

    public int GetMedsUsed()
    {
        return medsUsed;
    }

    public int GetCansEaten()
    {
        return cansEaten;
    }

    public int GetFarmedEaten()
    {
        return farmedEaten;
    }
    /* #endregion */

    public int GetCarryValueOfCharacter()
    {
        throw new System.NotImplementedException();
    }
}

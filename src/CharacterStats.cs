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

    // No name list exists anywhere in the code; a new survivor takes one of these at random.
    static readonly string[] maleNames = { "Adam", "Ben", "Carlos", "Daniel", "Eric", "Frank", "Hugo", "Ivan", "Jack", "Leo" };
    static readonly string[] femaleNames = { "Alice", "Beth", "Clara", "Diana", "Emma", "Fiona", "Grace", "Helen", "Irene", "Julia" };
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

    // The code gives no training pace: every 10 turns of training raise the trained stat by 1.
    const int turnsToRaiseAStat = 10;

    /// <summary>
    /// Each missing arm takes this much strength and each missing leg this much speed, as the stat
    /// tooltips break it down. The tooltips do not count prosthetics, so neither does this.
    /// </summary>
    const int amputationPenalty = 2;
    /* #endregion */

    /* #region Health and body */
    /// <summary>
    /// Never below 0 after GetHit, so callers count a kill when it is exactly 0.
    /// </summary>
    public int currentHealth;
    /// <summary>
    /// Set while the player has been told that the character's health is low.
    /// </summary>
    public bool hasLowHealthMessage;

    /// <summary>
    /// Health before endurance: GetMaxHealth adds 2 per point of endurance. For zombies, who have
    /// no endurance, it is the whole health.
    /// </summary>
    int baseHealth;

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
    public const int prostheticArmItemID = 5013;
    public const int prostheticLegItemID = 5014;

    /// <summary>
    /// Turns left before a resting survivor heals again. MapGenerator heals at 1 or less and then
    /// resets it; otherwise each IncreaseRecoveringLevel advances the recovery by one turn, so the
    /// count goes down (twice a turn with concrete houses).
    /// </summary>
    int recoveringLevel;

    // The code gives no resting pace: after a heal the next one comes 3 turns later.
    const int turnsToRecoverOneHP = 3;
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

    /// <summary>
    /// Set by UpdateCharactersXPofWork for a turn spent working, taken by IsXPwork.
    /// </summary>
    bool hasXPofWork;

    /// <summary>
    /// The perks the level-up picker offers, 0 to 18: SelectPerk and PerkScript take the option
    /// number as the perk id. Perks 19 to 22 follow morale (SetMorale); 23 and the professions
    /// (50 to 66) are given otherwise.
    /// </summary>
    const int lastLevelUpPerkID = 18;

    // Perk ids whose rules this class applies (PerkScript's tooltips state them).
    const int firearmMaxDamagePerkID = 0, firearmMinDamagePerkID = 1, firearmDamagePerkID = 2;
    const int meleeMaxDamagePerkID = 4, meleeMinDamagePerkID = 5, meleeDamagePerkID = 6;
    const int headUpPerkID = 8, smallBellyPerkID = 9, fistPerkID = 13;
    const int scaredPerkID = 19, terrifiedPerkID = 20, encouragedPerkID = 21, confidentPerkID = 22;

    /// <summary>
    /// Professions are perks 50 to 66 (professionNameList0 to 16); 50 is the doctor.
    /// </summary>
    const int doctorPerkID = 50, lastProfessionPerkID = 66;
    /* #endregion */

    /* #region Equipment */
    public Item EquipmentWeaponItem;
    public Item EquipmentWeaponSecondaryItem;
    public Item EquipmentClothItem;
    public Item EquipmentHelmetItem;
    public Item EquipmentUtilityItem1;
    public Item EquipmentUtilityItem2;

    /// <summary>
    /// Item numbers of the base melee weapons. Their upgrades keep the last two digits (2100 and
    /// 2200 are knives, 2103 and 2203 axes, 2105 and 2205 katanas).
    /// </summary>
    const int knifeItemID = 2000, axeItemID = 2003, katanaItemID = 2005, guitarItemID = 2006;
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
    /// Zone types of the loot areas 0 to 3 for each location type, the loot types that
    /// RefreshLocationExploreAreasAndQuests shows on them. The action area is the runway cleaning,
    /// zone type 19 (LocationActionZones.cleaning). Types 5 and 9, the encampments, have no areas.
    /// Location reads it the other way, from a zone type back to its area.
    /// </summary>
    public static readonly int[][] zoneTypesOfLocation =
    {
        new[] { 0, 1, 2, 3 },   // 0 city
        new[] { 4 },            // 1 gas station
        new[] { 5, 6, 3 },      // 2 town
        new[] { 9, 10 },        // 3 research center
        new[] { 7, 8 },         // 4 military base
        new int[0],             // 5 the player's encampment
        new[] { 11, 12 },       // 6 power plant
        new[] { 13, 14 },       // 7 prison
        new[] { 15, 16 },       // 8 factory
        new int[0],             // 9 a gang's encampment
        new[] { 17, 18 }        // 10 airport
    };
    const int actionZone = 4;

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
    /// 0, 1 and 2. A zombie has only health and strength, and starts at full health.
    /// </summary>
    public CharacterStats(int kind)
    {
        if (kind == 0)
        {
            // 6 health: the fights let a hit of 6 or more kill the front zombie and spill over.
            baseHealth = 6;
            BaseStrength = 2;
        }
        else
        {
            // The code gives no numbers: the brute has 200, 300 or 400 health and 10, 15 or 20
            // strength.
            baseHealth = 100 + 100 * kind;
            BaseStrength = 5 + 5 * kind;
        }
        currentHealth = GetMaxHealth();
    }

    /// <summary>
    /// A survivor made for the given game difficulty (0 to 2). isEvilCharacter is true for the
    /// members of NPC gangs, raiders included. The survivor starts at level 1, full health and
    /// full hunger (400), with a random gender and name; the player's survivors also get one
    /// random profession perk (50 to 66). characterID stays 0, a valid portrait index: the group
    /// that takes a player's survivor in gives it its ID.
    /// </summary>
    public CharacterStats(int difficulty, bool isEvilCharacter)
    {
        isFemale = Random.Range(0, 2) == 0;
        if (isFemale)
        {
            CharacterName = femaleNames[Random.Range(0, femaleNames.Length)];
        }
        else
        {
            CharacterName = maleNames[Random.Range(0, maleNames.Length)];
        }

        // The code gives no starting stats: each rolls 1 to 5, the best roll lowered by the
        // difficulty for the player's survivors and raised by it for the gangs'.
        int bestRoll = isEvilCharacter ? 5 + difficulty : 5 - difficulty;
        BaseStrength = Random.Range(1, bestRoll + 1);
        BaseSpeed = Random.Range(1, bestRoll + 1);
        BaseFocus = Random.Range(1, bestRoll + 1);
        BaseEndurance = Random.Range(1, bestRoll + 1);
        BaseIntelligence = Random.Range(1, bestRoll + 1);

        baseHealth = 10;
        currentHealth = GetMaxHealth();
        HungryLevel = 400;
        currentLevel = 1;

        if (!isEvilCharacter)
        {
            perkList.Add(Random.Range(doctorPerkID, lastProfessionPerkID + 1));
        }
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
    /// <summary>
    /// Base and bonus, minus 2 for each missing arm, never below 0.
    /// </summary>
    public int GetStrengh()
    {
        int missingArms = (HasLeftArm ? 0 : 1) + (HasRightArm ? 0 : 1);
        return Mathf.Max(0, BaseStrength + BonusStrength - amputationPenalty * missingArms);
    }

    /// <summary>
    /// Base and bonus, minus 2 for each missing leg, never below 0.
    /// </summary>
    public int GetSpeed()
    {
        int missingLegs = (HasLeftLeg ? 0 : 1) + (HasRightLeg ? 0 : 1);
        return Mathf.Max(0, BaseSpeed + BonusSpeed - amputationPenalty * missingLegs);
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

    /// <summary>
    /// Sets the bonus values to the sum of the stat bonuses of everything equipped, then keeps
    /// health within the maximum, which endurance may have lowered.
    /// </summary>
    public void RefreshStats()
    {
        BonusStrength = 0;
        BonusSpeed = 0;
        BonusFocus = 0;
        BonusEndurance = 0;
        BonusIntelligence = 0;
        Item[] equipment = { EquipmentWeaponItem, EquipmentWeaponSecondaryItem, EquipmentClothItem, EquipmentHelmetItem, EquipmentUtilityItem1, EquipmentUtilityItem2 };
        for (int i = 0; i < equipment.Length; i++)
        {
            if (equipment[i] != null)
            {
                BonusStrength += equipment[i].GetStrenghBonus();
                BonusSpeed += equipment[i].GetSpeedBonus();
                BonusFocus += equipment[i].GetFocusBonus();
                BonusEndurance += equipment[i].GetEnduranceBonus();
                BonusIntelligence += equipment[i].GetIntelligenceBonus();
            }
        }
        if (currentHealth > GetMaxHealth())
        {
            currentHealth = GetMaxHealth();
        }
    }
    /* #endregion */

    /* #region Health and body */
    /// <summary>
    /// Base health plus 2 per point of endurance; the code gives no formula.
    /// </summary>
    public int GetMaxHealth()
    {
        return baseHealth + 2 * GetEndurance();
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

    /// <summary>
    /// Every infected arm or leg is lost, taking its infection with it. The amputation event only
    /// opens for infections outside the head and torso, so it cures the character: with no
    /// infection left the turn count starts again. A head or torso infection stays as it is.
    /// </summary>
    public void AmputateInfectedLimb()
    {
        if (InfectedInTheLeftArm)
        {
            HasLeftArm = false;
            InfectedInTheLeftArm = false;
        }
        if (InfectedInTheRightArm)
        {
            HasRightArm = false;
            InfectedInTheRightArm = false;
        }
        if (InfectedInTheLeftLeg)
        {
            HasLeftLeg = false;
            InfectedInTheLeftLeg = false;
        }
        if (InfectedInTheRightLeg)
        {
            HasRightLeg = false;
            InfectedInTheRightLeg = false;
        }
        if (!IsCharacterInfected())
        {
            TurnsInfected = 0;
        }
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

    /// <summary>
    /// One more turn of rest: one turn fewer before the next heal, never below 0.
    /// </summary>
    public void IncreaseRecoveringLevel()
    {
        if (recoveringLevel > 0)
        {
            recoveringLevel--;
        }
    }

    public void ResetRecoveryLevel()
    {
        recoveringLevel = turnsToRecoverOneHP;
    }
    /* #endregion */

    /* #region Experience and perks */
    /// <summary>
    /// Each level takes GetXPFactor plus 10 per current level, the bar's maximum. Reaching it
    /// spends that XP and gives a level and one level point; one gain can give several levels.
    /// </summary>
    public void IncreaseXP(int amount)
    {
        xp += amount;
        while (xp >= GetXPFactor() + currentLevel * 10)
        {
            xp -= GetXPFactor() + currentLevel * 10;
            currentLevel++;
            unspendedLevelPoint++;
        }
    }

    /// <summary>
    /// The XP of a level before the 10 per level; the code gives no value, so it is a fixed 50.
    /// </summary>
    public int GetXPFactor()
    {
        return 50;
    }

    /// <summary>
    /// True once after a turn spent working, so UpdateCharacterGroup gives 1 XP for it once.
    /// </summary>
    public bool IsXPwork()
    {
        bool earned = hasXPofWork;
        hasXPofWork = false;
        return earned;
    }

    /// <summary>
    /// Called each turn: a living character with a job, resting aside, has earned the XP of work
    /// that IsXPwork hands out.
    /// </summary>
    public void UpdateCharactersXPofWork()
    {
        if (currentHealth > 0 && currentJob != Job.none && currentJob != Job.resting)
        {
            hasXPofWork = true;
        }
    }

    /// <summary>
    /// The list itself, not a copy, so adding to it gives the character the perk.
    /// </summary>
    public List<int> GetPerkList()
    {
        return perkList;
    }

    /// <summary>
    /// True when the character holds every perk of the level-up picker, 0 to 18.
    /// </summary>
    public bool ContainsAllAvailablePerksFromLevelUp()
    {
        for (int perk = 0; perk <= lastLevelUpPerkID; perk++)
        {
            if (!perkList.Contains(perk))
            {
                return false;
            }
        }
        return true;
    }

    void SetPerk(int perk, bool hasIt)
    {
        if (hasIt && !perkList.Contains(perk))
        {
            perkList.Add(perk);
        }
        if (!hasIt)
        {
            perkList.Remove(perk);
        }
    }
    /* #endregion */

    /* #region Damage and weapon */
    /// <summary>
    /// Any value from GetMinDamage to GetMaxDamage, both included.
    /// </summary>
    public int GetRandomAttackDamage()
    {
        return Random.Range(GetMinDamage(), GetMaxDamage() + 1);
    }

    /// <summary>
    /// The weapon's minimum, the stats and the perks that add to both ends (the parts the damage
    /// tooltip lists), the perks that add to the minimum only (+2 firearm, +4 melee) and 4 for a
    /// mod in slot 1. Unarmed it is the stats and the fist perk alone.
    /// </summary>
    public int GetMinDamage()
    {
        int damage = GetStatDamage() + GetPerkDamage();
        if (GetTypeOfWeapon() == 1)
        {
            damage += EquipmentWeaponItem.GetMinAttackBonus();
            if (perkList.Contains(meleeMinDamagePerkID))
            {
                damage += 4;
            }
        }
        if (GetTypeOfWeapon() == 2)
        {
            damage += EquipmentWeaponItem.GetMinAttackBonus();
            if (perkList.Contains(firearmMinDamagePerkID))
            {
                damage += 2;
            }
        }
        if (GetTypeOfWeapon() != 0 && EquipmentWeaponItem.GetMods()[1] == 1)
        {
            damage += 4;
        }
        return damage;
    }

    /// <summary>
    /// As GetMinDamage with the weapon's maximum, the perks that add to the maximum only (+4
    /// firearm, +4 melee) and 4 for a mod in slot 0.
    /// </summary>
    public int GetMaxDamage()
    {
        int damage = GetStatDamage() + GetPerkDamage();
        if (GetTypeOfWeapon() == 1)
        {
            damage += EquipmentWeaponItem.GetMaxAttackBonus();
            if (perkList.Contains(meleeMaxDamagePerkID))
            {
                damage += 4;
            }
        }
        if (GetTypeOfWeapon() == 2)
        {
            damage += EquipmentWeaponItem.GetMaxAttackBonus();
            if (perkList.Contains(firearmMaxDamagePerkID))
            {
                damage += 4;
            }
        }
        if (GetTypeOfWeapon() != 0 && EquipmentWeaponItem.GetMods()[0] == 1)
        {
            damage += 4;
        }
        return damage;
    }

    /// <summary>
    /// Strength, with any weapon or none: the unarmed tooltip shows strength as the stats' part,
    /// and no caller ties another stat to damage.
    /// </summary>
    public int GetStatDamage()
    {
        return GetStrengh();
    }

    /// <summary>
    /// The perk damage added to both ends of the range: 2 for perk 2 with a firearm or perk 6 with
    /// a melee weapon, 3 for perk 13 unarmed.
    /// </summary>
    public int GetPerkDamage()
    {
        switch (GetTypeOfWeapon())
        {
            case 1:
                return perkList.Contains(meleeDamagePerkID) ? 2 : 0;
            case 2:
                return perkList.Contains(firearmDamagePerkID) ? 2 : 0;
            default:
                return perkList.Contains(fistPerkID) ? 3 : 0;
        }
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
        return EquippedWithMeleeLike(knifeItemID);
    }

    public bool EquippedWithAxe()
    {
        return EquippedWithMeleeLike(axeItemID);
    }

    public bool EquippedWithKatana()
    {
        return EquippedWithMeleeLike(katanaItemID);
    }

    public bool EquippedWithGuitar()
    {
        return EquippedWithMeleeLike(guitarItemID);
    }

    /// <summary>
    /// True when the main weapon is this base melee weapon or one of its upgrades.
    /// </summary>
    bool EquippedWithMeleeLike(int baseItemID)
    {
        return EquipmentWeaponItem != null && EquipmentWeaponItem.IsMelee()
            && EquipmentWeaponItem.GetItemID() % 100 == baseItemID % 100;
    }
    /* #endregion */

    /* #region Needs and mood */
    /// <summary>
    /// One turn of hunger: HungryLevel drops by 2, 4 or 6 for difficulty 0, 1 or 2 (the code gives
    /// no amounts), by half with perk 9, and never below 0.
    /// </summary>
    public void IncreaseHunger(int gameDifficulty)
    {
        int hunger = 2 * (gameDifficulty + 1);
        if (perkList.Contains(smallBellyPerkID))
        {
            hunger /= 2;
        }
        HungryLevel = Mathf.Max(0, HungryLevel - hunger);
    }

    /// <summary>
    /// Adds moraleChange (negative to lower it), keeping morale within -100 to 100. Perk 8 halves
    /// a loss and doubles a gain. The morale perks then follow the panel's morale bands: 19 at -20
    /// or less, 20 as well at -60 or less, 21 above 20, 22 as well at 60 or more.
    /// </summary>
    public void SetMorale(int moraleChange)
    {
        if (perkList.Contains(headUpPerkID))
        {
            moraleChange = moraleChange < 0 ? moraleChange / 2 : moraleChange * 2;
        }
        morale = Mathf.Clamp(morale + moraleChange, -100, 100);
        SetPerk(scaredPerkID, morale <= -20);
        SetPerk(terrifiedPerkID, morale <= -60);
        SetPerk(encouragedPerkID, morale > 20);
        SetPerk(confidentPerkID, morale >= 60);
    }
    /* #endregion */

    /* #region Jobs and exploring */
    /// <summary>
    /// The character's own turn for a living character: a doctor counts a turn towards a medical
    /// bag, and a trainee trains the stat in currentBuildingWorking. Training stops once the stat
    /// is full, as the training drop zone refuses a full stat.
    /// </summary>
    public void UpdateCharacter()
    {
        if (currentHealth <= 0)
        {
            return;
        }
        if (perkList.Contains(doctorPerkID))
        {
            doctorTimer++;
        }
        if (currentJob == Job.training)
        {
            if (!IsCharacterFullInStat(currentBuildingWorking))
            {
                switch (currentBuildingWorking)
                {
                    case 0:
                        TrainOneTurn(ref strengthLevel, ref BaseStrength);
                        break;
                    case 1:
                        TrainOneTurn(ref speedLevel, ref BaseSpeed);
                        break;
                    case 2:
                        TrainOneTurn(ref focusLevel, ref BaseFocus);
                        break;
                    case 3:
                        TrainOneTurn(ref enduranceLevel, ref BaseEndurance);
                        break;
                    case 4:
                        TrainOneTurn(ref intelligenceLevel, ref BaseIntelligence);
                        break;
                }
            }
            if (IsCharacterFullInStat(currentBuildingWorking))
            {
                currentJob = Job.none;
                currentBuildingWorking = -1;
            }
        }
    }

    static void TrainOneTurn(ref int turnsTrained, ref int baseStat)
    {
        turnsTrained++;
        if (turnsTrained >= turnsToRaiseAStat)
        {
            turnsTrained = 0;
            baseStat++;
        }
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

    /// <summary>
    /// The zone type of the area being explored (see zoneTypesOfLocation): 19, cleaning, for the
    /// action area, -1 when not exploring or for an area the location type does not have.
    /// </summary>
    public int GetLocationZoneType()
    {
        if (currentLocationZoneExploring == actionZone)
        {
            return (int)LocationActionZones.LocationActionZones.cleaning;
        }
        if (typeOfLocationExploring < 0 || typeOfLocationExploring >= zoneTypesOfLocation.Length
            || currentLocationZoneExploring < 0 || currentLocationZoneExploring >= zoneTypesOfLocation[typeOfLocationExploring].Length)
        {
            return -1;
        }
        return zoneTypesOfLocation[typeOfLocationExploring][currentLocationZoneExploring];
    }

    /// <summary>
    /// True while exploring one of the location's loot areas, which can yield items; false for the
    /// action area and when not exploring.
    /// </summary>
    public bool IsAExploringLocationArea()
    {
        return currentLocationZoneExploring != actionZone && GetLocationZoneType() != -1;
    }

    /// <summary>
    /// Percent chance of finding an item in a turn of exploring, before perk 3's 10. The code
    /// gives no rule: 5 per point of focus.
    /// </summary>
    public int TotalLootingOdd()
    {
        return 5 * GetFocus();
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

    /// <summary>
    /// Inventory slots the character adds to the group; the code gives no rule: 5 plus strength.
    /// </summary>
    public int GetCarryValueOfCharacter()
    {
        return 5 + GetStrengh();
    }
}

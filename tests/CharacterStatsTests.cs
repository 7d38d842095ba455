/*
 * Checks CharacterStats on its own, without the scene: each test builds a survivor with known
 * stats through the helper, changes its XP, job, perks, items, health, limbs or hunger, and reads
 * the results back. After changing equipment the item tests call RefreshStats before reading
 * health or carry value.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class CharacterStatsTests
{
    // A survivor with known stats, no perks (the random profession dropped) and full health.
    static CharacterStats Survivor(int strength = 3, int endurance = 3)
    {
        var survivor = new CharacterStats(0, false);
        survivor.BaseStrength = strength;
        survivor.BaseSpeed = 3;
        survivor.BaseFocus = 3;
        survivor.BaseEndurance = endurance;
        survivor.BaseIntelligence = 3;
        survivor.GetPerkList().Clear();
        // RefreshStats runs before health is set, so the maximum comes from these stats: 16 at
        // endurance 3, as the hit tests expect.
        survivor.RefreshStats();
        survivor.currentHealth = survivor.GetMaxHealth();
        return survivor;
    }

    // ---- XP to levels and level points
    [Fact]
    public void XPPastTheBarGivesALevelAndAPointEachAndKeepsTheRest()
    {
        var survivor = Survivor();
        // Level 1 needs 50 + 10, level 2 needs 50 + 20.
        survivor.IncreaseXP(59);
        Assert.Equal((1, 0, 59), (survivor.currentLevel, survivor.unspendedLevelPoint, survivor.xp));
        // 59 + 1 reaches the 60 for level 2 with 0 left, the next 70 reach level 3 with 0 left,
        // and 5 remain: (3, 2, 5).
        survivor.IncreaseXP(1 + 70 + 5);
        Assert.Equal((3, 2, 5), (survivor.currentLevel, survivor.unspendedLevelPoint, survivor.xp));
    }

    [Fact]
    public void ATurnAtWorkEarnsOneXPOfWorkButRestingOrDeadNone()
    {
        var survivor = Survivor();
        survivor.currentJob = CharacterStats.Job.building;
        survivor.UpdateCharactersXPofWork();
        // Reading IsXPwork clears it: true once after a working turn, false on the next read.
        Assert.True(survivor.IsXPwork());
        Assert.False(survivor.IsXPwork());

        survivor.currentJob = CharacterStats.Job.resting;
        // Resting earns none, nor does a building job at 0 health.
        survivor.UpdateCharactersXPofWork();
        Assert.False(survivor.IsXPwork());

        survivor.currentJob = CharacterStats.Job.building;
        survivor.currentHealth = 0;
        survivor.UpdateCharactersXPofWork();
        Assert.False(survivor.IsXPwork());
    }

    [Fact]
    public void EveryLevelUpPerkMeansPerks0To18()
    {
        var survivor = Survivor();
        // Perks 0 to 17 plus 22 are not enough; only adding 18 completes the set, so 22 is not
        // among them.
        survivor.GetPerkList().AddRange(Enumerable.Range(0, 18).Append(22));
        Assert.False(survivor.ContainsAllAvailablePerksFromLevelUp());
        survivor.GetPerkList().Add(18);
        Assert.True(survivor.ContainsAllAvailablePerksFromLevelUp());
    }

    // ---- A stat at its maximum takes no more
    [Fact]
    public void TrainingRaisesABaseStatEveryTenTurnsUntilTenThenStops()
    {
        var survivor = Survivor();
        survivor.BaseFocus = 9;
        // A bonus does not make the stat full; only the base value counts.
        survivor.BonusFocus = 5;
        Assert.False(survivor.IsCharacterFullInStat(2));

        survivor.currentJob = CharacterStats.Job.training;
        survivor.currentBuildingWorking = 2;
        for (int turn = 0; turn < 9; turn++)
        {
            // Nine turns leave BaseFocus at 9; the tenth raises it to 10 and, with the stat full,
            // sets the job to none.
            survivor.UpdateCharacter();
        }
        Assert.Equal((9, 9), (survivor.BaseFocus, survivor.GetFocusLevel()));
        survivor.UpdateCharacter();
        Assert.Equal(10, survivor.BaseFocus);
        Assert.True(survivor.IsCharacterFullInStat(2));
        Assert.Equal(CharacterStats.Job.none, survivor.currentJob);

        survivor.currentJob = CharacterStats.Job.training;
        survivor.currentBuildingWorking = 2;
        // Training again at 10 for twenty turns changes nothing.
        for (int turn = 0; turn < 20; turn++)
        {
            survivor.UpdateCharacter();
        }
        Assert.Equal(10, survivor.BaseFocus);
    }

    // ---- The damage range from stats and weapon
    [Fact]
    public void UnarmedDamageIsStrengthPlusThreeForTheFistPerk()
    {
        var survivor = Survivor(strength: 4);
        Assert.Equal((4, 4), (survivor.GetMinDamage(), survivor.GetMaxDamage()));
        survivor.GetPerkList().Add(13);
        // Perk 13 adds 3 to both ends of the unarmed range: 4 + 3 = 7.
        Assert.Equal((7, 7), (survivor.GetMinDamage(), survivor.GetMaxDamage()));
    }

    [Fact]
    public void WeaponDamageAddsStrengthThePerksOfItsKindAndTheMods()
    {
        var survivor = Survivor(strength: 4);
        survivor.EquipmentWeaponItem = new Item(2000);
        // At strength 4 item 2000 reads 6 to 12, so the weapon alone gives 2 to 8.
        Assert.Equal((6, 12), (survivor.GetMinDamage(), survivor.GetMaxDamage()));

        // Firearm and fist perks do nothing for a knife.
        survivor.GetPerkList().AddRange(new[] { 0, 1, 2, 13 });
        Assert.Equal((6, 12), (survivor.GetMinDamage(), survivor.GetMaxDamage()));

        // Melee perks: 4 +4 maximum, 5 +4 minimum, 6 +2 both.
        survivor.GetPerkList().AddRange(new[] { 4, 5, 6 });
        // 6 + 4 + 2 = 12 and 12 + 4 + 2 = 18.
        Assert.Equal((12, 18), (survivor.GetMinDamage(), survivor.GetMaxDamage()));

        // Mod slot 0 adds 4 to the maximum, slot 1 to the minimum.
        survivor.EquipmentWeaponItem.SetMod(1, 0);
        Assert.Equal((12, 22), (survivor.GetMinDamage(), survivor.GetMaxDamage()));
        survivor.EquipmentWeaponItem.SetMod(1, 1);
        Assert.Equal((16, 22), (survivor.GetMinDamage(), survivor.GetMaxDamage()));

        // A new item carries no mods; the expected sums for item 3000 are 16 and 23.
        survivor.EquipmentWeaponItem = new Item(3000);
        Assert.Equal((8 + 4 + 2 + 2, 13 + 4 + 2 + 4), (survivor.GetMinDamage(), survivor.GetMaxDamage()));
    }

    [Fact]
    public void ARandomAttackFallsInsideTheRangeAndReachesBothEnds()
    {
        var survivor = Survivor(strength: 4);
        survivor.EquipmentWeaponItem = new Item(2000);
        UnityEngine.Random.InitState(5);
        // InitState(5) makes the 200 rolls repeatable; the sorted results must be every whole
        // value from 6 to 12, so both ends are reachable.
        var rolls = new SortedSet<int>(Enumerable.Range(0, 200).Select(i => survivor.GetRandomAttackDamage()));
        Assert.Equal(new[] { 6, 7, 8, 9, 10, 11, 12 }, rolls);
    }

    // ---- Hits and restores bounded by health and max health
    [Fact]
    public void HitsStopAtZeroAndCountOnlyTheHealthLost()
    {
        var survivor = Survivor(endurance: 3);
        Assert.Equal(16, survivor.currentHealth);
        survivor.GetHit(10);
        // 10 leaves 6, then 100 takes only those 6: health stops at 0 and the total taken is 10 +
        // 6 = 16, not 110.
        survivor.GetHit(100);
        Assert.Equal(0, survivor.currentHealth);
        Assert.Equal(16, survivor.GetTotalDMGTaken());
    }

    [Fact]
    public void RestoresStopAtAMaximumThatEnduranceAndItsItemsSet()
    {
        var survivor = Survivor(endurance: 3);
        survivor.GetHit(5);
        survivor.RestoreHP(100);
        Assert.Equal(16, survivor.currentHealth);

        // Item 4004 gives 2 endurance: 4 more health.
        survivor.EquipmentClothItem = new Item(4004);
        survivor.RefreshStats();
        survivor.RestoreHP(100);
        Assert.Equal(20, survivor.currentHealth);

        survivor.EquipmentClothItem = null;
        survivor.RefreshStats();
        // Taking the item off and refreshing cuts current health from 20 to the new maximum of 16.
        Assert.Equal(16, survivor.currentHealth);
    }

    // ---- Infection over turns and amputation
    [Fact]
    public void AmputationTakesEveryInfectedLimbWithItsStatsAndEndsTheInfection()
    {
        var survivor = Survivor(strength: 5);
        survivor.InfectedInTheLeftArm = true;
        survivor.InfectedInTheRightLeg = true;
        survivor.TurnsInfected = 1;
        survivor.AmputateInfectedLimb();

        Assert.Equal((false, true, true, false), (survivor.HasLeftArm, survivor.HasRightArm, survivor.HasLeftLeg, survivor.HasRightLeg));
        Assert.False(survivor.IsCharacterInfected());
        Assert.Equal(0, survivor.TurnsInfected);
        // Strength 5 less 2 for the lost arm is 3, and speed 3 less 2 for the lost leg is 1.
        Assert.Equal((3, 1), (survivor.GetStrengh(), survivor.GetSpeed()));
    }

    [Fact]
    public void ATorsoInfectionOutlastsAmputationAndKeepsItsTurns()
    {
        var survivor = Survivor();
        survivor.InfectedInTheTorso = true;
        survivor.InfectedInTheLeftLeg = true;
        survivor.TurnsInfected = 2;
        // The leg goes but the torso cannot, so the infection and its two turns stay.
        survivor.AmputateInfectedLimb();

        Assert.False(survivor.HasLeftLeg);
        Assert.True(survivor.IsCharacterInfected());
        Assert.Equal(2, survivor.TurnsInfected);
    }

    // ---- Hunger
    [Fact]
    public void HungerDropsByDifficultyHalvedByPerk9AndStopsAtZero()
    {
        var survivor = Survivor();
        Assert.Equal(400, survivor.HungryLevel);
        survivor.IncreaseHunger(0);
        survivor.IncreaseHunger(2);
        // IncreaseHunger(0) takes 2 and IncreaseHunger(2) takes 6: 400 - 8 = 392.
        Assert.Equal(400 - 2 - 6, survivor.HungryLevel);

        survivor.GetPerkList().Add(9);
        survivor.IncreaseHunger(2);
        // Perk 9 halves the difficulty-2 drop from 6 to 3.
        Assert.Equal(392 - 3, survivor.HungryLevel);

        survivor.HungryLevel = 1;
        survivor.IncreaseHunger(1);
        // A drop larger than what is left stops at 0.
        Assert.Equal(0, survivor.HungryLevel);
    }

    // ---- The carry value
    [Fact]
    public void CarryValueIsFivePlusStrengthItemsIncluded()
    {
        var survivor = Survivor(strength: 3);
        // 5 + strength 3 = 8; with item 4010's 2 strength, 5 + 5 = 10.
        Assert.Equal(8, survivor.GetCarryValueOfCharacter());
        // Item 4010 gives 2 strength.
        survivor.EquipmentClothItem = new Item(4010);
        survivor.RefreshStats();
        Assert.Equal(10, survivor.GetCarryValueOfCharacter());
    }
}

/*
 * Drives a loaded game scene through fights, a proximity mine, the character cards, the removal of
 * dead groups, and gifts to the inventory, checking the game state and UI after each step. Most
 * tests begin with StartWithHordeNextToPlayer and then work on the inherited player, horde, map
 * and manager fields, either directly or through Run, which issues named commands and clicks.
 * Attacks and scene.Run return console output, and the tests search it for "exception" and for
 * expected text. The gift test loads scene 5 itself and rebinds player to that scene's selected
 * group.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// A group's fights, cards and inventory, from the start.
/// </summary>
public class FightTests : SceneTest
{
    /// <summary>
    /// Attacks the horde as the player's yes to the attack question does.
    /// </summary>
    string AttackTheHorde() => AnswerYesToActOn(player, horde);

    /// <summary>
    /// One cell click is used twice. With action points to spare, the first click raises question
    /// type 0, and yes damages the horde. After OnClick_ThrowableItem with item 101 in the
    /// inventory, the horde's cell is highlighted and the same click raises question type 7, and
    /// yes spends the item and shows the explosion.
    /// </summary>
    [Fact]
    public void ClickingTheHordeAttacksItAndThrowModeThrowsTheGrenadeAtIt()
    {
        StartWithHordeNextToPlayer();
        player.SetActionPoints(2);
        // The click string is built once and reused for the throw, so the test relies on the horde
        // staying in its cell after the first attack.
        string cell = "click MapGenerator/" + map.GetGrid()[horde.currentPositionCell].numberInGrid;
        int before = horde.numberOfZombies;
        Run(cell);
        Assert.Equal(0, manager.questionType);
        Run("OnClick_QuestionPanelYes");
        Assert.True(horde.numberOfZombies < before);

        // The count is read again so that the next check measures only the throw's kills.
        before = horde.numberOfZombies;
        player.GetItemsInInventory().Add(new Item(101));
        Run("OnClick_ThrowableItem");
        Assert.True(map.GetGrid()[horde.currentPositionCell].possibleActionHex.activeSelf);
        Run(cell);
        Assert.Equal(7, manager.questionType);
        Run("OnClick_QuestionPanelYes");
        Assert.True(horde.numberOfZombies < before);
        Assert.DoesNotContain(player.GetItemsInInventory(), i => i.GetItemID() == 101);
        Assert.True(map.GetGrid()[horde.currentPositionCell].GrenadeExplosionEffect.activeSelf);
    }

    /// <summary>
    /// The mine is laid on the player's own cell, so the group has to step off before the horde can
    /// walk onto it. Afterwards the cell's flag is cleared, so the mine fires only once.
    /// </summary>
    [Fact]
    public void AMineThePlayerSetBlowsUnderTheHordeThatWalksOntoIt()
    {
        StartWithHordeNextToPlayer();
        player.GetItemsInInventory().Add(new Item(104));
        Run("PressProximityMine");
        var mined = player.currentPositionCell;
        Assert.True(map.GetGrid()[mined].hasProxMine);
        // First throws if every neighbour is occupied, so this relies on the start layout leaving
        // at least one free cell beside the player.
        player.MoveNPCGroupTo(map.GetGrid().GetNeighbors(mined).First(p => !map.GetGrid()[p].IsOcupied));
        int before = horde.GetListOfCharacters().Count;
        horde.MoveZombieGroup(mined);
        Assert.True(horde.GetListOfCharacters().Count < before);
        Assert.False(map.GetGrid()[mined].hasProxMine);
    }

    [Fact]
    public void PlayerGroupFightsTheHordeNextToItInMeleeAndWithAFirearm()
    {
        StartWithHordeNextToPlayer();
        var characters = player.GetListOfCharacters();
        var shooter = characters[player.currentIndexOfFrontCharacter];
        // Only the front character gets item 3000 and everyone else gets item 2005. The messages
        // below treat these as the pistol and the katanas.
        shooter.EquipmentWeaponItem = new Item(3000);
        foreach (var c in characters.Where(c => c != shooter))
            c.EquipmentWeaponItem = new Item(2005);
        int before = horde.numberOfZombies;

        // Melee with no ammo in the group: the pistol's owner fights bare-handed and is told so.
        string output = AttackTheHorde();
        int killed = before - horde.numberOfZombies;

        Assert.DoesNotContain("exception", output);
        // Two katana wielders that each kill at least two zombies give killed >= 4. Each kill also
        // adds one xp, so both sums below must equal killed.
        Assert.True(killed >= 4, "two katana blows of 16 or more kill at least two zombies each");
        // The horde's info UI shows its remaining count as text on the fourth child.
        Assert.Equal(horde.numberOfZombies + "", horde.characterGroupInfoUI.transform.GetChild(3).GetComponent<TMPro.TextMeshPro>().text);
        Assert.Equal(killed, characters.Sum(c => c.GetTotalZombieKills()));
        Assert.Equal(killed, characters.Sum(c => c.xp));
        Assert.Contains(shooter.CharacterName, output);
        // The count is matched with a > before it and a < after it, so a kill count of 5 cannot be
        // matched inside a 15.
        Assert.Contains(">" + killed + "<", output);
        Assert.True(player.frontCharacterDidNotHadAmmo);

        // The firearm, from two cells away: one round from the stack for the one who shoots.
        var map = scene.Generator;
        // The horde moves to a free cell that is not a location, two steps from the player and one
        // from its old cell. This makes the next attack a ranged one. First throws if no such cell
        // exists.
        horde.MoveZombieGroup(map.GetGrid().Points.First(p => p.DistanceFrom(player.currentPositionCell) == 2 &&
            p.DistanceFrom(horde.currentPositionCell) == 1 && !map.GetGrid()[p].IsOcupied && !map.GetGrid()[p].IsLocation));
        // Single fails if the group holds more than one stack of item 100. One shot leaves 99
        // rounds, so the stack starts at 100.
        player.GiveItemToGroupAccordingToID(100);
        var ammo = player.GetItemsInInventory().Single(i => i.GetItemID() == 100);
        before = horde.numberOfZombies;
        output = AttackTheHorde();
        int shot = before - horde.numberOfZombies;

        Assert.DoesNotContain("exception", output);
        Assert.Equal(99, ammo.GetQuantity());
        Assert.True(shot >= 1, "a pistol shot of 9 or more kills a zombie");
        // Kills accumulate across both attacks, so the total is the melee kills plus the shot
        // kills.
        Assert.Equal(killed + shot, characters.Sum(c => c.GetTotalZombieKills()));

        // With ammo the pistol fires in melee too, and spends a round. Silenced, it makes no
        // noise to call the zombies.
        shooter.EquipmentWeaponItem.SetMod(1, 2);
        // Now that ammo is in the inventory, the direct melee call clears
        // frontCharacterDidNotHadAmmo and spends a second round, taking the stack from 99 to 98.
        // The mod set just above is what the hasMadeNoise check depends on.
        player.SetSurvivorAttackZombie(horde.gameObject);
        Assert.False(player.frontCharacterDidNotHadAmmo);
        Assert.False(player.hasMadeNoise);
        Assert.Equal(98, ammo.GetQuantity());
    }

    [Fact]
    public void CardsShowTheMoraleDropAndTheHealthAfterTheHordesBlows()
    {
        StartWithHordeNextToPlayer();
        var characters = player.GetListOfCharacters();
        var cards = scene.Manager.characterGroupListingList;
        // A psychologist softens a morale loss by 2.
        characters[2].GetPerkList().Add(55);

        // Every character ends at -8, not only the perk holder, so the perk softens the drop for
        // the whole group.
        player.SetMorale(-10);
        Assert.All(characters, c => Assert.Equal(-8, c.morale));
        // The first card's 22nd child is the indicator that must show and carry sprite 1 of
        // moralRisingSprites.
        Assert.True(cards[0].transform.GetChild(21).gameObject.activeSelf);
        Assert.Same(scene.Manager.moralRisingSprites[1], cards[0].transform.GetChild(21).GetComponent<Image>().sprite);

        // The effect is applied once before the blows and once after them. The loop below expects
        // a tween only on the cards of characters that are now below their maximum health.
        player.SetHitEffectOnPortraitsOfCharacters();
        horde.AttackCharacterSurvivorGroup(player.gameObject);
        player.SetHitEffectOnPortraitsOfCharacters();

        var hurt = characters.Where(c => c.currentHealth < c.GetMaxHealth()).ToList();
        Assert.NotEmpty(hurt);
        for (int i = 0; i < characters.Count; i++)
        {
            // The card shows health as current / max, for example "7 / 10".
            Assert.Equal(characters[i].currentHealth + " / " + characters[i].GetMaxHealth(), cards[i].transform.GetChild(3).GetChild(1).GetComponent<Text>().text);
            Assert.Equal(hurt.Contains(characters[i]), LeanTween.isTweening(cards[i].transform.GetChild(1).gameObject));
        }
        Assert.DoesNotContain("exception", scene.Run("show ConsoleText"));
    }

    [Fact]
    public void AGroupWhoseCharactersAreAllDeadIsRemovedAndTheHordeLeavesItsLoot()
    {
        StartWithHordeNextToPlayer();
        var map = scene.Generator;
        player.GetListOfCharacters()[0].EquipmentWeaponItem = new Item(2005);
        // RemoveRange(1, Count - 1) keeps only index 0, so a horde of 5 becomes 1 and one attack
        // can leave it empty.
        horde.GetListOfCharacters().RemoveRange(1, horde.GetListOfCharacters().Count - 1);
        horde.willRewardItems = true;
        var cell = horde.currentPositionCell;

        player.SetSurvivorAttackZombie(horde.gameObject);
        // UpdateCharacterGroup is the call that must deactivate the emptied horde, free its cell
        // and leave its loot. The inventory must then hold exactly one item.
        horde.UpdateCharacterGroup(0);
        Assert.DoesNotContain("exception", scene.Run("show ConsoleText"));

        Assert.False(horde.isCharacterGroupActive);
        Assert.False(horde.gameObject.activeSelf);
        Assert.False(map.GetGrid()[cell].IsOcupied);
        Assert.Null(map.ReturnCharacterGroupIn(cell));
        Assert.Single(player.GetItemsInInventory());

        // A gang goes the same way once its last member is dead.
        var gang = map.GetListOfCharactersGroup().Select(g => g.GetComponent<CharacterGroup>()).First(g => g.SupportFaction == CharacterGroup.Faction.npcSurvivor);
        foreach (var c in gang.GetListOfCharacters())
            c.GetHit(1000);
        gang.UpdateCharacterGroup(0);
        scene.Run("show ConsoleText");
        Assert.False(gang.gameObject.activeSelf);
        Assert.False(map.GetGrid()[gang.currentPositionCell].IsOcupied);
    }

    [Fact]
    public void GiftsAddTheItemsTheyNameAndAFullInventoryTakesNoMore()
    {
        scene = GameScene.Load(5, data);
        player = scene.Generator.selectedCharacterGroup.GetComponent<CharacterGroup>();
        player.ClearInventory();
        var items = player.GetItemsInInventory();

        // Each gift is appended at the end, so items.Last() is the gift just given.
        int food = player.GiveRandomFarmedFood();
        Assert.Equal(food, items.Last().GetItemID());
        Assert.True(items.Last().IsFood());
        player.GiveMilitaryGradeWeapon();
        Assert.Contains(items.Last().GetItemID(), new[] { 3003, 3004, 3005 });
        player.GiveRandomMedical();
        Assert.Equal(Item.TypeOfItem.isMedicalConsumable, items.Last().GetTypeOfItem());

        // Sorting by a kind brings that kind first and keeps the rest in order.
        player.SortInventoryBy((int)Item.TypeOfItem.isFireArm);
        Assert.True(items[0].IsFirearm());
        Assert.Equal(food, items[1].GetItemID());

        // Chopping: one wood for each living lumberer, while there is room.
        player.actionPoints = 2;
        player.SetCollectingWood();
        Assert.Equal(1, player.actionPoints);
        Assert.All(player.GetListOfCharacters(), c => Assert.Equal(CharacterStats.Job.lumberer, c.currentJob));
        player.CollectWoodAccordingToNumberOfCharacters();
        Assert.Equal(3, player.GetWoodInNumber());

        // Random items fill the inventory up to GetMaxCarryValue. Every gift call after that must
        // add nothing, so the count stays at full and the carry string reads full/full, for
        // example "12/12".
        while (!player.InventoryIsFull())
            player.GiveRandomItem();
        int full = items.Count;
        Assert.Equal(player.GetMaxCarryValue(), full);
        player.CollectWoodAccordingToNumberOfCharacters();
        player.GiveRaidItems(2);
        player.GiveRaidResources(2);
        player.GetRandomResourcesFromRob();
        player.GetRandomSuppliesFromRob();
        Assert.Equal(full, items.Count);
        Assert.Equal(full + "/" + full, player.GetCarryValuesFormattedString());
    }
}

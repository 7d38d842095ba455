/*
 * Runs the next-turn command on loaded scenes and checks what a turn changes: horde positions and
 * cell occupancy, the turn counter and its label, loot counters, action points and the save file.
 * Other tests check map rules without a turn: which cells groups and zombies may enter, a camp
 * keeping zombies out, fog of war by sight range, the low-health message and the lost game. Hordes
 * are placed by MoveZombieGroup and visibility is refreshed by SetLineOfSightForPlayerGroups
 * before asserting.
 */
using System.Collections.Generic;
using System.Linq;
using Gamelogic.Grids;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The next turn, as the button runs it (MapGenerator.ClickOn_NextTurn), and the map rules it rests
/// on: what a zombie group does next to survivors, which cells are free, what the player sees, and
/// the lost game.
/// </summary>
public class TurnTests : SceneTest
{
    CharacterGroup player => group;

    /// <summary>
    /// Only active groups of the zombie faction.
    /// </summary>
    List<CharacterGroup> Zombies() => map.GetListOfCharactersGroup().Select(g => g.GetComponent<CharacterGroup>())
        .Where(g => g.isCharacterGroupActive && g.SupportFaction == CharacterGroup.Faction.zombie).ToList();

    /// <summary>
    /// The smallest hex distance from the point to any road cell; Min throws if the map has no
    /// road.
    /// </summary>
    int DistanceToRoad(PointyHexPoint point) => map.GetGrid().Points.Where(p => map.IsCellRoad(map.GetGrid()[p])).Min(p => p.DistanceFrom(point));

    [Fact]
    public void ANextTurnMovesEachHordeAStepByItsBehaviourAndCountsTheTurnAndTheTempLocations()
    {
        Start(1);
        var zombies = Zombies();
        // Start cells are recorded before the turn to compare each horde's step.
        var before = zombies.ToDictionary(z => z, z => z.currentPositionCell);
        // Only locations lootable before the turn are tracked, with their ready values.
        var lootable = map.listOfTempLocations.Select(t => t.GetComponent<TempLocation>()).Where(t => t.CanBeLooted()).ToList();
        var loot = lootable.Select(t => t.GetReadyToBeLootedValue()).ToList();

        string output = scene.Run("MapGenerator.ClickOn_NextTurn");

        Assert.DoesNotContain("exception", output);
        // The game starts at turn 1, so one turn makes it 2.
        Assert.Equal(2, map.GetTurnNumber());
        Assert.Equal("回合：2", scene.Manager.Button_NextTurn.transform.GetChild(3).GetComponent<Text>().text);
        foreach (var zombie in zombies)
        {
            // One cell along its path: the cell it left is free, the one it took is held.
            Assert.Equal(1, before[zombie].DistanceFrom(zombie.currentPositionCell));
            Assert.Same(zombie.gameObject, map.ReturnCharacterGroupIn(zombie.currentPositionCell));
            Assert.True(map.GetGrid()[zombie.currentPositionCell].IsOcupied);
            Assert.Null(map.ReturnCharacterGroupIn(before[zombie]));
            Assert.False(map.GetGrid()[before[zombie]].IsOcupied);
            // A group stands at its cell's position plus the map's character offset.
            Assert.Equal(map.GetGrid()[zombie.currentPositionCell].transform.position + map.characterVecCompensator, zombie.transform.position);
        }
        // Off the road, a migrating horde heads for it.
        foreach (var horde in zombies.Where(z => z.typeOfZombieGroupValue == 0 && !map.IsCellRoad(map.GetGrid()[before[z]])))
        {
            // Strictly closer: the horde moved toward the nearest road.
            Assert.True(DistanceToRoad(horde.currentPositionCell) < DistanceToRoad(before[horde]));
        }

        // Every tracked location's ready value goes up by one.
        Assert.Equal(loot.Select(l => l + 1), lootable.Select(t => t.GetReadyToBeLootedValue()));
        Assert.Equal(2, player.actionPoints);
        // The turn also saves: the turn counter, and one entry for each character group.
        Assert.Equal(2, ES2.Load<int>("savegame.txt?tag=turnCounter"));
        Assert.Equal(map.GetListOfCharactersGroup().Count, ES2.Load<List<string>>("savegame.txt?tag=characterGroups").Count);
    }

    [Fact]
    public void AHordeNextToSurvivorsAttacksThemRatherThanMoving()
    {
        Start(3);
        var horde = Zombies().First(z => z.typeOfZombieGroupValue == 0);
        // The first neighbour that is accessible and not a location.
        var next = map.GetGrid().GetNeighbors(player.currentPositionCell).First(p => map.IsCellAccessible(map.GetGrid()[p]) && !map.GetGrid()[p].IsLocation);
        horde.MoveZombieGroup(next);
        int health = player.GetTotalHealthOfAllGroupCombined();
        int zombies = horde.GetListOfCharacters().Count;

        Assert.DoesNotContain("exception", scene.Run("MapGenerator.ClickOn_NextTurn"));

        // The horde stays on its cell and attacks instead of stepping.
        Assert.Equal(next, horde.currentPositionCell);
        Assert.True(player.GetTotalHealthOfAllGroupCombined() < health);
        // The survivors fought back.
        Assert.True(horde.GetListOfCharacters().Count < zombies);
    }

    [Fact]
    public void ACellAGroupHoldsIsNotAccessibleAndZombiesKeepOutOfTheCamp()
    {
        Start(5);
        var grid = map.GetGrid();
        var held = grid[player.currentPositionCell];
        // A held cell is closed to players, zombies and survivor groups alike.
        Assert.False(map.IsCellAccessible(held));
        Assert.False(map.IsCellAcessibleForZombie(held));
        Assert.False(map.IsCellAcessibleForNPCGroup(held));

        // A free plain cell that zombies may enter before the camp is placed.
        var camp = grid.Points.First(p => !grid[p].IsOcupied && !grid[p].IsLocation && !map.IsCellRoad(grid[p]));
        Assert.True(map.IsCellAcessibleForZombie(grid[camp]));
        map.SetEncampment(camp);
        Assert.Equal(camp, map.GetPlayerEncampmentPoint());
        // The camp becomes a location of type 5 on that point; players may still enter it, zombies
        // no longer can.
        Assert.Equal(5, map.GetLocationWithThePoint(camp).GetComponent<Location>().GetTypeOfLocation());
        Assert.True(map.IsCellAccessible(grid[camp]));
        Assert.False(map.IsCellAcessibleForZombie(grid[camp]));
    }

    [Fact]
    public void AGroupOutOfSightIsHiddenAndItsCellTinted()
    {
        Start(1);
        // The horde farthest from the player, beyond the sight range.
        var horde = Zombies().OrderByDescending(z => z.currentPositionCell.DistanceFrom(player.currentPositionCell)).First();
        Assert.True(horde.currentPositionCell.DistanceFrom(player.currentPositionCell) > player.sightRange);
        Assert.False(horde.characterSprite.activeSelf);
        // Its cell keeps the out-of-sight tint.
        Assert.Equal(map.outOfSightValue, map.GetGrid()[horde.currentPositionCell].hexObject.GetComponent<SpriteRenderer>().color);

        // A cell exactly at the sight range counts as seen once sight is refreshed.
        var inSight = map.GetGrid().Points.First(p => p.DistanceFrom(player.currentPositionCell) == player.sightRange && map.IsCellAcessibleForZombie(map.GetGrid()[p]));
        horde.MoveZombieGroup(inSight);
        map.SetLineOfSightForPlayerGroups();
        Assert.True(horde.characterSprite.activeSelf);
        Assert.Equal(Color.white, map.GetGrid()[inSight].hexObject.GetComponent<SpriteRenderer>().color);
    }

    [Fact]
    public void TheTurnTellsOfACharactersLowHealthOnceUntilHealed()
    {
        // Language 0 is saved, so the messages come in that language.
        Start(1, 0);
        var character = player.GetListOfCharacters()[0];
        // A quarter of the maximum health counts as low.
        character.currentHealth = character.GetMaxHealth() / 4;
        string lowHealth = character.CharacterName + "的生命值较低";
        Assert.Contains(lowHealth, Run("MapGenerator.ClickOn_NextTurn"));
        // The message comes once; a second low turn stays silent.
        Assert.DoesNotContain(lowHealth, Run("MapGenerator.ClickOn_NextTurn"));
        character.currentHealth = character.GetMaxHealth();
        // A full-health turn resets the warning, so health 1 reports it again.
        Run("MapGenerator.ClickOn_NextTurn");
        character.currentHealth = 1;
        Assert.Contains(lowHealth, Run("MapGenerator.ClickOn_NextTurn"));
    }

    [Fact]
    public void ALostGameBlocksTheNextTurnWithTheManagersMessage()
    {
        Start(1);
        foreach (var character in player.GetListOfCharacters())
        {
            character.GetHit(1000);
        }
        // A heavy hit to every character, then an update, leaves the game lost.
        player.UpdateCharacterGroup(0);
        Assert.True(map.HasLose());

        string output = scene.Run("MapGenerator.ClickOn_NextTurn");

        // The turn is refused with the manager's message, and the counter stays at 1.
        Assert.Contains("事件中无法跳过回合。", output);
        Assert.Equal(1, map.GetTurnNumber());
    }
}

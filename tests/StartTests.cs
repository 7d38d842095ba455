/*
 * Loads the scene from seed 7 and checks what the start laid out: the grid, the locations and
 * temporary locations, the groups, the player's sight and the translated labels. A second test
 * saves settings in the test's data folder before loading, to show that the load reads the
 * language and the grid option from them.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StartTests : SceneTest
{
    [Fact]
    public void StartLaysOutTheMapWithItsGroupsAndWritesTheLabels()
    {
        Start(7);

        // The grid holds one point for each of the width times height cells.
        Assert.Equal(map.mapWidth * map.mapHeight, map.GetGrid().Points.Count());
        var types = map.GetListOfLocations().Select(l => l.GetComponent<Location>().GetTypeOfLocation()).ToList();
        Assert.Contains(0, types);
        Assert.Contains(10, types);
        // As many gang camps as the session information shows (6); satellite towers, a military
        // vehicle and a tiny town on each road among the temp locations.
        Assert.Equal(6, types.Count(t => t == 9));
        var temps = map.listOfTempLocations.Select(t => t.GetComponent<TempLocation>()).ToList();
        // The three satellite towers are all ready to be looted, with a ready value of 1.
        Assert.Equal(3, temps.Count(t => t.GetTypeOfTempLocation() == 7 && t.GetReadyToBeLootedValue() == 1));
        Assert.Single(temps, t => t.GetTypeOfTempLocation() == 8);
        var towns = temps.Where(t => t.GetTypeOfTempLocation() == 10).ToList();
        // Each town's road sprite is looked up in roadsSprites; indices 0 and 1 each appear once,
        // one town per road.
        Assert.Equal(new[] { 0, 1 }, towns.Select(t => map.roadsSprites.ToList().IndexOf(map.GetGrid()[t.myPointyHexPoint].road.GetComponent<SpriteRenderer>().sprite)).OrderBy(i => i));
        Assert.All(towns, t => Assert.True(t.TempTinyHouse.activeSelf));

        var groups = map.GetListOfCharactersGroup().Select(g => g.GetComponent<CharacterGroup>()).ToList();
        // Exactly one group is controllable, and it starts selected with three characters.
        var player = Assert.Single(groups, g => g.IsControllable);
        Assert.Equal(3, player.GetListOfCharacters().Count);
        Assert.Same(player.gameObject, map.selectedCharacterGroup);
        // A horde of each wandering kind; no attacker (3) heads for the player from the start.
        var hordes = groups.Where(g => g.SupportFaction == CharacterGroup.Faction.zombie && g.numberOfZombies > 0).ToList();
        Assert.Equal(new[] { 0, 1, 2, 4 }, hordes.Select(h => h.typeOfZombieGroupValue).OrderBy(t => t));
        // Six survivor groups with at least three characters each.
        Assert.Equal(6, groups.Count(g => g.SupportFaction == CharacterGroup.Faction.npcSurvivor && g.GetListOfCharacters().Count >= 3));
        // Fog is cleared on the player's own cell.
        Assert.False(map.GetGrid()[player.currentPositionCell].fogHex.activeSelf);

        // SetLanguage wrote the labels from the shipped data file.
        Assert.Equal("Yes", scene.Manager.QuitConfirmationPanel.transform.GetChild(2).GetChild(1).GetComponent<Text>().text);
        Assert.Equal("Remove items", scene.Manager.InventoryUI.transform.GetChild(16).GetChild(2).GetComponent<Text>().text);
    }

    [Fact]
    public void StartReadsTheLanguageAndOptionsFromSettings()
    {
        // SaveLanguage points the persistent data path at the test folder, so the second save and
        // the load that follows use the same settings file.
        SaveLanguage(1);
        ES2.Save(false, "settings.txt?tag=hasGrids");
        var scene = GameScene.Load(7, data);
        // The load picks up language 1 and the grid flag saved as false.
        Assert.Equal(1, scene.Manager.GetLanguage());
        Assert.False(scene.Manager.hasGrids);
    }
}

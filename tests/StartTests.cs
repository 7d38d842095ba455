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

        Assert.Equal(map.mapWidth * map.mapHeight, map.GetGrid().Points.Count());
        var types = map.GetListOfLocations().Select(l => l.GetComponent<Location>().GetTypeOfLocation()).ToList();
        Assert.Contains(0, types);
        Assert.Contains(10, types);
        Assert.Equal(2, types.Count(t => t == 9));
        Assert.NotEmpty(map.listOfTempLocations);

        var groups = map.GetListOfCharactersGroup().Select(g => g.GetComponent<CharacterGroup>()).ToList();
        var player = Assert.Single(groups, g => g.IsControllable);
        Assert.Equal(3, player.GetListOfCharacters().Count);
        Assert.Same(player.gameObject, map.selectedCharacterGroup);
        Assert.Equal(5, groups.Count(g => g.SupportFaction == CharacterGroup.Faction.zombie && g.numberOfZombies > 0));
        Assert.Equal(2, groups.Count(g => g.SupportFaction == CharacterGroup.Faction.npcSurvivor && g.GetListOfCharacters().Count >= 3));
        Assert.False(map.GetGrid()[player.currentPositionCell].fogHex.activeSelf);

        // SetLanguage wrote the labels from the shipped data file.
        Assert.Equal("Yes", scene.Manager.QuitConfirmationPanel.transform.GetChild(2).GetChild(1).GetComponent<Text>().text);
        Assert.Equal("Remove items", scene.Manager.InventoryUI.transform.GetChild(16).GetChild(2).GetComponent<Text>().text);
    }

    [Fact]
    public void StartReadsTheLanguageAndOptionsFromSettings()
    {
        SaveLanguage(1);
        ES2.Save(false, "settings.txt?tag=hasGrids");
        var scene = GameScene.Load(7, data);
        Assert.Equal(1, scene.Manager.GetLanguage());
        Assert.False(scene.Manager.hasGrids);
    }
}

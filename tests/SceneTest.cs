using System;
using System.IO;
using System.Linq;
using Gamelogic.Grids;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// What the tests that open the game scene share: a data folder of their own, deleted with the
/// engine's clock after each test; the scene and its map, manager and selected group; the start;
/// and the moves and clicks more than one class makes.
/// </summary>
public abstract class SceneTest : IDisposable
{
    protected readonly string data;

    protected SceneTest() => data = Path.Combine(Path.GetTempPath(), "zombie-" + GetType().Name + "-" + Guid.NewGuid());

    public void Dispose() { Frames.Reset(); if (Directory.Exists(data)) Directory.Delete(data, true); }

    protected GameScene scene;
    protected MapGenerator map => scene.Generator;
    protected GameManager manager => scene.Manager;
    protected CharacterGroup group => map.selectedCharacterGroup.GetComponent<CharacterGroup>();

    /// <summary>Saves the language in the data folder's settings, where the start reads it.</summary>
    protected void SaveLanguage(int language)
    {
        Directory.CreateDirectory(data);
        Application.persistentDataPath = data;
        ES2.Save(language, "settings.txt?tag=language");
    }

    /// <summary>
    /// Opens the scene with the seed, in the saved language if one is given (else with no
    /// settings saved), and checks that the start threw nothing.
    /// </summary>
    protected GameScene Start(int seed, int? language = null)
    {
        if (language.HasValue) SaveLanguage(language.Value);
        scene = GameScene.Load(seed, data);
        Assert.DoesNotContain("exception", scene.TakeOutput());
        return scene;
    }

    /// <summary>Runs a command line, fails on an exception in what it printed, and returns that.</summary>
    protected string Run(string line)
    {
        string output = scene.Run(line);
        Assert.False(output.Contains("exception"), line + ": " + output);
        return output;
    }

    protected static string TextOf(Transform t) => t.GetComponent<Text>().text;

    /// <summary>A cell on the map with no road, location, forest or group.</summary>
    protected virtual bool IsFree(PointyHexPoint p) => map.GetGrid().Contains(p) && !map.IsCellRoad(map.GetGrid()[p]) && !map.GetGrid()[p].IsLocation
        && !map.GetGrid()[p].hexVegetation.activeSelf && !map.HasAnyCharacterGroup(p);

    protected CharacterGroup player, horde;

    protected PointyHexPoint FreeNeighbourOf(PointyHexPoint point) =>
        map.GetGrid().GetNeighbors(point).First(p => !map.GetGrid()[p].IsOcupied && !map.GetGrid()[p].IsLocation);

    /// <summary>
    /// The start, with a common horde walked up next to the player's group, which carries nothing
    /// (the fights start from an empty inventory, not the start's tent).
    /// </summary>
    protected void StartWithHordeNextToPlayer()
    {
        Start(3);
        player = group;
        horde = map.GetListOfCharactersGroup().Select(g => g.GetComponent<CharacterGroup>())
            .First(g => g.SupportFaction == CharacterGroup.Faction.zombie && g.typeOfZombieGroupValue == 0);
        var next = FreeNeighbourOf(player.currentPositionCell);
        var oldCell = horde.currentPositionCell;
        horde.MoveZombieGroup(next);
        map.SetLineOfSightForPlayerGroups();

        Assert.False(map.GetGrid()[oldCell].IsOcupied);
        Assert.True(map.GetGrid()[next].IsOcupied);
        Assert.Same(horde.gameObject, map.ReturnCharacterGroupIn(next));
        player.ClearInventory();
    }

    // The selected group walks to the point and starts a new turn there.
    protected virtual void MoveGroupTo(PointyHexPoint point)
    {
        map.GetGrid()[group.currentPositionCell].IsOcupied = false;
        group.currentPositionCell = point;
        group.currentPositionToGo = point;
        map.GetGrid()[point].IsOcupied = true;
        group.ResetActionPoints();
    }

    /// <summary>
    /// The selected group, set beside the point, is sent onto it by a click and walks there as the
    /// turn ends; returns what the turn printed.
    /// </summary>
    protected string WalkOnto(PointyHexPoint point)
    {
        MoveGroupTo(map.GetGrid().GetNeighbors(point).First(IsFree));
        Run("click MapGenerator/" + map.GetGrid()[point].numberInGrid);
        return Run("MapGenerator.ClickOn_NextTurn");
    }

    // The group sets up a camp where it stands through the build confirmation.
    protected Location BuildCampAt(PointyHexPoint point)
    {
        MoveGroupTo(point);
        Run("OnClick_AcceptBuildEncampment");
        return map.GetLocationWithThePoint(point).GetComponent<Location>();
    }

    protected static void Store(Location camp, int itemID, int count)
    {
        for (int i = 0; i < count; i++) camp.AddResourceToLocation(new Item(itemID));
    }

    /// <summary>The player's yes to acting on the target's cell, as the attack question (type 0) asks it.</summary>
    protected string AnswerYesToActOn(CharacterGroup actor, CharacterGroup target)
    {
        manager.questionType = 0;
        manager.auxCharacterGroup = actor.gameObject;
        manager.auxPointToAttackOrMove = target.currentPositionCell;
        return scene.Run("OnClick_QuestionPanelYes");
    }
}

/*
 * Drives the pause, video and sound options, notifications, the main menu tooltip, the tutorial
 * achievement, the session-info panel and the armoury upgrade list through scene commands. Each
 * case then checks the scene objects, the GameManager state and the ES2 settings file. Most cases
 * load a fresh scene, so settings that were saved earlier can reach a later game. Scene.Run
 * returns any console text a command writes, which lets an empty string assert that no message was
 * produced.
 */
using System.Linq;
using Steamworks;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// Options, notifications, the main menu's tooltips, achievements, and the GameManager rules they
// rest on.
public class OptionsTests : SceneTest
{
    [Fact]
    public void OptionsChangeTheGameAndSettingsKeepTheNewValues()
    {
        // Each call loads a new scene, and its Manager is the GameManager that every check below
        // reads.
        var scene = GameScene.Load(3, data);
        var gm = scene.Manager;

        // Pausing opens the options panel on its settings page before any other page is chosen.
        scene.Run("PressPauseButton");
        Assert.True(gm.OptionsPanel.activeSelf);
        Assert.True(gm.OptionsSettingsHolder.activeSelf);
        // Both presses must leave the console silent, and auto store is switched off by the first
        // one.
        Assert.Equal("", scene.Run("PressAutoStore 1") + scene.Run("PressTriggerAutoFeed"));
        Assert.False(gm.GetHasAutoStore());
        // The off mark of each pair shows, the on mark hides.
        Assert.True(gm.OptionsSettingsHolder.transform.GetChild(8).GetChild(1).gameObject.activeSelf);
        Assert.False(gm.OptionsSettingsHolder.transform.GetChild(7).GetChild(1).gameObject.activeSelf);

        scene.Run("PressOptionsVideo");
        Assert.True(gm.OptionsVideoHolder.activeSelf);
        Assert.False(gm.OptionsSettingsHolder.activeSelf);
        // Resolution, v-sync and grain are each set by index, and the screen, camera and quality
        // settings change at once rather than on closing.
        scene.Run("PressResolution 2");
        scene.Run("PressVSync 1");
        scene.Run("PressGrainEffect 1");
        Assert.Equal((1600, 900), (Screen.width, Screen.height));
        // The camera's orthographic size follows the new 900-pixel height.
        Assert.Equal(337.5f, Camera.main.orthographicSize);
        Assert.Equal(0, QualitySettings.vSyncCount);
        Assert.False(Camera.main.GetComponent<CameraFilterPack_Film_Grain>().enabled);
        // The slide command moves the slider at child 20 to halfway; the press that follows reads
        // it, so the order of the two matters.
        scene.Run("slide OptionsVideoHolder/20 0.5");
        scene.Run("PressUIScaleChangeValue OptionsVideoHolder/20");
        // The scale is compared to four decimal places because it is a computed float.
        Assert.Equal(1.2f, gm.canvas.GetComponent<CanvasScaler>().scaleFactor, 4);

        scene.Run("PressOptionsAudio");
        // Music works the same way: the slider is moved to 0.25, then the press reads it.
        scene.Run("slide OptionsSoundHolder/8 0.25");
        Assert.Equal("", scene.Run("PressMusicChangeValue OptionsSoundHolder/8"));
        // The label beside the slider shows the value as a whole percentage, so 0.25 becomes "25".
        Assert.Equal("25", TextOf(gm.OptionsSoundHolder.transform.GetChild(7)));
        Assert.Equal(0.25f, gm.music3.volume);
        scene.Run("PressClosePausePanel");
        Assert.False(gm.OptionsPanel.activeSelf);

        // Each value is read back from the settings file after the panel closes, so every change
        // above must already be stored there.
        Assert.False(ES2.Load<bool>("settings.txt?tag=hasAutoStore"));
        // One press of the auto-feed trigger leaves the stored value at 2.
        Assert.Equal(2, ES2.Load<int>("settings.txt?tag=autoFeedTrigger"));
        Assert.Equal(2, ES2.Load<int>("settings.txt?tag=currentResolution"));
        Assert.False(ES2.Load<bool>("settings.txt?tag=hasGrainEffect"));
        Assert.Equal(1.2f, ES2.Load<float>("settings.txt?tag=currentScaleFactor"), 4);
        Assert.Equal(0.25f, ES2.Load<float>("settings.txt?tag=musicFxVolume"));

        // The next game starts with them.
        gm = GameScene.Load(3, data).Manager;
        // Only the loaded settings can carry these values into the new game, since its GameManager
        // is new.
        Assert.False(gm.GetHasAutoStore());
        Assert.Equal(1.2f, gm.GetCurrentScaleFactor(), 4);
    }

    [Fact]
    public void AutoFeedWaitsForTheHungerItsOptionNamesAndAutoStoreOffKeepsTheResources()
    {
        Start(3);
        Run("PressTriggerAutoFeed"); // from very hungry to starving
        Run("PressAutoFeed"); // on for the first character, shown in the stats panel
        var character = group.GetListOfCharacters()[0];
        Assert.True(character.hasAutoFeed);
        // A hunger level of 100 does not reach the starving threshold, so the food stays in the
        // inventory through the next turn.
        character.HungryLevel = 100;
        group.GetItemsInInventory().Add(new Item(6000));
        Run("MapGenerator.ClickOn_NextTurn");
        Assert.Contains(group.GetItemsInInventory(), item => item.GetItemID() == 6000);
        // At level 40 the threshold is met, and the next turn eats item 6000 from the inventory.
        character.HungryLevel = 40;
        Run("MapGenerator.ClickOn_NextTurn");
        Assert.DoesNotContain(group.GetItemsInInventory(), item => item.GetItemID() == 6000);

        // Auto store is switched off before the camp is built.
        Run("PressAutoStore 1");
        // The chosen point passes IsFree and has at least one free neighbour, so the group has a
        // cell to walk onto the camp from.
        Location camp = BuildCampAt(map.GetGrid().Points.First(p => IsFree(p) && map.GetGrid().GetNeighbors(p).Any(IsFree)));
        group.GiveItemToGroupAccordingToID(1001);
        // With auto store off, stepping onto the camp keeps item 1001 in the group's inventory,
        // and the camp's wood count stays at 0.
        WalkOnto(camp.myPointyHexPoint);
        Assert.Equal(camp.myPointyHexPoint, group.currentPositionCell);
        Assert.Contains(group.GetItemsInInventory(), item => item.GetItemID() == 1001);
        Assert.Equal(0, camp.GetWoodInNumber());
    }

    [Fact]
    public void MusicFadesOutWhenBittenAndComesBackAtTheMusicVolume()
    {
        var scene = GameScene.Load(3, data);
        var gm = scene.Manager;
        scene.Run("slide OptionsSoundHolder/8 0.6");
        // The music volume is set to 0.6 first, so the later return can be told apart from full
        // volume.
        scene.Run("PressMusicChangeValue OptionsSoundHolder/8");

        // Being bitten fades the music to silence within a second, but the track keeps playing
        // rather than being stopped.
        gm.GetSoundWhenBittenByZombie();
        Frames.Run(1f);
        Assert.Equal(0f, gm.music1.volume);
        Assert.True(gm.music1.isPlaying);
        // Four seconds later the fade back is partway, strictly between silent and the 0.6
        // setting.
        Frames.Run(4f);
        Assert.InRange(gm.music1.volume, 0.01f, 0.59f);
        Frames.RunUntilIdle();
        // The track ends at the slider value, not at 1, and was never restarted, because
        // timesPlayed stays at 1.
        Assert.Equal(0.6f, gm.music1.volume);
        Assert.Equal(1, gm.music1.timesPlayed);
    }

    [Fact]
    public void NotificationIsMadeThenReusedThenRemoved()
    {
        var scene = GameScene.Load(3, data);
        var gm = scene.Manager;
        var area = gm.NotificationArea.transform;
        var city = scene.Generator.GetListOfLocations()[0];

        // The first group sees the city beside it at the start: each location in its sight is
        // found, once.
        var group = scene.Generator.selectedCharacterGroup.GetComponent<CharacterGroup>();
        // Counts the locations within sightRange hex distance of the group's cell, and each one
        // found must have added exactly one notification.
        int found = scene.Generator.GetListOfLocations().Count(l => l.GetComponent<Location>().myPointyHexPoint.DistanceFrom(group.currentPositionCell) <= group.sightRange);
        Assert.Equal(found, area.childCount);
        var first = area.GetChild(0).GetComponent<NotificationScript>();
        // Hovering shows the shared tooltip with this notification's text, and leaving hides it.
        first.OnPointerEnter(new PointerEventData());
        Assert.True(gm.NotificationInfoTooltip.activeSelf);
        Assert.Equal("找到了新地点。", TextOf(gm.NotificationInfoTooltip.transform.GetChild(0)));
        first.OnPointerExit(new PointerEventData());
        Assert.False(gm.NotificationInfoTooltip.activeSelf);

        // A supplies notification for the city is appended after the found ones, at index found.
        gm.SetNotificationSupplies(city);
        var second = area.GetChild(found).GetComponent<NotificationScript>();
        Assert.True(first.isActivated && second.isActivated);
        // Removing deactivates both notifications and hides them without destroying them, because
        // the child count is checked again below.
        gm.RemoveAllNotifications();
        Assert.All(new[] { first, second }, n => Assert.False(n.isActivated || n.gameObject.activeSelf));

        // The first free one is taken again, with its new text; no notification is added.
        gm.SetNotificationConstructionComplete(city);
        // The count is unchanged at found + 1, so the inactive first slot was reused instead of a
        // new one being made.
        Assert.Equal(found + 1, area.childCount);
        Assert.True(first.isActivated && first.gameObject.activeSelf);
        Assert.False(second.isActivated);
        first.OnPointerEnter(new PointerEventData());
        Assert.Equal("建造完成。", TextOf(gm.NotificationInfoTooltip.transform.GetChild(0)));

        // A click brings the camera over the location.
        first.OnPointerClick(new PointerEventData());
        // One frame is stepped so the camera can move before its position is read.
        Frames.Step();
        var camera = Camera.main.transform.position;
        // The camera sits over the city with a y offset of 60, the same offset used by the
        // extra-info rows.
        Assert.Equal((city.transform.position.x, city.transform.position.y + 60), (camera.x, camera.y));
    }

    [Fact]
    public void MainMenuButtonTooltipShowsItsTextInTheMenuLanguage()
    {
        // The second argument of Start is the language index, so the menu text below comes in that
        // language.
        Start(1, 1);
        Run("PressExitToMenu");
        Run("PressYesExitApplication");
        Run("TooltipMainMenu.OnMouseEnter_Button MainMenu/0");
        // The show command lists each active child of the tooltip as "path: text", one per line.
        Assert.Equal("TooltipButton/1: Cambiar retrato\nTooltipButton/2: Haga clic para cambiar el retrato del sobreviviente\n",
            Run("show MainMenu.TooltipButton"));
        Run("TooltipMainMenu.OnMouseExit_Button MainMenu/0");
        // Leaving the button hides the tooltip.
        Assert.False(scene.Menu.TooltipButton.activeSelf);
    }

    [Fact]
    public void FinishingTheTutorialUnlocksItsAchievementAndSkippingItDoesNot()
    {
        // Passing true also clears achievements, so the achievement starts locked in every run.
        SteamUserStats.ResetAllStats(true);
        var scene = GameScene.Load(3, data);
        var gm = scene.Manager;

        scene.Run("PressContinueTutorial 3");
        Assert.True(gm.Tut5.activeSelf && gm.TutCharPortraitPointer.activeSelf);
        // Skipping writes nothing to the console, sets skipedTutorial and hides the step, its
        // pointer and the button blocker.
        Assert.Equal("", scene.Run("PressSkipTutorial"));
        Assert.True(gm.skipedTutorial);
        Assert.False(gm.Tut5.activeSelf || gm.TutCharPortraitPointer.activeSelf || gm.TutBlockButtons.activeSelf);
        SteamUserStats.GetAchievement("tutorial", out bool achieved);
        // A skipped tutorial does not unlock the achievement.
        Assert.False(achieved);

        // Continuing through steps 14 and 15 finishes the tutorial, which unlocks the achievement
        // even after the earlier skip, and step 16 is not shown.
        scene.Run("PressContinueTutorial 14");
        scene.Run("PressContinueTutorial 15");
        SteamUserStats.GetAchievement("tutorial", out achieved);
        Assert.True(achieved);
        Assert.False(gm.Tut16.activeSelf);
    }

    [Fact]
    public void SessionInfoShowsWhatTheRulesReadQuestsAreWrittenThroughAndSurvivorIdsAreUnique()
    {
        var scene = GameScene.Load(3, data);
        var gm = scene.Manager;
        // The fields are set directly; the session-info tab reads them when opened, so they must
        // be set before the press.
        gm.gameDifficulty = 2;
        gm.planeDrops = true;
        scene.Run("PressExtraInfoButton 3");
        var info = gm.ExtraInfoSessionInfoHolder.transform;
        // Difficulty 2 is shown as "Hard", and plane drops show "ON" in the row at child 5.
        Assert.Equal("Hard", TextOf(info.GetChild(1).GetChild(0)));
        Assert.Equal("ON", TextOf(info.GetChild(5).GetChild(0)));
        Assert.Equal(2, gm.GetGameDifficulty());
        Assert.True(gm.CanPlaneDrops());

        // Quests start as nine zeros.
        Assert.Equal(new int[9], gm.GetQuests());
        // Writing through the returned array reaches the objectives tab, so GetQuests hands out
        // the live array and not a copy.
        gm.GetQuests()[5] = 1;
        scene.Run("PressExtraInfoButton 0");
        Assert.True(gm.ExtraInfoObjectiveHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetChild(0).GetChild(2).gameObject.activeSelf);

        var player = scene.Generator.selectedCharacterGroup.GetComponent<CharacterGroup>();
        // Thirty ids are drawn, all distinct, all between 0 and 39, and none matching a survivor
        // already in the player's group.
        var drawn = Enumerable.Range(0, 30).Select(_ => gm.GeneratePossiblePlayerCharacterID()).ToList();
        Assert.Equal(30, drawn.Distinct().Count());
        Assert.All(drawn, id => Assert.InRange(id, 0, 39));
        Assert.Empty(drawn.Intersect(player.GetListOfCharacters().Select(c => c.characterID)));
    }

    [Fact]
    public void AFreeModSlotOfAnEquippedFirearmShowsHalfItsCraftingCostAgainstTheCamp()
    {
        var scene = GameScene.Load(3, data);
        var gm = scene.Manager;
        var group = scene.Generator.selectedCharacterGroup.GetComponent<CharacterGroup>();
        // The upgrade list measures costs against this location, so it has to be set before the
        // press.
        gm.auxCurrentLocation = scene.Generator.GetListOfLocations()[0];
        var rifle = new Item(3001);
        // With mod slot 1 filled, one slot's cost block shows and the other's stays hidden.
        rifle.SetMod(1, 1);
        group.GetListOfCharacters()[0].EquipmentWeaponItem = rifle;

        gm.PressUpgradeEquipment();
        var row = gm.EncampmentArmouryWorkshopUpgradeList.transform.GetChild(0);
        var cost = row.GetChild(3).GetChild(2);
        Assert.True(cost.gameObject.activeSelf);
        Assert.False(row.GetChild(4).GetChild(2).gameObject.activeSelf);
        // The loop runs over the six cost entries; entry r sits at child 2r+1, so r = 0 maps to
        // child 1 and r = 5 to child 11.
        for (int r = 0; r < 6; r++)
        {
            // Half the cost, rounded up: a cost of 5 gives (5+1)/2 = 3, a cost of 4 gives 2 and a
            // cost of 0 gives 0, which hides the entry.
            int half = (rifle.GetCost()[r] + 1) / 2;
            Assert.Equal(half > 0, cost.GetChild(2 * r + 1).gameObject.activeSelf);
            if (half > 0)
            {
                Assert.Equal("" + half, TextOf(cost.GetChild(2 * r + 1)));
                // A green channel of 0 is the colour each shown count takes against this
                // location's stock.
                Assert.Equal(0f, cost.GetChild(2 * r + 1).GetComponent<Text>().color.g);
            }
        }
    }
}

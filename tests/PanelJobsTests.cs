/*
 * Runs the game's panels, console, tutorial, animations and sounds through scene commands and
 * frame stepping. It then checks the visible children, GameManager fields, saved ES2 keys and
 * AudioSource play counts. The helpers share the scene started by Start: FreeCellBeside gives a
 * walkable click next to the player, Colours samples an image to detect blinking, Plays totals
 * sound plays by field name, and RulePages lists the open survival-book pages. Time-based checks
 * rely on Frames advancing simulated seconds, so their durations follow the animation timings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The panels, console, tutorial, animation and sound jobs, each run from the start as the scene's
// buttons run it.
public class PanelJobsTests : SceneTest
{
    GameManager gm => manager;
    CharacterGroup player => group;

    static bool Shown(Transform t) => t.gameObject.activeSelf;
    /// <summary>
    /// Sums timesPlayed over every public AudioSource field whose name contains the given text, so
    /// "aleDeath" counts all matching death sounds together.
    /// </summary>
    int Plays(string name) => typeof(GameManager).GetFields().Where(f => f.FieldType == typeof(AudioSource) && f.Name.Contains(name))
        .Sum(f => ((AudioSource)f.GetValue(gm)).timesPlayed);

    /// <summary>
    /// The indices of the active pages among the sixteen survival-book pages; a single page open
    /// gives a one-element array.
    /// </summary>
    int[] RulePages() => Enumerable.Range(0, 16).Where(i => gm.GameRulesPanelWithInfosContent[i].activeSelf).ToArray();

    // A free cell beside the player's group, as a click path.
    string FreeCellBeside()
    {
        // The first neighbour whose cell is accessible is used. First throws if the group is boxed
        // in.
        var point = map.GetGrid().GetNeighbors(player.currentPositionCell).First(p => map.IsCellAccessible(map.GetGrid()[p]));
        return "click mapGenerator/" + map.GetGrid()[point].numberInGrid;
    }

    // The colours an image takes over 0.8 s.
    static int Colours(Image image)
    {
        // Four samples taken 0.2 s apart: a steady image yields 1 colour and a blinking one yields
        // 2.
        var seen = new HashSet<Color>();
        for (int i = 0; i < 4; i++) { Frames.Run(0.2f); seen.Add(image.color); }
        return seen.Count;
    }

    [Fact]
    public void ExtraInformationShowsObjectivesGangsLocationsAndTheBook()
    {
        Start(1, 0);
        // Tab 0 is the objectives list, whose quest titles sit three levels under child 1.
        scene.Run("PressExtraInfoButton 0");
        var quests = gm.ExtraInfoObjectiveHolder.transform.GetChild(1).GetChild(0).GetChild(0).GetChild(0);
        Assert.Equal(new[] { "军方救援", "平民救援" }, new[] { TextOf(quests.GetChild(0).GetChild(1)), TextOf(quests.GetChild(1).GetChild(1)) });
        // Selecting quest 1 fills the detail pane with its title and its objectives.
        scene.Run("SelectedQuest 1");
        var detail = gm.ExtraInfoObjectiveHolder.transform.GetChild(2);
        Assert.Equal("平民救援", TextOf(detail.GetChild(1).GetChild(0)));
        // The city is not explored yet: only the first objective shows, unticked.
        Assert.True(Shown(detail.GetChild(3)) && !Shown(detail.GetChild(3).GetChild(0).GetChild(0)));
        Assert.False(Shown(detail.GetChild(4)));

        // With the fog lifted by a console code, the gangs and all but their camps are listed.
        scene.Run("type InputCodeField SeeAll");
        // InputText submits what was typed, running the SeeAll code.
        scene.Run("InputText");
        scene.Run("PressExtraInfoButton 1");
        var gangs = gm.ExtraInfoGroupsLocationHolder.transform.GetChild(1).GetChild(0).GetChild(0).Cast<Transform>().Where(Shown).ToList();
        // Each gang row's name is taken from children 1 and 6 joined, and six distinct non-empty
        // names must show.
        Assert.Equal(6, gangs.Select(g => TextOf(g.GetChild(1)) + TextOf(g.GetChild(6))).Distinct().Count(n => n != ""));
        var places = gm.ExtraInfoGroupsLocationHolder.transform.GetChild(2).GetChild(0).GetChild(0).Cast<Transform>().Where(Shown).ToList();
        // Every location except those of type 9 gets a shown row.
        Assert.Equal(map.GetListOfLocations().Count(l => l.GetComponent<Location>().GetTypeOfLocation() != 9), places.Count);
        // No location is explored yet, so each row reads 0.0%.
        Assert.All(places, p => Assert.Equal("已探索：0.0%", TextOf(p.GetChild(2))));
        // Each row shows its location's name.
        Assert.Equal(places.Count, places.Select(p => TextOf(p.GetChild(1))).Distinct().Count());
        Assert.Contains(places, p => TextOf(p.GetChild(1)) == "CITY");

        // A row's click brings the camera over its location or gang.
        var camera = Camera.main.GetComponent<CameraRTS>().target.transform;
        // The row's LocationInfo index is matched against locationPosition, not list order, to
        // find its location.
        int position = places[1].GetChild(3).GetComponent<LocationInfo>().indexOfLocation;
        Location place = map.GetListOfLocations().Select(l => l.GetComponent<Location>()).Single(l => l.locationPosition == position);
        scene.Run("click ExtraInfoGroupsLocationHolder/2/0/0/" + places[1].GetSiblingIndex() + "/3");
        Assert.Equal(map.GetGrid()[place.myPointyHexPoint].transform.position + new Vector3(0f, 60f, 0f), camera.position);
        // NPCGroupsInfo.indexOfGroup indexes the map's list of character groups.
        GameObject gang = map.listOfCharacterGroups[gangs[0].GetChild(7).GetComponent<NPCGroupsInfo>().indexOfGroup];
        scene.Run("click ExtraInfoGroupsLocationHolder/1/0/0/" + gangs[0].GetSiblingIndex() + "/7");
        Assert.Equal(gang.transform.position + new Vector3(0f, 60f, 0f), camera.position);

        scene.Run("PressExtraInfoButton 2");
        scene.Run("PressSurvivalBookRule 4");
        // Choosing rule 4 leaves only page 4 open and marks row 4 in the rule list.
        Assert.Equal(new[] { 4 }, RulePages());
        Assert.True(Shown(gm.GameRulesListContent.transform.GetChild(4).GetChild(1)));
    }

    [Fact]
    public void SavingWritesTheSessionAndLeavesForTheMenuAndTryAgainForgetsIt()
    {
        Start(1, 0);
        var names = player.GetListOfCharacters().Select(c => c.CharacterName).ToList();
        // Saving shows the saving text, leaves for the menu and writes both files.
        scene.Run("PressSaveGame");
        Assert.True(gm.savingGameText.activeSelf);
        Assert.NotNull(scene.Menu);
        Assert.True(ES2.Load<bool>("settings.txt?tag=hasSavedGame"));
        // Saving on the first turn stores a counter of 1.
        Assert.Equal(1, ES2.Load<int>("savegame.txt?tag=turnCounter"));
        var saved = ES2.Load<List<List<string>>>("savegame.txt?tag=characters");
        // Each saved character string is split on ';', field 1 holds its name, and one saved group
        // must list the player's names in order.
        Assert.Contains(saved, g => g.Select(c => c.Split(';')[1]).SequenceEqual(names));

        // The quit question: no keeps the game, yes saves the turn reached and leaves.
        Start(1, 0);
        scene.Run("MapGenerator.ClickOn_NextTurn");
        scene.Run("PressExitToMenu");
        // Answering no only closes the question; the game stays and no menu is loaded.
        scene.Run("PressNoExitApplication");
        Assert.False(gm.QuitConfirmationPanel.activeSelf);
        Assert.Null(scene.Menu);
        scene.Run("PressExitToMenu");
        scene.Run("PressYesExitApplication");
        Assert.NotNull(scene.Menu);
        // One next turn was taken before quitting, so the stored counter is 2.
        Assert.Equal(2, ES2.Load<int>("savegame.txt?tag=turnCounter"));

        // Trying again after a lost game forgets the saved one.
        Start(1, 0);
        // Trying again deletes the save file, clears the saved-game flag and sets isFromRetry to 1
        // in PlayerPrefs.
        scene.Run("PressTryAgain");
        Assert.False(ES2.Exists("savegame.txt"));
        Assert.False(ES2.Load<bool>("settings.txt?tag=hasSavedGame"));
        Assert.Equal(1, PlayerPrefs.GetInt("isFromRetry"));
    }

    [Fact]
    public void GameRulesOpenTheSurvivalBookAtTheFirstRuleAndClose()
    {
        Start(1, 0);
        scene.Run("PressGameRulesButton");
        Assert.True(gm.ExtraInformationPanel.activeSelf && gm.ExtraInfoSurvivalBookHolder.activeSelf);
        // Child 6 of the panel marks the survival-book tab as the chosen one.
        Assert.True(Shown(gm.ExtraInformationPanel.transform.GetChild(6).GetChild(1)));
        Assert.Equal(new[] { 0 }, RulePages());
        Assert.Equal("The game is played in turns. Give orders to your groups, then press Next Turn.",
            TextOf(gm.GameRulesPanelWithInfosContent[0].transform.GetChild(0)));

        // Rule 15 is the last of the sixteen pages, and setting it swaps the open page.
        scene.Run("SetGameRules 15");
        Assert.Equal(new[] { 15 }, RulePages());
        Assert.True(Shown(gm.GameRulesListContent.transform.GetChild(15).GetChild(1)));
        scene.Run("PressCloseGameRules");
        Assert.False(gm.ExtraInformationPanel.activeSelf);
    }

    [Theory]
    [InlineData(0, "<color=#ff0002>团队已经在收集木材</color>")]
    [InlineData(1, "<color=#ff0002>El grupo ya está recolectando madera</color>")]
    [InlineData(2, "<color=#ff0002>O grupo já está coletando madeira</color>")]
    public void ConsoleWritesEachMessageOnceInTheGameLanguageAndScrollsToTheLast(int language, string alreadyChopping)
    {
        Start(1, language);
        scene.Run("PressCollectWood");
        scene.Run("OnClick_QuestionPanelYes");
        // A second press while chopping returns exactly one line in the chosen language, so the
        // message is written once.
        Assert.Equal(alreadyChopping + "\n", scene.Run("PressCollectWood"));

        var scroll = gm.ConsoleTextScrollRect.GetComponent<ScrollRect>();
        scene.Run("OnClick_MinimizeConsole");
        Assert.True(!gm.ConsoleWindow.activeSelf && gm.MaximizeConsole.activeSelf);
        // The view is scrolled to the top first, so that maximizing has to move it.
        scroll.verticalNormalizedPosition = 1f;
        scene.Run("OnClick_MaximizeConsole");
        Assert.True(gm.ConsoleWindow.activeSelf && !gm.MaximizeConsole.activeSelf);
        // A normalized position of 0 is the bottom of a ScrollRect, where the newest line is.
        Assert.Equal(0f, scroll.verticalNormalizedPosition);

        // The console keeps its last lines only, and each new one brings the view down to it.
        for (int i = 0; i < 60; i++) { scroll.verticalNormalizedPosition = 1f; scene.Run("type InputCodeField SeeAll"); scene.Run("InputText"); }
        Assert.Equal(0f, scroll.verticalNormalizedPosition);
        var lines = TextOf(gm.ConsoleText.transform).Split('\n');
        // Older lines are dropped, leaving 45 to 50 lines, and the last one is the newest reply.
        Assert.InRange(lines.Length, 45, 50);
        Assert.Equal("Everything is visible", lines.Last());
    }

    [Fact]
    public void QuestionPanelAsksBeforeChoppingWoodAndBeforeWalkingAwayFromIt()
    {
        Start(1, 0);
        player.SetActionPoints(0);
        // With no action points the press only writes a message and opens no question.
        Assert.Equal("<color=#ff0002>行动点不足</color>\n", scene.Run("PressCollectWood"));
        Assert.False(gm.QuestionConfirmationPanel.activeSelf);

        player.SetActionPoints(3);
        scene.Run("PressCollectWood");
        Assert.True(gm.QuestionConfirmationPanel.activeSelf);
        // The question names a cost of 1 action point, which is spent only when the answer is yes.
        Assert.Equal("该行动会消耗1点行动点，确定继续？", TextOf(gm.QuestionConfirmationPanel.transform.GetChild(1)));
        scene.Run("OnClick_QuestionPanelNo");
        Assert.False(gm.QuestionConfirmationPanel.activeSelf || player.isChoppingWood);
        // Answering no leaves the points at 3 and the group idle.
        Assert.Equal(3, player.actionPoints);

        scene.Run("PressCollectWood");
        scene.Run("OnClick_QuestionPanelYes");
        Assert.True(player.isChoppingWood);
        // Yes starts chopping and takes the one point.
        Assert.Equal(2, player.actionPoints);

        // Walking off is asked first; while the question is open the map takes no click.
        string click = FreeCellBeside();
        // The first click only opens the question and sets no path.
        scene.Run(click);
        Assert.Equal("该行动会让小队停止采集木材，确定继续？", TextOf(gm.QuestionConfirmationPanel.transform.GetChild(1)));
        Assert.False(player.HasPointToGo());
        // A second click while the question is open is ignored.
        scene.Run(click);
        Assert.False(player.HasPointToGo());
        // Yes stops the chopping and sets the path the first click asked for.
        scene.Run("OnClick_QuestionPanelYes");
        Assert.False(player.isChoppingWood);
        Assert.True(player.HasPointToGo());
    }

    [Fact]
    public void TutorialStepsBlockMovesUntilTheMapStepsAndTooltipsCloseForGood()
    {
        Start(1, 0);
        // A new game opens on the first tutorial step with the blocker shown.
        Assert.True(gm.Tut1.activeSelf && gm.TutBlock.activeSelf);
        string click = FreeCellBeside();
        // Through step 3, moves stay blocked and a map click sets no path.
        for (int step = 0; step <= 3; step++) scene.Run("PressContinueTutorial " + step);
        Assert.True(gm.BlockingMoveTutsActive());
        scene.Run(click);
        Assert.False(player.HasPointToGo());
        // Steps 4 to 9 lift the move block, so the same click now sets a path.
        for (int step = 4; step <= 9; step++) scene.Run("PressContinueTutorial " + step);
        Assert.False(gm.BlockingMoveTutsActive());
        scene.Run(click);
        Assert.True(player.HasPointToGo());
        scene.Run("PressSkipTutorial");
        Assert.False(gm.AnyTutorialActive());
        // Skipping ends every tutorial step and shows the next-turn button.
        Assert.True(gm.Button_NextTurn.activeSelf);

        // The camp's tooltip shows the first time the manager opens, not after it was closed.
        scene.Run("OnClick_SetEncampment");
        scene.Run("OnClick_QuestionPanelYes");
        scene.Run("OnClick_ManageEncampment");
        Assert.True(gm.TooltipsTutorialEncampment.activeSelf);
        // Closing tooltip 2 hides it for good.
        scene.Run("CloseTutorialTooltips 2");
        Assert.False(gm.TooltipsTutorialEncampment.activeSelf);
        // The first press closes the manager and the second opens it again, now without the
        // tooltip.
        scene.Run("OnClick_ManageEncampment");
        scene.Run("OnClick_ManageEncampment");
        Assert.True(gm.EncampmentManagerPanel.activeSelf);
        Assert.False(gm.TooltipsTutorialEncampment.activeSelf);
    }

    [Fact]
    public void AxeChopsWhileTheGroupCollectsAndTheButtonsFlashUntilSeen()
    {
        Start(1, 0);
        var axe = player.characterWoodAxe;
        // The axe is a child of the group's transform.
        Assert.Same(player.transform, axe.transform.parent);
        // One action point, so choosing to chop spends the last point; the next-turn blink below
        // depends on this.
        player.SetActionPoints(1);
        scene.Run("PressCollectWood");
        scene.Run("OnClick_QuestionPanelYes");
        var chop = axe.GetComponent<AudioSource>();
        int chops = chop.timesPlayed;
        Frames.Run(2.2f); // a swing down and back takes 0.6 s, then a 0.5 s rest
        // Each swing cycle takes 0.6 + 0.5 = 1.1 s, so 2.2 s gives exactly two chop sounds.
        Assert.Equal(chops + 2, chop.timesPlayed);

        // The group has no action points left: next turn blinks until it is pressed.
        var button = gm.Button_NextTurn.GetComponent<Image>();
        Assert.Equal(2, Colours(button));
        scene.Run("MapGenerator.ClickOn_NextTurn");
        // Pressing next turn stops the blink and restores white.
        Assert.Equal(Color.white, button.color);

        // Walking off puts the axe away and stops the chopping.
        scene.Run(FreeCellBeside());
        scene.Run("OnClick_QuestionPanelYes");
        // Walking off hides the axe, and no chop plays in the following three seconds.
        Assert.False(axe.activeSelf);
        chops = chop.timesPlayed;
        Frames.Run(3f);
        Assert.Equal(chops, chop.timesPlayed);

        // A new quest flashes the quests button until the panel is opened.
        var quests = gm.ButtonQuests.transform.GetChild(1).GetComponent<Image>();
        scene.Run("ShowQuestUpdateInformation");
        Assert.Equal(2, Colours(quests));
        scene.Run("PressExtraInfoButton 0");
        Frames.Run(1f);
        // Opening the objectives tab and waiting one second leaves the quests button white.
        Assert.Equal(Color.white, quests.color);

        // A blast tilts the camera one way, then the other, then back.
        gm.PunchCamera();
        // Fifteen frames are stepped, sampling the camera's z angle rounded to one decimal each
        // frame.
        var angles = Enumerable.Range(0, 15).Select(_ => { Frames.Step(); return Math.Round(Camera.main.transform.localEulerAngles.z, 1); }).ToList();
        Assert.Equal(new[] { 4, -4, 0.0 }, new[] { angles.Max(), angles.Min(), angles.Last() });
    }

    [Fact]
    public void ADeathByTheVirusCriesAndFadesTheMusicForTheSadSongAndTheBruteBringsItsOwn()
    {
        Start(3, 0);
        // The first music track is the one playing when the game starts.
        Assert.True(gm.CurrentMusicPlaying() == gm.music1 && gm.music1.isPlaying);
        var victim = player.GetListOfCharacters()[0];
        // An infected arm with four infected turns makes the next turn a death by the virus.
        victim.InfectedInTheLeftArm = true;
        victim.TurnsInfected = 4;
        player.GetListOfCharacters()[1].HungryLevel = 0; // and fed, with autofeed on
        player.GetListOfCharacters()[1].hasAutoFeed = true;
        // Food for the second survivor, whose auto feed eats it in the same turn.
        player.GetItemsInInventory().Add(new Item(6000));

        scene.Generator.ClickOn_NextTurn();
        Frames.Run(2f);
        // The death sound and the eating sound play once each, alongside the sad song.
        Assert.Equal(1, Plays("aleDeath"));
        Assert.Equal(1, Plays("eatSound"));
        Assert.Equal(1, gm.survivorDeadSong.timesPlayed);
        // The music is silenced for the song, not stopped.
        Assert.Equal(0f, gm.music1.volume);
        Assert.True(gm.music1.isPlaying);
        Frames.Run(11f); // the song lasts 12.5 s, then the music comes back over 2 s
        Assert.Equal(0f, gm.music1.volume);
        Frames.RunUntilIdle();
        // Once the fade back finishes, the music is back at volume 1.
        Assert.Equal(1f, gm.music1.volume);

        // The brute's roar, then its own music once it closes on the group.
        scene.Run("SetGameEvent 19 MapGenerator.selectedCharacterGroup 0");
        Assert.Equal(1, Plays("ZombieBruteAppear"));
        scene.Run("OnClick_ChooseCharacterEventAnswer 0");
        // It comes in unseen; here it has come within six cells, clear of the gangs that would hold it up.
        var brute = map.GetListOfCharactersGroup().Select(g => g.GetComponent<CharacterGroup>()).Single(g => g.isCharacterGroupActive && g.typeOfZombieGroupValue == 5);
        // The brute is placed six cells away on a cell zombies can enter, with no group beside it.
        brute.MoveZombieGroup(map.GetGrid().Points.First(p => p.DistanceFrom(player.currentPositionCell) == 6 && map.IsCellAcessibleForZombie(map.GetGrid()[p])
            && !map.GetGrid().GetNeighbors(p).Any(n => map.ReturnCharacterGroupIn(n) != null)));
        // Up to ten turns are allowed for the brute to close in, and the loop stops as soon as its
        // music starts.
        for (int turn = 0; turn < 10 && gm.CurrentMusicPlaying() != gm.musicZombieBruteBoss; turn++) scene.Run("MapGenerator.ClickOn_NextTurn");
        Assert.Same(gm.musicZombieBruteBoss, gm.CurrentMusicPlaying());
        Assert.True(gm.musicZombieBruteBoss.isPlaying);
        // Unlike the fades above, the brute's music stops the first track instead of muting it.
        Assert.False(gm.music1.isPlaying);
    }
}

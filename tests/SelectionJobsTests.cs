/*
 * Drives the scene from seed 1 through command lines passed to Run, which stand for clicks,
 * hovers, typing and button handlers, then checks the fields and UI children those commands
 * changed. Each test loads its own scene through the shared Start, so no state carries over from
 * one test to the next. Panels are read by child index, so these asserts depend on the order of
 * children in each panel as much as on the game logic. The tests cover group selection and
 * portraits, the camp-and-wood sequence that makes a map move ask first, the character card, the
 * card tooltip, dismissing and infecting survivors, and the cheat codes.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Selecting and moving groups, the character card, dismissing and the cheats, from the start.
/// </summary>
public class SelectionJobsTests : SceneTest
{
    [Fact]
    public void SelectingAGroupTurningItsPortraitsAndMovingItByAClickFollowedByTheCamera()
    {
        Start(1);
        var gm = scene.Manager;
        var map = scene.Generator;
        var player = map.selectedCharacterGroup.GetComponent<CharacterGroup>();
        // The innermost image of the corner container's first child chain is the front portrait,
        // so its sprite changes when the front character changes.
        var corner = gm.CharacterUI_ContainerCorner.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<Image>();

        // With seed 1, selecting the next group leaves the same group selected, and the selection
        // panel's seventh child shows 3 of the character limit.
        Run("SelectNextPlayerGroup");
        Assert.Same(player.gameObject, map.selectedCharacterGroup);
        Assert.Equal("3/" + gm.GetCharacterMaxLimit(), gm.CharacterSelectionUI.transform.GetChild(6).GetComponent<Text>().text);
        var firstPortrait = corner.sprite;
        // Stepping back from index 0 wraps to the last of the three characters: 0 - 1 gives 2.
        Run("PressPreviousPortrait");
        Assert.Equal(2, player.currentIndexOfFrontCharacter);
        Assert.NotSame(firstPortrait, corner.sprite);
        // Stepping forward from 2 wraps back to 0, so the first sprite returns as the very same
        // object.
        Run("PressNextPortrait");
        Assert.Equal(0, player.currentIndexOfFrontCharacter);
        Assert.Same(firstPortrait, corner.sprite);

        // Both outputs are joined, so the ON state may come from either command; the show command
        // prints the button's state.
        Assert.Contains("ButtonFollowGroupCamear/2: ON", Run("CameraFollowsGroup") + Run("show ButtonFollowGroupCamear"));
        var home = player.currentPositionCell;
        // Each of these actions is confirmed through the question panel, and each uses one of the
        // group's two action points.
        Run("OnClick_SetEncampment");
        Run("OnClick_QuestionPanelYes");
        Run("PressCollectWood");
        Run("OnClick_QuestionPanelYes");
        Assert.True(player.isChoppingWood);

        // A click on the map while the inventory is open does nothing.
        var grid = map.GetGrid();
        // The destination is the first unoccupied neighbour of the start cell, which is one step
        // away.
        var to = grid.GetNeighbors(player.currentPositionCell).First(p => !grid[p].IsOcupied);
        Run("OnClick_OpenInventory true");
        Run("click mapGenerator/" + grid[to].numberInGrid);
        Assert.False(gm.QuestionConfirmationPanel.activeSelf);
        Run("OnClick_CloseInventory");

        // The move would stop the wood collecting, so it is asked first; the yes sets it.
        Run("click mapGenerator/" + grid[to].numberInGrid);
        Assert.True(gm.QuestionConfirmationPanel.activeSelf);
        Assert.Equal(4, gm.questionType);
        Run("OnClick_QuestionPanelYes");
        Assert.False(player.isChoppingWood);
        // The yes puts the destination marker on the target cell; the group has not moved yet.
        Assert.True(grid[to].TargetHexPosition.activeSelf);

        // Both action points went on the camp and the wood, so the group sets off next turn.
        Run("MapGenerator.ClickOn_NextTurn");
        Assert.Equal(home, player.currentPositionCell);
        Run("MapGenerator.ClickOn_NextTurn");
        // On the second turn the group reaches the neighbour and holds its cell.
        Assert.Equal(to, player.currentPositionCell);
        Assert.True(grid[to].IsOcupied);
        var camera = Camera.main.GetComponent<CameraRTS>().target.transform;
        // Following is on, so the camera target sits 60 units above the group's position.
        Assert.Equal(player.transform.position + new Vector3(0f, 60f, 0f), camera.position);
        // Home is the camp's cell, and the camera target jumps above it with the same 60-unit
        // offset.
        Run("SelectHomePoint");
        Assert.Equal(grid[home].transform.position + new Vector3(0f, 60f, 0f), camera.position);
    }

    [Fact]
    public void TheCharacterCardSpendsLevelPointsOnAStatAndAPerkAndRenamesTheCharacter()
    {
        Start(1);
        var gm = scene.Manager;
        var panel = gm.characterStatsPanel.transform;
        // The second character of the group; 130 XP takes it to level 3 with 2 unspent points, as
        // the panel shows below.
        var c = scene.Generator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[1];
        c.IncreaseXP(130);

        // Opening card 1 also turns on a marker (the seventh child) on that character's listing
        // entry.
        Run("OnClick_CharacterCard 1");
        Assert.True(gm.characterStatsPanel.activeSelf);
        Assert.True(gm.characterGroupListingList[1].transform.GetChild(6).gameObject.activeSelf);
        Assert.Equal(c.CharacterName, panel.GetChild(3).GetComponent<InputField>().text);
        Assert.Equal("Level 3", panel.GetChild(42).GetChild(1).GetComponent<Text>().text);
        Assert.Equal("2", panel.GetChild(43).GetChild(0).GetChild(0).GetComponent<Text>().text);

        int strength = c.GetStrengh();
        // Stat 0 is the one shown in child 8; one point raises it by one and leaves 1 of the 2
        // points.
        Run("IncreaseStatButton 0");
        Assert.Equal("" + (strength + 1), panel.GetChild(8).GetComponent<Text>().text);
        Assert.Equal(1, c.unspendedLevelPoint);

        // Perk 1 needs perk 0 first: picking it offers nothing to accept.
        Run("SelectPerk 1");
        Assert.False(panel.GetChild(49).GetChild(3).gameObject.activeSelf);
        // Perk 3 has no prerequisite, so selecting it shows its accept option.
        Run("SelectPerk 3");
        Assert.True(panel.GetChild(49).GetChild(2).GetChild(3).GetChild(1).gameObject.activeSelf);
        // Accepting spends the last point, so the unspent-points badge in child 43 hides.
        Run("PressAcceptPerk");
        Assert.Contains(3, c.GetPerkList());
        Assert.False(panel.GetChild(43).gameObject.activeSelf);

        // The new perk's icon tells what it is.
        Run("PerkScript.OnMouseEnter_Button ContentPerks/" + c.GetPerkList().IndexOf(3));
        Assert.True(gm.TooltipPerk.activeSelf);
        // The tooltip's second child shows the perk's name in the loaded language.
        Assert.Equal("目光如炬", gm.TooltipPerk.transform.GetChild(1).GetComponent<Text>().text);

        // The extra stats panel toggles, so the assert compares with whatever state it had before.
        bool moreStats = panel.GetChild(58).gameObject.activeSelf;
        Run("ShowMoreStatsOfCharacter");
        Assert.Equal(!moreStats, panel.GetChild(58).gameObject.activeSelf);
        Run("ShowStatsOnPress characterStatsPanel/8");
        // Pressing on a stat enlarges its label to 1.04 of its size.
        Assert.Equal(1.04f, panel.GetChild(8).GetComponent<RectTransform>().localScale.x);

        // Typing only fills the name field; RenameCharacter copies it to the character.
        Run("type characterStatsPanel/3 Zed");
        Run("RenameCharacter");
        Assert.Equal("Zed", c.CharacterName);

        // Closing the card also hides the perk tooltip and the listing marker turned on when it
        // opened.
        Run("OnClick_CloseCharacterCard");
        Assert.False(gm.characterStatsPanel.activeSelf);
        Assert.False(gm.TooltipPerk.activeSelf);
        Assert.False(gm.characterGroupListingList[1].transform.GetChild(6).gameObject.activeSelf);

        // The body condition shows on the panel's figure: an infected head in red.
        c.InfectedInTheHead = true;
        Run("ShowBodyConditionOfCharacter");
        Assert.True(gm.characterStatsPanel.activeSelf);
        Assert.Equal(new Color(1f, 0f, 0f), panel.GetChild(27).GetComponent<Image>().color);
    }

    [Fact]
    public void AHoverOnACharacterCardThatLastsShowsItsTooltip_AndLeavingHidesIt()
    {
        // The tooltip is already showing right after the enter command returns.
        Start(1);
        Run("enter characterGroupListingList/0");
        Assert.True(manager.TooltipCharCards.activeSelf);
        Run("exit characterGroupListingList/0");
        Assert.False(manager.TooltipCharCards.activeSelf);
        // Leaving also sets the hover timer back to zero.
        Assert.Equal(0, manager.timerMouseOnCards);
    }

    [Fact]
    public void ADismissedSurvivorLeavesTheGroupAndAnInfectedOneTakesAction()
    {
        Start(1);
        var gm = scene.Manager;
        var player = scene.Generator.selectedCharacterGroup.GetComponent<CharacterGroup>();
        // Index 2 is dismissed while index 0 gets infected, so both changes land in the same turn.
        var leaving = player.GetListOfCharacters()[2];
        var bitten = player.GetListOfCharacters()[0];

        Run("OnClick_CharacterCard 2");
        Run("OnClick_DismissSurvivor");
        Assert.True(gm.QuestionConfirmationPanel.activeSelf);
        Run("OnClick_QuestionPanelYes");
        Assert.True(leaving.isCharacterLeaving);
        // Until the turn ends, the leaving character stays in the group and its card reads
        // Leaving.
        Assert.Equal("Leaving", gm.characterGroupListingList[2].transform.GetChild(3).GetChild(1).GetComponent<Text>().text);

        Run("OnClick_CharacterCard 0");
        Run("OpenInjectZVirusPanel");
        Run("PressInfectBodyPart 2");
        // The turn removes the leaving character and counts the first turn of the infection.
        Run("MapGenerator.ClickOn_NextTurn");
        Assert.DoesNotContain(leaving, player.GetListOfCharacters());
        Assert.Equal(1, bitten.TurnsInfected);

        // Taking action on the infected character opens event 1 for the player's group.
        Run("OnClick_TakeActionCharacter");
        Assert.True(gm.EventPanel.activeSelf);
        Assert.Equal(1, gm.currentEventNumber);
        Assert.Same(player.gameObject, gm.characterGroupInEvent);

        // No dismissing while the event is open.
        Assert.Contains("行动暂不可用。", Run("OnClick_DismissSurvivor"));
        Assert.False(gm.QuestionConfirmationPanel.activeSelf);
    }

    [Fact]
    public void TheZVirusAndCheatsPanelsAndTheConsoleCodes()
    {
        Start(1);
        var gm = scene.Manager;
        var map = scene.Generator;
        // Child 52 of the character panel is the injection panel, and its child 2 is the head
        // option.
        var infect = gm.characterStatsPanel.transform.GetChild(52);
        var c = map.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[1];

        Run("PressCheats");
        Assert.True(gm.CheatsPanel.activeSelf);
        Run("CloseCheatsPanel");
        Assert.False(gm.CheatsPanel.activeSelf);

        Run("OnClick_CharacterCard 1");
        Run("OpenInjectZVirusPanel");
        Assert.True(infect.gameObject.activeSelf);
        Assert.True(infect.GetChild(2).gameObject.activeSelf);
        // Infecting part 0, the head, prints a message and closes the panel.
        Assert.NotEqual("", Run("PressInfectBodyPart 0"));
        Assert.True(c.InfectedInTheHead);
        Assert.False(infect.gameObject.activeSelf);
        // The figure's head (child 27) turns red and the character's card shows its warning sign.
        Assert.Equal(new Color(1f, 0f, 0f), gm.characterStatsPanel.transform.GetChild(27).GetComponent<Image>().color);
        Assert.True(gm.characterGroupListingList[1].GetComponent<CardListing>().warningSign.activeSelf);
        // The infected head can't be picked again.
        Run("OpenInjectZVirusPanel");
        // The head option hides and child 3 shows in its place.
        Assert.False(infect.GetChild(2).gameObject.activeSelf);
        Assert.True(infect.GetChild(3).gameObject.activeSelf);
        Run("CloseInjectZVirusPanel");
        Assert.False(infect.gameObject.activeSelf);

        // A code is typed into the field, then InputText checks it.
        Run("type InputCodeField SetCheatsOn");
        Run("InputText");
        Assert.True(gm.ButtonCheats.activeSelf);
        // Codes are case-sensitive: a wrong one does nothing.
        Run("type InputCodeField seeall");
        // The lowercase code prints nothing, and fog still covers at least one cell.
        Assert.Equal("", Run("InputText"));
        Assert.Contains(map.GetGrid().Points, p => map.GetGrid()[p].fogHex.activeSelf);
        Run("type InputCodeField SeeAll");
        // The code with correct case reports success and clears the fog from every cell.
        Assert.Contains("Everything is visible", Run("InputText"));
        Assert.DoesNotContain(map.GetGrid().Points, p => map.GetGrid()[p].fogHex.activeSelf);
        Run("type InputCodeField SetCheatsOff");
        Run("InputText");
        // Turning cheats off hides both the cheat button and the code field.
        Assert.False(gm.ButtonCheats.activeSelf);
        Assert.False(gm.InputCodeField.activeSelf);
    }
}

using System.Linq;
using Gamelogic.Grids;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Gangs, events and endings, from the start: diplomacy, trade, events and endings.
/// </summary>
public class PeopleJobsTests : SceneTest
{
    CharacterGroup player, gang;
    Transform Chat(int i) => manager.DiplomaticChatPanel.transform.GetChild(i);
    Transform Event(int i) => manager.EventPanel.transform.GetChild(i);

    void Start()
    {
        Start(3);
        player = map.selectedCharacterGroup.GetComponent<CharacterGroup>();
        player.ClearInventory(); // the jobs here start from an empty inventory, not the start's tent
        gang = map.GetListOfCharactersGroup().Select(g => g.GetComponent<CharacterGroup>()).First(g => g.SupportFaction == CharacterGroup.Faction.npcSurvivor);
    }

    static void Ok(string output) => Assert.False(output.Contains("exception"), output);

    void MoveGangNextToPlayer() => gang.MoveNPCGroupTo(map.GetGrid().GetNeighbors(player.currentPositionCell)
        .First(p => !map.GetGrid()[p].IsOcupied && !map.GetGrid()[p].IsLocation));

    void MovePlayerTo(PointyHexPoint point)
    {
        map.GetGrid()[player.currentPositionCell].IsOcupied = false;
        player.currentPositionCell = point;
        player.currentPositionToGo = point;
        map.GetGrid()[point].IsOcupied = true;
    }

    /// <summary>
    /// The player's yes to acting on the gang beside the group, then "talk" on the attack or
    /// dialogue choice that a gang not hostile gives.
    /// </summary>
    string TalkToTheGang()
    {
        string output = AnswerYesToActOn(player, gang);
        Assert.True(manager.AttackDialogPanelChoice.activeSelf);
        return output + scene.Run("PressDialogueFromChoice");
    }

    [Fact]
    public void TheGroupTalksToAGangDemandsOffersAndIsRaided()
    {
        Start();
        MoveGangNextToPlayer();
        int reputation = gang.currentReputation;
        Assert.True(reputation < 40);

        // A hostile chat: the gang's name and stance, and only the hostile options.
        Ok(TalkToTheGang());
        Assert.True(manager.DiplomaticChatPanel.activeSelf);
        Assert.Equal(1, player.actionPoints);
        Assert.Equal("Hostile", Chat(8).GetChild(6).GetComponent<Text>().text);
        Assert.NotEqual("", Chat(8).GetChild(1).GetComponent<Text>().text);
        Assert.False(Chat(9).GetComponent<Text>().raycastTarget);
        Assert.True(Chat(11).GetComponent<Text>().raycastTarget);

        // Three can't rob a gang as big: the demand is refused and the options close.
        scene.Run("ChooseDiplomacyOption 2");
        Assert.Equal(1, gang.currentBehaviourNPC);
        Assert.Equal(5, gang.GetCounterUntilCanTalkAgain());
        Assert.False(Chat(11).GetComponent<Text>().raycastTarget);
        scene.Run("PressContinueDiplomaticChat");
        Assert.False(manager.DiplomaticChatPanel.activeSelf);

        // An offer of food raises the reputation by the items given, and takes them.
        player.ResetActionPoints();
        player.GiveItemToGroupAccordingToID(6000);
        gang.currentBehaviourNPC = 0; // its talk counter ran out
        TalkToTheGang();
        scene.Run("ChooseDiplomacyOption 1");
        Assert.True(manager.InventoryUI.activeSelf);
        scene.Run("click InventoryContent/0");
        Assert.True(manager.InventoryUI.transform.GetChild(18).gameObject.activeSelf);
        Ok(scene.Run("PressOfferSelectedItems"));
        Assert.Equal(reputation + 1, gang.currentReputation);
        Assert.Empty(player.GetItemsInInventory());
        Assert.Equal("++", manager.DiplomaticReputationAnimation.GetComponent<Text>().text);
        Assert.Equal(new Color(0.5f, 0, 0), gang.characterNpcSurvivorUI.transform.GetChild(8).GetComponent<SpriteRenderer>().color);
        scene.Run("PressContinueDiplomaticChat");

        // With no action point left the group can't talk.
        player.actionPoints = 0;
        Assert.Contains("行动点", scene.Run("PressDialogueFromChoice"));
        Assert.False(manager.DiplomaticChatPanel.activeSelf);

        // A wandering raider, not hostile by its behaviour, is talked to: it demands everything the
        // group carries, or one of its survivors; yes gives it.
        player.ResetActionPoints();
        player.GiveItemToGroupAccordingToID(1001);
        gang.CharacterGroupBehavior = CharacterGroup.GroupBehavior.raider;
        gang.currentBehaviourNPC = (int)CharacterGroup.NPCSurvivorCurrentBehaviour.W_WANDER;
        Ok(TalkToTheGang());
        Assert.True(Chat(19).gameObject.activeSelf);
        bool wantsItems = Chat(16).GetComponent<Text>().raycastTarget;
        Assert.NotEqual(wantsItems, Chat(18).GetComponent<Text>().raycastTarget);
        Ok(scene.Run("PressAcceptDiplomaticChat"));
        Assert.Equal(wantsItems ? 0 : 1, player.GetItemsInInventory().Count);
        Assert.Equal(wantsItems ? 3 : 2, player.GetListOfCharacters().Count);
        Assert.Equal(2, gang.currentBehaviourNPC);
        Assert.False(manager.DiplomaticChatPanel.activeSelf);
    }

    [Fact]
    public void AFriendlyGangTradesTheDealsItDrewForTheResourcesTheyCost()
    {
        Start();
        gang.SetReputation(85 - gang.currentReputation);
        scene.Run("MapGenerator.ClickOn_NextTurn");
        var deals = gang.GetCurrentTradeDeals();
        Assert.Equal(4, deals.Distinct().Count());
        Assert.Equal(20, gang.GetTurnUntilNewDeal());
        Assert.Equal(new Color(0, 0.75f, 0.75f), gang.characterNpcSurvivorUI.transform.GetChild(8).GetComponent<SpriteRenderer>().color);

        // Enough of every resource but advanced tools.
        foreach (int id in new[] { 1001, 1002, 1005, 1004, 1003 })
            for (int n = 0; n < 5; n++)
                player.GiveItemToGroupAccordingToID(id);
        player.ResetActionPoints();
        MoveGangNextToPlayer();
        TalkToTheGang();
        Assert.Equal("Friendly", Chat(8).GetChild(6).GetComponent<Text>().text);
        Assert.True(Chat(9).GetComponent<Text>().raycastTarget);

        Ok(scene.Run("ChooseDiplomacyOption 0"));
        var panel = manager.DiplomaticTradePanel.transform;
        Assert.True(panel.gameObject.activeSelf);
        Assert.Contains("20", panel.GetChild(1).GetComponent<Text>().text);
        for (int i = 0; i < 4; i++)
        {
            Assert.Equal(manager.tradeCosts[deals[i], 5] == 0, panel.GetChild(3 + i).GetChild(0).GetComponent<Image>().raycastTarget);
            Assert.Equal(manager.tradeCosts[deals[i], 1] > 0, panel.GetChild(3 + i).GetChild(1).GetChild(3).gameObject.activeSelf);
        }

        int row = Enumerable.Range(0, 4).First(i => manager.tradeCosts[deals[i], 5] == 0);
        int deal = deals[row];
        int wood = player.GetWoodInNumber(), materials = player.GetConstructionMaterialsNumber();
        scene.Run("PressAcceptDeal " + row);
        Assert.Equal(manager.tradeItemID[deal], player.GetItemsInInventory().Last().GetItemID());
        Assert.Equal(wood - manager.tradeCosts[deal, 0], player.GetWoodInNumber());
        Assert.Equal(materials - manager.tradeCosts[deal, 1], player.GetConstructionMaterialsNumber());
        Assert.Equal(86, gang.currentReputation);
        Assert.False(panel.gameObject.activeSelf);
    }

    [Fact]
    public void EventsOpenWithTheirChoicesAndTheAnswersActOnTheGroup()
    {
        Start();
        var characters = player.GetListOfCharacters();

        // A survivor bitten in the arm this turn: the card's action opens the bite window. (The
        // card shows the perks with the stand-in's 64 perk sprites, so one below 64.)
        int bitten = 1;
        characters[bitten].GetPerkList()[0] = 55;
        characters[bitten].InfectedInTheLeftArm = true;
        characters[bitten].TurnsInfected = 1;
        Ok(scene.Run("OnClick_CharacterCard " + bitten));
        scene.Run("OnClick_TakeActionCharacter");
        Assert.True(manager.EventPanel.activeSelf);
        Assert.Equal("我被咬了！靠！", Event(2).GetComponent<Text>().text);
        Assert.Equal("3. 立马杀了！", Event(6).GetChild(2).GetComponent<Text>().text);
        Ok(scene.Run("OnClick_ChooseCharacterEventAnswer 2"));
        Assert.True(characters[bitten].currentHealth <= 0);
        Assert.False(manager.EventPanel.activeSelf);

        // A lone survivor asks to join; yes adds one, and the game is saved.
        scene.Run("SetGameEvent 4 MapGenerator.selectedCharacterGroup 0");
        Assert.Equal("你找到了一名幸存者", Event(1).GetComponent<Text>().text);
        Ok(scene.Run("OnClick_ChooseCharacterEventAnswer 0"));
        Assert.Equal(4, characters.Count);
        Assert.Equal(manager.survivorID_Found, characters[3].characterID);
        Assert.True(ES2.Exists("savegame.txt"));

        // Every event draws a stranger's ID for its portrait; more events than IDs still open.
        for (int i = 0; i < 40; i++)
        {
            Ok(scene.Run("SetGameEvent 4 MapGenerator.selectedCharacterGroup 0"));
            scene.Run("OnClick_ChooseCharacterEventAnswer 1");
        }
        Assert.Equal(4, characters.Count);

        // A quest's pending event at the city: its button raises it.
        MovePlayerTo(map.GetCityPoint());
        manager.GetQuests()[6] = 1;
        Ok(scene.Run("OnClick_EnterLocation"));
        Assert.True(manager.LocationPendingEventsPanel.activeSelf);
        Ok(scene.Run("SetEventByQuestLocation LocationButtonEvent"));
        Assert.Equal(241, manager.currentEventNumber);
        foreach (int id in new[] { 1002, 1002, 1002, 1002, 1002, 1003, 1003, 1003, 1003, 1003 })
            player.GiveItemToGroupAccordingToID(id);
        Ok(scene.Run("OnClick_ChooseCharacterEventAnswer 0"));
        Assert.Equal(2, manager.GetQuests()[6]);
        Assert.Equal(0, player.GetCircuitsNumber());

        // The military's call: an answer sets the quest and the next event follows by itself.
        scene.Run("SetGameEvent 220 MapGenerator.selectedCharacterGroup 0");
        scene.Run("OnClick_ChooseCharacterEventAnswer 0");
        Assert.Equal(1, manager.GetQuests()[1]);
        Assert.True(manager.EventPanel.activeSelf);
        Assert.Equal(221, manager.currentEventNumber);
    }

    [Fact]
    public void TheRunwayClearedAtTheAirportCallsTheMilitaryChopper_AndItsSecondCallStartsTheMilitaryEnding()
    {
        Start();
        manager.GetQuests()[2] = 100; // the father's quest is done
        MovePlayerTo(map.GetAirportPoint());
        Ok(scene.Run("OnClick_EnterLocation"));
        Assert.True(manager.LocationAreaAction.activeSelf);
        Ok(scene.Run("SelectLocationDropZone 4"));
        Ok(scene.Run("OnClick_CharacterCard 0"));

        // One cleaner's turn short of a full bar: no call; the turn that fills it calls.
        Location airport = map.GetLocationWithThePoint(map.GetAirportPoint()).GetComponent<Location>();
        for (int i = 0; i < 98; i++) airport.IncreaseExploredAreas((int)LocationActionZones.LocationActionZones.cleaning);
        Ok(scene.Run("MapGenerator.ClickOn_NextTurn"));
        Assert.False(manager.EventPanel.activeSelf);
        Ok(scene.Run("MapGenerator.ClickOn_NextTurn"));
        Assert.Equal(230, manager.currentEventNumber);
        Assert.True(manager.EventPanel.activeSelf);

        // Waiting to prepare first leaves the second call pending at the airport; its yes starts the refuelling.
        Ok(scene.Run("OnClick_ChooseCharacterEventAnswer 1"));
        Assert.Equal(2, manager.GetQuests()[3]);
        Ok(scene.Run("OnClick_EnterLocation"));
        Ok(scene.Run("SetEventByQuestLocation LocationButtonEvent"));
        Assert.Equal(231, manager.currentEventNumber);
        Ok(scene.Run("OnClick_ChooseCharacterEventAnswer 0"));
        Assert.Equal((3, 1), (manager.GetQuests()[3], manager.GetQuests()[4]));
        Assert.True(manager.RefuelPanel.activeSelf);

        // The group leaves the runway (its cleaners stop) and is back as the refuelling ends: the
        // plane's call, event 232, whose yes is the military ending.
        PointyHexPoint beside = map.GetGrid().GetNeighbors(airport.myPointyHexPoint).First(p => !map.GetGrid()[p].IsOcupied && !map.GetGrid()[p].IsLocation);
        Ok(scene.Run("OnClick_CloseEnterLocation"));
        Ok(scene.Run("click MapGenerator/" + map.GetGrid()[beside].numberInGrid));
        Ok(scene.Run("OnClick_QuestionPanelYes"));
        Ok(scene.Run("MapGenerator.ClickOn_NextTurn"));
        Ok(scene.Run("click MapGenerator/" + map.GetGrid()[airport.myPointyHexPoint].numberInGrid));
        manager.GetQuests()[4] = map.maxturnsEvacuationFinal1 - 1; // the refuelling's last turn
        Ok(scene.Run("MapGenerator.ClickOn_NextTurn"));
        Assert.Equal(232, manager.currentEventNumber);
        Ok(scene.Run("OnClick_ChooseCharacterEventAnswer 0"));
        Assert.Same(manager.endingImageSprites[0], manager.BlackFader.transform.GetChild(5).GetComponent<Image>().sprite);
    }

    [Fact]
    public void TheChopperEndsTheGameThenPlayGoesOnUntilEverySurvivorIsDead()
    {
        Start();
        MovePlayerTo(map.GetCityPoint());
        player.GiveItemToGroupAccordingToID(1010);
        manager.GetQuests()[6] = 4;
        manager.GetQuests()[7] = map.maxturnsEvacuationFinal2;

        // The chopper lands at the city with the countdown done, and the group boards it.
        Ok(scene.Run("MapGenerator.ClickOn_NextTurn"));
        Assert.Equal(246, manager.currentEventNumber);
        Assert.True(Event(4).GetComponent<Image>().raycastTarget);
        scene.Run("OnClick_ChooseCharacterEventAnswer 0");
        Assert.Equal(6, manager.GetQuests()[6]);
        Assert.DoesNotContain(player.GetItemsInInventory(), i => i.GetItemID() == 1010);
        Assert.True(manager.BlackFader.activeSelf);
        Assert.Same(manager.endingImageSprites[1], manager.BlackFader.transform.GetChild(5).GetComponent<Image>().sprite);
        Assert.True(manager.BlackFader.transform.GetChild(8).gameObject.activeSelf);
        Assert.False(manager.BlackFader.transform.GetChild(3).gameObject.activeSelf); // the lost game's label
        Steamworks.SteamUserStats.GetAchievement("ending2", out bool unlocked);
        Assert.True(unlocked);

        // Playing on: the chopper crashes, and its survivors' site is on the map.
        int temps = map.listOfTempLocations.Count;
        scene.Run("PressContinuePlayingAfterEnding");
        Assert.False(manager.BlackFader.activeSelf);
        Assert.Equal(107, manager.currentEventNumber);
        scene.Run("OnClick_ChooseCharacterEventAnswer 0");
        Assert.Equal(108, manager.currentEventNumber);
        Assert.Equal(temps + 1, map.listOfTempLocations.Count);
        scene.Run("OnClick_ChooseCharacterEventAnswer 0");

        // Every survivor dead: the game is lost, its save wiped, and the menu is next.
        foreach (var c in player.GetListOfCharacters())
            c.GetHit(1000);
        player.UpdateCharacterGroup(0);
        scene.Run("show ConsoleText");
        Assert.True(map.HasLose());
        Assert.True(manager.BlackFader.transform.GetChild(4).gameObject.activeSelf);
        Assert.False(ES2.Load<bool>("settings.txt?tag=hasSavedGame"));
        scene.Run("PressBackToMenuFromEnding");
        Assert.Equal("menu", UnityEngine.SceneManagement.SceneManager.requestedScene);
    }
}

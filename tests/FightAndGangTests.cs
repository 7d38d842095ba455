/*
 * Plays fights and gang encounters in the SceneTest scene by sending clicks, hovers and button
 * methods and reading back panels, sounds, effects and group state. StartWithHostileGang and
 * CampLeftAlone set a scene up; Attack, Cell, First and NextTurns are the steps tests repeat, and
 * player, horde and gang hold the groups each test acts on. Most tests start with the base's
 * StartWithHordeNextToPlayer or with Start(3).
 */
using System.Linq;
using Gamelogic.Grids;
using UnityEngine;
using Xunit;

/// <summary>
/// Fights and gangs from the start: action points, what an attack shows, the brute's call, camps
/// under attack, talks, encounters and raids, and a group dying while exploring.
/// </summary>
public class FightAndGangTests : SceneTest
{
    /// <summary>
    /// Left null unless StartWithHostileGang sets it.
    /// </summary>
    CharacterGroup gang;

    /// <summary>
    /// The command target for the cell a group stands on, by its number in the grid.
    /// </summary>
    string Cell(CharacterGroup g) => "MapGenerator/" + map.GetGrid()[g.currentPositionCell].numberInGrid;

    /// <summary>
    /// Only active groups are searched; LINQ's First throws when none matches.
    /// </summary>
    CharacterGroup First(System.Func<CharacterGroup, bool> predicate) =>
        map.GetListOfCharactersGroup().Select(g => g.GetComponent<CharacterGroup>()).First(g => g.isCharacterGroupActive && predicate(g));

    void StartWithHostileGang()
    {
        Start(3);
        player = group;
        // player is pointed at the base's group, then gang is the first active npc-survivor group
        // with reputation below 40.
        gang = First(g => g.SupportFaction == CharacterGroup.Faction.npcSurvivor && g.currentReputation < 40);
    }

    // The group's camp, with a free cell beside it, and the group gone far from it.
    Location CampLeftAlone()
    {
        // Needs at least two free cells beside the camp; the group then moves to a free cell more
        // than 4 cells away, so the camp stands alone.
        PointyHexPoint point = map.GetGrid().Points.First(p => IsFree(p) && map.GetGrid().GetNeighbors(p).Count(IsFree) >= 2);
        Location camp = BuildCampAt(point);
        MoveGroupTo(map.GetGrid().Points.First(p => IsFree(p) && p.DistanceFrom(point) > 4));
        return camp;
    }

    void Attack()
    {
        // Spends an action point per call and restores none; tests that attack again call
        // ResetActionPoints first.
        Run("click " + Cell(horde));
        Run("OnClick_QuestionPanelYes");
    }

    void NextTurns(int turns, System.Func<bool> until)
    {
        // until is checked before every turn, so nothing runs if it already holds; NextTurns(5, ()
        // => false) runs exactly five turns.
        for (int turn = 0; turn < turns && !until(); turn++) Run("MapGenerator.ClickOn_NextTurn");
    }

    [Fact]
    public void TheAttackQuestionPreviewsTheFight_AndAnAttackNeedsAnActionPoint()
    {
        StartWithHordeNextToPlayer();
        // Child 18 of the first card is the marker shown only while an attack is being asked.
        GameObject marker = manager.characterGroupListingList[0].transform.GetChild(18).gameObject;
        string click = "click " + Cell(horde);

        Run(click);
        Assert.True(manager.QuestionConfirmationPanel.activeSelf);
        Assert.True(manager.BattleResume.activeSelf);
        Run("OnClick_QuestionPanelNo");
        Assert.False(manager.BattleResume.activeSelf);
        Assert.False(marker.activeSelf);

        // Two attacks spend the two points, each previewed while asked; a third is refused.
        for (int i = 0; i < 2; i++)
        {
            Run(click);
            Assert.True(marker.activeSelf);
            Run("OnClick_QuestionPanelYes");
            Assert.False(marker.activeSelf);
        }
        Assert.Equal(0, player.actionPoints);
        // With no point left the click returns the not-enough-points text and opens no question.
        Assert.Contains("行动点不足", Run(click));
        Assert.False(manager.QuestionConfirmationPanel.activeSelf);
        Assert.Equal(0, player.actionPoints);
    }

    [Fact]
    public void TheAttackSwingsTheFrontWeapon_FiresAFirearmWithItsHit_OrStrikesBareHanded()
    {
        StartWithHordeNextToPlayer();
        CharacterStats front = player.GetListOfCharacters()[player.currentIndexOfFrontCharacter];
        GameObject weapon = player.characterWeapon;
        // Item 2005 plays a katana sound once, hides the weapon sprite afterwards and leaves the
        // group able to act.
        front.EquipmentWeaponItem = new Item(2005);
        Attack();
        Assert.Contains(player.sounds_katana, s => s.timesPlayed == 1);
        Assert.False(weapon.GetComponent<SpriteRenderer>().enabled);
        Assert.True(player.canAction);

        // A pistol with no round in the group: its owner strikes bare-handed, a fist that grows.
        front.EquipmentWeaponItem = new Item(3000);
        player.ResetActionPoints();
        Attack();
        Assert.Equal(1, player.sound_melee.timesPlayed);
        // The bare-handed strike leaves the weapon object scaled to 1.35; firing later returns it
        // to one.
        Assert.Equal(new Vector3(1.35f, 1.35f, 1), weapon.transform.localScale);

        // With rounds it fires, and the hit shows on the horde.
        player.GiveItemToGroupAccordingToID(100);
        player.ResetActionPoints();
        Assert.False(horde.firearmHitEffectSingle.activeSelf);
        Attack();
        Assert.Equal(1, player.sounds_firearms[0].timesPlayed);
        Assert.True(horde.firearmHitEffectSingle.activeSelf);
        Assert.Equal(Vector3.one, weapon.transform.localScale);
    }

    [Fact]
    public void ThrowModeIsCancelled_AndAHordePointedAtShowsItsInformation()
    {
        StartWithHordeNextToPlayer();
        player.GetItemsInInventory().Add(new Item(101));
        Run("right OnClick_ThrowableItem");
        // A right click only selects throwable 1 without entering throw mode; the left click then
        // marks the horde's cell, and cancelling clears both.
        Assert.Equal(1, manager.currentThrowableSelected);
        Assert.False(manager.isThrowableItem);
        Run("right OnClick_ThrowableItem");
        Run("OnClick_ThrowableItem");
        Assert.True(map.GetGrid()[horde.currentPositionCell].possibleActionHex.activeSelf);
        Run("CancelThrowGrenade");
        Assert.False(manager.isThrowableItem);
        Assert.False(map.GetGrid()[horde.currentPositionCell].possibleActionHex.activeSelf);
        Assert.False(manager.ButtonThrowAThrowable.transform.GetChild(6).gameObject.activeSelf);

        Run("enter " + Cell(horde));
        // Hovering the horde's cell shows its name in place of the cards; leaving shows the cards
        // again.
        Assert.Equal("尸群", TextOf(manager.CharacterUI_Name.transform));
        Assert.False(manager.CharacterUI_ContainerCharacterCards.activeSelf);
        Run("exit " + Cell(horde));
        Assert.True(manager.CharacterUI_ContainerCharacterCards.activeSelf);
    }

    [Fact]
    public void TheBruteBesideAGroupCallsAHordeOnIt()
    {
        Start(3);
        player = group;
        // Groups active before the spawn, so the horde the brute calls can be told apart as new.
        var before = map.GetListOfCharactersGroup().Where(g => g.GetComponent<CharacterGroup>().isCharacterGroupActive).ToList();
        map.SpawnZombieBossBrute(player.currentPositionCell);
        CharacterGroup brute = First(g => g.typeOfZombieGroupValue == 5);
        brute.MoveZombieGroup(FreeNeighbourOf(player.currentPositionCell));
        Assert.False(brute.zombieCallerEffect.activeSelf);
        // Both sides are healed between the turns, so the fight lasts until the brute calls.
        NextTurns(30, () =>
        {
            player.GetListOfCharacters().ForEach(c => c.currentHealth = c.GetMaxHealth());
            brute.GetListOfCharacters()[0].currentHealth = 200;
            return brute.zombieCallerEffect.activeSelf;
        });
        Assert.True(brute.zombieCallerEffect.activeSelf);
        // The called horde is a new type-3 group of 8 zombies heading for the player's cell.
        CharacterGroup called = First(g => !before.Contains(g.gameObject) && g.typeOfZombieGroupValue == 3 && g.currentPositionToGo.Equals(player.currentPositionCell));
        Assert.Equal(8, called.numberOfZombies);

        // A pistol shot from two cells that kills the brute counts only the health it had left.
        brute.MoveZombieGroup(map.GetGrid().Points.First(p => p.DistanceFrom(player.currentPositionCell) == 2 && !map.GetGrid()[p].IsOcupied && !map.GetGrid()[p].IsLocation));
        player.GetListOfCharacters().ForEach(c => c.EquipmentWeaponItem = new Item(3000));
        player.GiveItemToGroupAccordingToID(100);
        player.ResetActionPoints();
        brute.GetListOfCharacters()[0].currentHealth = 5;
        // Damage to the brute so far; the shot must add exactly the 5 health the brute had left.
        int dealt = player.GetListOfCharacters().Sum(c => c.GetTotalDMGToBrute());
        Run("click " + Cell(brute));
        Run("OnClick_QuestionPanelYes");
        Assert.Empty(brute.GetListOfCharacters());
        Assert.Equal(dealt + 5, player.GetListOfCharacters().Sum(c => c.GetTotalDMGToBrute()));
    }

    [Fact]
    public void AHordeAtACampWithoutDefencesDamagesItsBuildings()
    {
        Start(3);
        Location camp = CampLeftAlone();
        int watchtower = (int)Location.PossibleBuildingsForEncampment.Watchtower;
        camp.SetHasThisBuilding(watchtower, true);
        camp.RefreshEncampmentBuildings();
        // A watchtower alone gives no defence, so the zombies meet none.
        Assert.Equal(0, camp.GetDefensePoints());
        // Sum of the conditions of buildings 0 to 15; any damage lowers it.
        int Conditions() => Enumerable.Range(0, 16).Sum(camp.GetCurrentBuildingCondition);
        int conditions = Conditions();
        map.SpawnNumberOfZombies(5, camp.myPointyHexPoint);

        Run("MapGenerator.ClickOn_NextTurn");
        Assert.True(Conditions() < conditions);
        // The damaged watchtower's sprite is tinted (1, 0.5, 0.5).
        Assert.Equal(new Color(1, 0.5f, 0.5f), camp.encampmentBuildings.transform.GetChild(watchtower).GetComponent<SpriteRenderer>().color);
    }

    [Fact]
    public void AGangThatRefusedADemandTalksAgainOnceItsCounterRunsOut()
    {
        StartWithHostileGang();
        PointyHexPoint home = player.currentPositionCell;
        gang.MoveNPCGroupTo(FreeNeighbourOf(home));
        // Clicks the gang, confirms, then opens the dialogue.
        void Talk()
        {
            Run("click " + Cell(gang));
            Run("OnClick_QuestionPanelYes");
            Run("PressDialogueFromChoice");
        }
        Talk();
        Run("ChooseDiplomacyOption 2");
        Run("PressContinueDiplomaticChat");
        // Option 2 and continuing set the gang's counter to 5.
        Assert.Equal(5, gang.GetCounterUntilCanTalkAgain());

        // The gang walks home and the group goes its way while the counter runs out.
        MoveGroupTo(map.GetGrid().Points.First(p => IsFree(p) && p.DistanceFrom(home) > 6 && p.DistanceFrom(gang.currentHomePoint) > 6));
        // The group first moves more than 6 cells from its start and from the gang's home, then
        // five turns run.
        NextTurns(5, () => false);
        Assert.Equal(0, gang.currentBehaviourNPC);
        gang.MoveNPCGroupTo(FreeNeighbourOf(player.currentPositionCell));
        Talk();
        Assert.True(manager.DiplomaticChatPanel.activeSelf);
        // The dialogue opens again, with child 11's text taking clicks.
        Assert.True(manager.DiplomaticChatPanel.transform.GetChild(11).GetComponent<UnityEngine.UI.Text>().raycastTarget);
    }

    [Fact]
    public void AHostileGangBesideAGroupStopsIt_AndARunTurnsItRaiderButNotHostile()
    {
        StartWithHostileGang();
        MoveGroupTo(FreeNeighbourOf(gang.currentPositionCell));
        // Up to 40 turns until the gang stops the group with one of events 200 to 202.
        NextTurns(40, () => manager.EventPanel.activeSelf);
        Assert.InRange(manager.currentEventNumber, 200, 202);
        Assert.StartsWith("站住！", TextOf(manager.EventPanel.transform.GetChild(2)));

        // The index of the run answer differs by event: 1 for 202, 2 for the others.
        Run("OnClick_ChooseCharacterEventAnswer " + (manager.currentEventNumber == 202 ? 1 : 2));
        Assert.Equal(CharacterGroup.GroupBehavior.raider, gang.CharacterGroupBehavior);
        Assert.Equal(1, gang.currentBehaviourNPC);
        Assert.False(map.HasNPCSurvivorGroupIsHostile(gang.gameObject));
        player.ResetActionPoints();
        Run("click " + Cell(gang));
        Run("OnClick_QuestionPanelYes");
        Assert.True(manager.AttackDialogPanelChoice.activeSelf);
        player.SetActionPoints(0);
        // The attack choice still checks points: at 0 it returns the not-enough-points text.
        Assert.Contains("行动点不足", Run("PressAttackFromChoice"));
    }

    [Fact]
    public void ARaiderBesideTheCampPillagesIt_ThePlayerIsToldAndItRetreats()
    {
        StartWithHostileGang();
        Location camp = CampLeftAlone();
        Store(camp, 1001, 4);
        Store(camp, 1002, 3);
        gang.CharacterGroupBehavior = CharacterGroup.GroupBehavior.raider;
        gang.currentBehaviourNPC = 1; // as a run from its encounter leaves it
        gang.MoveNPCGroupTo(FreeNeighbourOf(camp.myPointyHexPoint));

        Assert.Contains("你的营地遭到了洗劫", Run("MapGenerator.ClickOn_NextTurn"));
        // The raid takes 2 of the 4 wood and 1 of the 3 materials, and the gang's behaviour moves
        // to 4.
        Assert.Equal(2, camp.GetWoodInNumber());
        Assert.Equal(2, camp.GetConstructionMaterialsNumber());
        Assert.Equal(4, gang.currentBehaviourNPC);
        // Hovering the first notification shows the raid text in the tooltip.
        Run("enter NotificationArea/0");
        Assert.Equal("营地遭人洗劫了。", TextOf(manager.NotificationInfoTooltip.transform.GetChild(0)));
    }

    [Fact]
    public void AGroupKilledWhileExploringClosesTheLocationPanelAndTheTurnEnds()
    {
        StartWithHordeNextToPlayer();
        Location plant = map.GetListOfLocations().Select(l => l.GetComponent<Location>()).First(l => l.GetTypeOfLocation() == 6);
        MoveGroupTo(plant.myPointyHexPoint);
        horde.MoveZombieGroup(FreeNeighbourOf(plant.myPointyHexPoint));
        Run("click " + Cell(player));
        Run("OnClick_EnterLocation");
        Run("SelectLocationDropZone 0");
        // Entering the type-6 location and dropping card 0 on zone 0 puts that survivor to
        // exploring.
        Run("OnClick_CharacterCard 0");
        Assert.Equal(CharacterStats.Job.exploring, player.GetListOfCharacters()[0].currentJob);
        // Too weak and slow to live through the horde's blows.
        player.GetListOfCharacters().ForEach(c => { c.currentHealth = 1; c.BaseSpeed = 0; c.BonusSpeed = 0; });

        Run("MapGenerator.ClickOn_NextTurn");
        // The horde kills the group during the turn; the location panel closes and the Next Turn
        // button shows again.
        Assert.False(player.isCharacterGroupActive);
        Assert.False(manager.LocationPanel.activeSelf);
        Assert.True(manager.Button_NextTurn.activeSelf);
    }
}

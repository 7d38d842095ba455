/*
 * Scene tests for the jobs survivors do at places: exploring a city zone, chopping wood in a
 * forest, growing a farm beside a camp, and working the camp's facilities and workshop. Each test
 * builds its setup through the SceneTest helpers and drives the scene with command strings passed
 * to Run, then asserts on the managers' state and on panel children reached by index paths. IsFree
 * is overridden here and feeds both BuildCampWith and the tests' picks of cells beside a camp, so
 * a cell holding a temp location such as a farm is never chosen. MoveGroupTo is overridden so the
 * group's info view matches the new cell before buttons such as ButtonBuildStuff are checked.
 */
using System.Linq;
using Gamelogic.Grids;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlaceJobsTests : SceneTest
{
    // Here a free cell also has no temp location.
    protected override bool IsFree(PointyHexPoint p) => base.IsFree(p) && !map.HasAnyTempLocation(p);

    // The move also refreshes the group's info, as the scene shows it.
    protected override void MoveGroupTo(PointyHexPoint point)
    {
        base.MoveGroupTo(point);
        manager.ShowAndRefreshCharacterGroupInfo(map.selectedCharacterGroup);
    }

    Location BuildCampWith(params int[] buildings)
    {
        // The cell needs at least two free neighbours before the camp is built. Tests later move
        // the group onto one of them, and First throws if no cell on the grid qualifies.
        PointyHexPoint point = map.GetGrid().Points.First(p => IsFree(p) && map.GetGrid().GetNeighbors(p).Count(IsFree) >= 2);
        Location camp = BuildCampAt(point);
        foreach (int building in buildings) camp.SetHasThisBuilding(building, true);
        // The refresh runs once, after every requested building flag has been set.
        camp.RefreshEncampmentBuildings();
        return camp;
    }

    void Drag(int character, string target)
    {
        // For example, Drag(1, "EncampmentTrainStatPanel/1") drags the second card in the group
        // listing onto the gym's strength slot.
        Run("drag characterGroupListingList/" + character);
        Run("drop " + target);
    }

    /// <summary>
    /// Only active children are counted, so the result is the number of cards on display rather
    /// than the list's childCount.
    /// </summary>
    static int Shown(Transform list) => Enumerable.Range(0, list.childCount).Count(i => list.GetChild(i).gameObject.activeSelf);

    /// <summary>
    /// The path is a chain of child indexes from the object's transform: Label(x, 12, 1, 0) reads
    /// the Text at GetChild(12).GetChild(1).GetChild(0). With no indexes, Aggregate returns the
    /// seed, which is the object's own transform.
    /// </summary>
    static string Label(GameObject go, params int[] path) =>
        path.Aggregate((Transform)go.transform, (t, i) => t.GetChild(i)).GetComponent<Text>().text;

    [Fact]
    public void SurvivorsExploreACityZoneTurnByTurn_AndAGroupInTheForestChopsWood()
    {
        Start(7);
        Location city = map.GetListOfLocations().Select(l => l.GetComponent<Location>()).First(l => l.GetTypeOfLocation() == 0);
        // Clicking the city's cell orders the move, and the next turn brings the group there, as
        // the position assert checks.
        Run("click mapGenerator/" + map.GetGrid()[city.myPointyHexPoint].numberInGrid);
        Run("MapGenerator.ClickOn_NextTurn");
        Assert.Equal(city.myPointyHexPoint, group.currentPositionCell);
        Assert.True(manager.ButtonEnterLocation.activeSelf);

        Transform cards = manager.LocationAreaType2.transform.GetChild(4);
        Run("OnClick_EnterLocation");
        Assert.True(manager.LocationPanel.activeSelf);
        Assert.Equal("CITY", Label(manager.LocationPanel, 2));

        // A card clicked before a zone is chosen assigns nothing.
        Run("OnClick_CharacterCard 0");
        Assert.Equal(CharacterStats.Job.none, group.GetListOfCharacters()[0].currentJob);

        // The zone has to be chosen first; after that, each card click assigns that survivor to
        // zone 1.
        Run("SelectLocationDropZone 1");
        Run("OnClick_CharacterCard 0");
        Run("OnClick_CharacterCard 1");
        Assert.All(group.GetListOfCharacters().Take(2), c => Assert.Equal(1, c.GetCurrentLocationZoneExploring()));
        Assert.Equal(2, Shown(cards));

        Run("MapGenerator.ClickOn_NextTurn");
        // Two explorers add 2 in one turn, and the panel label shows the same value with one
        // decimal.
        Assert.Equal(2, city.GetLocation2ExploredValue());
        Assert.Equal("已探索：2.0%", Label(manager.LocationAreaType2, 2));
        // The survivor is removed by characterID, not by list index.
        Run("PressLocationRemoveCharacterFromExploring " + group.GetListOfCharacters()[0].characterID);
        Assert.Equal(CharacterStats.Job.none, group.GetListOfCharacters()[0].currentJob);
        Assert.Equal(1, Shown(cards));

        // In a forest the whole group chops, one wood a survivor each turn; the axe swings.
        PointyHexPoint forest = map.GetGrid().Points.First(p => map.GetGrid()[p].hexVegetation.activeSelf && !map.GetGrid()[p].IsOcupied && !map.GetGrid()[p].IsLocation);
        MoveGroupTo(forest);
        GameObject axe = group.characterWoodAxe;
        Assert.True(manager.ButtonCollectWood.activeSelf);
        // With zero action points the order is refused and the message is returned from Run.
        group.SetActionPoints(0);
        Assert.Contains("行动点不足", Run("PressCollectWood"));
        group.ResetActionPoints();
        // The points are read after the reset, so the confirmed order's cost of one point can be
        // checked.
        int points = group.actionPoints;
        Run("PressCollectWood");
        Run("OnClick_QuestionPanelYes");
        Assert.True(group.isChoppingWood);
        Assert.Equal(points - 1, group.actionPoints);
        Assert.True(axe.GetComponent<AudioSource>().timesPlayed > 0);
        Assert.Contains("团队已经在收集木材", Run("PressCollectWood"));
        // With the group's three survivors at one wood each, the turn yields the three items of ID
        // 1001 counted below.
        Assert.Contains("3份木材已收集", Run("MapGenerator.ClickOn_NextTurn"));
        Assert.Equal(3, group.GetItemsInInventory().Count(i => i.GetItemID() == 1001));
    }

    [Fact]
    public void AFarmIsBoughtBesideTheWateredCampAndItsWorkersGrowIt()
    {
        Start(7);
        Location camp = BuildCampWith((int)Location.PossibleBuildingsForEncampment.WaterTower);
        Store(camp, 1001, 20);
        Store(camp, 1002, 3);
        Store(camp, 1005, 3);
        PointyHexPoint field = map.GetGrid().GetNeighbors(camp.myPointyHexPoint).First(IsFree);
        MoveGroupTo(field);
        Assert.True(manager.ButtonBuildStuff.activeSelf);

        // Short of construction materials: the cost shows red and the farm is refused.
        GameObject farmButton = manager.EncampmentExtensionBuildBuildings[0];
        Run("OnClick_BuildStuff");
        // The farm costs 15, 5 and 2. The camp holds 20, 3 and 3, so only the middle cost, for
        // item 1002, falls short and shows red, and the buy button stays hidden.
        Assert.Equal(new[] { "15", "5", "2" }, new[] { 1, 3, 5 }.Select(i => Label(farmButton, 4, i)));
        Assert.Equal(new Color(1f, 0f, 0f), farmButton.transform.GetChild(4).GetChild(3).GetComponent<Text>().color);
        Assert.False(farmButton.transform.GetChild(5).gameObject.activeSelf);
        // The refused buy places no temp location and leaves the camp's 20 wood untouched.
        Run("PressBuyEncampmentExtension 0");
        Assert.Null(map.GetTempLocationWithThePoint(field));
        Assert.Equal(20, camp.GetWoodInNumber());

        // Two more of item 1002 bring it to the cost of 5. The panel is closed and reopened so the
        // costs are checked again and the buy button appears.
        Store(camp, 1002, 2);
        Run("PressClose_BuildStuff");
        Run("OnClick_BuildStuff");
        Assert.True(farmButton.transform.GetChild(5).gameObject.activeSelf);
        Run("PressBuyEncampmentExtension 0");
        TempLocation farm = map.GetTempLocationWithThePoint(field).GetComponent<TempLocation>();
        Assert.True(farm.IsFarm());
        // The stock after paying: wood 20−15=5, construction materials 5−5=0, tools 3−2=1.
        Assert.Equal((5, 0, 1), (camp.GetWoodInNumber(), camp.GetConstructionMaterialsNumber(), camp.GetToolsNumber()));
        Assert.False(manager.EncampmentExtensionBuildPanel.activeSelf);
        Assert.True(manager.ButtonManageEncampmentExtension.activeSelf);
        Assert.False(manager.ButtonBuildStuff.activeSelf); // nothing more is built on the farm

        Run("OnClick_ManageEncampmentExtension");
        Run("PressEncampmentExtensionManagerBuilding 0");
        Assert.Equal("FARM", Label(manager.EncampmentExtensionManager, 12, 1, 0));
        // The farm's button opens its workers view, which takes survivors dragged onto it.
        Run("PressEncampmentExtensionBuilding 0");
        // This is the card list inside the farm's workers view. The drops target its parent, 12/4.
        Transform cards = manager.EncampmentExtensionManager.transform.GetChild(12).GetChild(4).GetChild(1);
        for (int i = 0; i < 2; i++) Drag(i, "EncampmentExtensionManager/12/4");
        Assert.Equal(2, group.GetListOfCharacters().Count(c => c.currentJob == CharacterStats.Job.farming));
        Assert.Equal(2, Shown(cards));

        // A new field starts half grown: 200 of 400, 12 a turn with two workers.
        Run("MapGenerator.ClickOn_NextTurn");
        // 200 plus 12 gives 212 after one turn. The remaining 188 at 12 a turn is 15.7, shown
        // rounded up as 16 turns.
        Assert.Equal(212, farm.GetReadyToBeLootedValue());
        Assert.Equal("距收成还有\n16回合", Label(manager.EncampmentExtensionManagerBuildingList[0], 3));
    }

    [Fact]
    public void CampFacilitiesTakeTheirWatchersTraineesAndSwitchesAndAMineIsLaid()
    {
        Start(7);
        Location camp = BuildCampWith(1, 6, 10, 14);
        Run("OnClick_ManageEncampment");

        // Building indexes open their panels: 6 here is the electric fence, 1 the watchtower, 10
        // the gym and 14 the radio, matching the camp built above.
        Run("OnMouseClick_PressEncampmentBuilding 6");
        Assert.Contains("需要电力才能运转", Run("PressElectricFenceButton true"));
        Assert.False(camp.isEletricFenceOn);
        // Solar panels supply the power the fence asked for, so the same press now switches it on.
        camp.SetHasThisBuilding((int)Location.PossibleBuildingsForEncampment.SolarPanels, true);
        Run("PressElectricFenceButton true");
        Assert.True(camp.isEletricFenceOn);
        Assert.Equal("Kills: 0", Label(manager.EncampmentZombieKillsPanel, 0));

        Transform watchers = manager.EncampmentWatchTowerPanel.transform.GetChild(2);
        Run("OnMouseClick_PressEncampmentBuilding 1");
        // With the watchtower panel open, a card click assigns the survivor the watching job and
        // shows one watcher card.
        Run("OnClick_CharacterCard 0");
        Assert.Equal(CharacterStats.Job.watching, group.GetListOfCharacters()[0].currentJob);
        Assert.Equal(1, Shown(watchers));

        // A survivor dragged onto the strength slot of the gym trains there, turn by turn.
        Run("OnMouseClick_PressEncampmentBuilding 10");
        Drag(1, "EncampmentTrainStatPanel/1");
        Assert.Equal(CharacterStats.Job.training, group.GetListOfCharacters()[1].currentJob);
        Run("MapGenerator.ClickOn_NextTurn");
        Assert.Equal(1, group.GetListOfCharacters()[1].GetStrengthLevel());
        Run("OnMouseClick_PressEncampmentBuilding 10");
        Assert.Equal("1回合", Label(manager.EncampmentTrainStatPanel, 1, 1, 0, 1));

        Run("OnMouseClick_PressEncampmentBuilding 14");
        Run("PressRadioButton true");
        Assert.True(camp.isRadioOn);
        // The radio's contact raises event 220. Answer 1 leads on to event 224, whose answer 0
        // closes the panel.
        Run("PressContactMilitaryRadioTower");
        Assert.True(manager.EventPanel.activeSelf);
        Assert.Equal(220, manager.currentEventNumber);
        Run("OnClick_ChooseCharacterEventAnswer 1");
        Assert.Equal(224, manager.currentEventNumber);
        Run("OnClick_ChooseCharacterEventAnswer 0");
        Assert.False(manager.EventPanel.activeSelf);
        Run("OnClick_CloseManageEncampment");

        PointyHexPoint outside = map.GetGrid().GetNeighbors(camp.myPointyHexPoint).First(IsFree);
        group.GiveItemToGroupAccordingToID(104);
        MoveGroupTo(outside);
        Assert.True(manager.ButtonProxMine.activeSelf);
        // Laying the mine marks the cell, uses up item 104 and hides the button.
        Run("PressProximityMine");
        Assert.True(map.GetGrid()[outside].hasProxMine);
        Assert.DoesNotContain(group.GetItemsInInventory(), i => i.GetItemID() == 104);
        Assert.False(manager.ButtonProxMine.activeSelf);
    }

    [Fact]
    public void TheWorkshopCraftsAKnifeWithItsCrafters_TheLabAsksForItsExpert()
    {
        Start(7);
        Location camp = BuildCampWith(12, 13);
        foreach (int id in new[] { 1001, 1002, 1005 }) Store(camp, id, 10);
        Run("OnClick_ManageEncampment");
        Run("OnMouseClick_PressEncampmentBuilding 12");
        Run("PressCraftEquipment");
        Run("SelectEquipmentTab 1");
        GameObject craftButton = manager.EncampmentArmouryPanel.transform.GetChild(4).GetChild(8).gameObject;
        Run("click EncampmentArmouryWorkshopList/5");
        Assert.False(craftButton.activeSelf);
        Run("click EncampmentArmouryWorkshopList/0");
        Assert.True(craftButton.activeSelf);

        // The knife is created only to read its cost and crafting time for the expected numbers.
        Item knife = new Item(2000);
        Run("PressAcceptCraftItem");
        Assert.Equal(2000, camp.GetItemBeingCrafted().GetItemID());
        // Accepting takes cost[0] in wood from the camp's 10, and cancelling returns it in full.
        Assert.Equal(10 - knife.GetCost()[0], camp.GetWoodInNumber());
        // The resource holder's label shows the camp's stock after cost[1] is taken.
        Assert.Equal("" + (10 - knife.GetCost()[1]), Label(manager.EncampmentResourcesHolder, 3));
        Run("PressCancelCraftItem");
        Assert.Null(camp.GetItemBeingCrafted());
        Assert.Equal(10, camp.GetWoodInNumber());

        Run("PressCraftEquipment");
        Run("SelectEquipmentTab 1");
        Run("click EncampmentArmouryWorkshopList/0");
        Run("PressAcceptCraftItem");
        Transform crafters = manager.EncampmentArmouryPanel.transform.GetChild(1).GetChild(2);
        for (int i = 0; i < 3; i++) Run("OnClick_CharacterCard " + i);
        Assert.Equal(3, Shown(crafters));
        Assert.Equal("3/6", Label(manager.EncampmentArmouryPanel, 1, 5));
        // The expected turn count is the crafting time divided by 3, rounded up, for the three
        // crafters assigned above. For example, a time of 7 gives 3 turns.
        int turns = (knife.GetTimeToMake() + 2) / 3;
        int sounds = manager.notificationSound.timesPlayed;
        // The knife must not appear before the last turn, and it arrives with exactly one new
        // notification sound.
        for (int turn = 1; turn < turns; turn++) Run("MapGenerator.ClickOn_NextTurn");
        Assert.DoesNotContain(camp.GetItemsInInventory(), i => i.GetItemID() == 2000);
        Run("MapGenerator.ClickOn_NextTurn");
        Assert.Single(camp.GetItemsInInventory(), i => i.GetItemID() == 2000);
        Assert.Equal(sounds + 1, manager.notificationSound.timesPlayed);
        Assert.Contains(manager.NotificationArea.GetComponentsInChildren<NotificationScript>(), n => n.gameObject.activeSelf);

        // The lab makes a first aid kit only with a chemist among the producers; its craft button
        // shows once the camp holds the kit's four advanced tools.
        Run("OnMouseClick_PressEncampmentBuilding 13");
        Run("PressCraftMedEquipment");
        Run("click EncampmentArmouryWorkshopList/0");
        // Without advanced tools (item 1006) the lab's craft button is hidden. Four stored shows
        // it, and accepting consumes all four.
        Assert.False(craftButton.activeSelf);
        Store(camp, 1006, 4);
        Run("click EncampmentArmouryWorkshopList/0");
        Assert.True(craftButton.activeSelf);
        Run("PressAcceptCraftItem");
        Assert.Equal((6001, 0), (camp.GetMedBeingCrafted().GetItemID(), camp.GetAdvancedToolsNumber()));
        Assert.Contains("需要化学专家特性", Run("OnClick_CharacterCard 0"));

        // The upgrade list shows each equipped firearm with its bearer; a free mod slot's button buys
        // that mod for the costs it shows, none while one shows red.
        Item rifle = group.GetListOfCharacters()[0].EquipmentWeaponItem = new Item(3001);
        Run("OnMouseClick_PressEncampmentBuilding 12");
        Run("PressUpgradeEquipment");
        Assert.EndsWith(group.GetListOfCharacters()[0].CharacterName, Label(manager.EncampmentArmouryWorkshopUpgradeList, 0, 1));
        // With no parts stored, clicking the rifle's mod button leaves mod slot 1 at 0.
        Run("click EncampmentArmouryWorkshopUpgradeList/0/4");
        Assert.Equal(0, rifle.GetMods()[1]);
        Store(camp, 1002, 3);
        Store(camp, 1004, 3);
        // The list is reopened after storing so the costs are shown against the new stock.
        Run("PressUpgradeEquipment");
        int materials = camp.GetConstructionMaterialsNumber();
        Assert.Equal("6", Label(manager.EncampmentArmouryWorkshopUpgradeList, 0, 4, 2, 3));
        Run("click EncampmentArmouryWorkshopUpgradeList/0/4");
        Assert.Equal(new[] { 0, 1, 0 }, rifle.GetMods());
        // The mod takes 6 construction materials, and the three mechanic pieces stored as item
        // 1004 go to zero.
        Assert.Equal((materials - 6, 0), (camp.GetConstructionMaterialsNumber(), camp.GetMechanicPiecesNumber()));
        // Clicking the filled slot again takes nothing more.
        Run("click EncampmentArmouryWorkshopUpgradeList/0/4");
        Assert.Equal(materials - 6, camp.GetConstructionMaterialsNumber());
    }
}

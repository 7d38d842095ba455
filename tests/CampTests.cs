/*
 * Drives a group's camp through the SceneTest scene: setting it up and packing it, storing and
 * counting resources, naming it, paying for and finishing a building, defence from walls and gate,
 * explored areas, and temp locations a group arrives on. Each test starts with Start(7), and steps
 * go through Run or scene.Run with a method name, some after setting a state directly on Location
 * or TempLocation.
 */
using System;
using System.Linq;
using Gamelogic.Grids;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CampTests : SceneTest
{
    [Fact]
    public void AGroupSetsUpACampNamesItAndPacksItUp()
    {
        Start(7);
        // A free cell with a free neighbour, so the group can step off the camp and walk back onto
        // it further down.
        PointyHexPoint point = map.GetGrid().Points.First(p => IsFree(p) && map.GetGrid().GetNeighbors(p).Any(IsFree));
        MoveGroupTo(point);
        // Item 1000 is taken by setup and given back by packing up, as the checks below expect.
        Assert.Contains(group.GetItemsInInventory(), item => item.GetItemID() == 1000);
        // scene.Run returns the run's output text; the step passes when the word exception does
        // not appear in it.
        Assert.DoesNotContain("exception", scene.Run("OnClick_SetEncampment"));
        Assert.True(manager.QuestionConfirmationPanel.activeSelf);
        Assert.DoesNotContain("exception", scene.Run("OnClick_QuestionPanelYes"));
        Location camp = map.GetLocationWithThePoint(point).GetComponent<Location>();
        Assert.Equal(5, camp.GetTypeOfLocation());
        Assert.DoesNotContain(group.GetItemsInInventory(), item => item.GetItemID() == 1000);
        Assert.Equal(1, group.actionPoints);

        // One of item 1005 and four of 1001 go straight into the inventory; after walking back in,
        // no resource item is left there, and the panel counts 4 and 1.
        for (int i = 0; i < 4; i++) group.GetItemsInInventory().Add(new Item(1001));
        group.GetItemsInInventory().Add(new Item(1005));
        WalkOnto(point); // back into the camp, where auto-store stores them
        Assert.DoesNotContain(group.GetItemsInInventory(), item => item.isUseResource());

        Assert.DoesNotContain("exception", scene.Run("OnClick_ManageEncampment"));
        Assert.True(manager.EncampmentManagerPanel.activeSelf);
        Assert.Equal("4", manager.EncampmentResourcesHolder.transform.GetChild(1).GetComponent<Text>().text);
        Assert.Equal("1", manager.EncampmentResourcesHolder.transform.GetChild(5).GetComponent<Text>().text);

        scene.Run("type EncampmentManagerPanel/2 Haven");
        scene.Run("RenameEncampment");
        scene.Run("OnClick_ManageEncampment");
        // The field is typed again with no name and the panel reopened without RenameEncampment;
        // it still reads Haven, so opening the panel fills the field from the saved name.
        scene.Run("type EncampmentManagerPanel/2");
        scene.Run("OnClick_ManageEncampment");
        Assert.Equal("Haven", manager.EncampmentManagerPanel.transform.GetChild(2).GetComponent<InputField>().text);

        scene.Run("OnClick_PackUp");
        Assert.DoesNotContain("exception", scene.Run("OnClick_QuestionPanelYes"));
        Assert.Null(map.GetLocationWithThePoint(point));
        Assert.False(map.GetGrid()[point].IsLocation);
        Assert.Contains(group.GetItemsInInventory(), item => item.GetItemID() == 1000);
        Assert.False(manager.EncampmentManagerPanel.activeSelf);
    }

    /// <summary>
    /// Expected cost of one resource: an architect takes 2 off but never below 1, and a free
    /// resource stays free. With an architect 30 gives 28, 3 gives 1 and 0 stays 0.
    /// </summary>
    static int Discounted(int cost, bool architect) => !architect || cost == 0 ? cost : Math.Max(cost - 2, 1);

    [Fact]
    public void ABuildingIsPaidForAndItsBuildersFinishItInTheirTurns()
    {
        Start(7);
        Location camp = BuildCampAt(map.GetGrid().Points.First(IsFree));
        Store(camp, 1001, 40);
        Store(camp, 1002, 12);
        Store(camp, 1005, 5);
        scene.Run("OnClick_ManageEncampment");
        Assert.DoesNotContain("exception", scene.Run("OnMouseClick_PressEncampmentBuilding 3"));
        Assert.DoesNotContain("exception", scene.Run("PressBuildOnEncampment"));
        // The costs hang on whether the group has an architect, so that is read here. With one,
        // the camp keeps 40 - 28 = 12 wood, 12 - 8 = 4 materials and 5 - 1 = 4 tools; without, 10,
        // 2 and 2.
        bool architect = group.HasArchitect();
        // Reads 1 while the building is under way and 0 once finished or when never started.
        Assert.Equal(1, camp.GetIsBuildingThisBuilding(3));
        Assert.Equal(40 - Discounted(30, architect), camp.GetWoodInNumber());
        Assert.Equal(12 - Discounted(10, architect), camp.GetConstructionMaterialsNumber());
        Assert.Equal(5 - Discounted(3, architect), camp.GetToolsNumber());
        // Another building's costs, then this one again: only its builders' panel shows.
        Run("OnMouseClick_PressEncampmentBuilding 4");
        Assert.True(manager.EncampmentBuildingsBuildPanel.activeSelf);
        Run("OnMouseClick_PressEncampmentBuilding 3");
        Assert.True(manager.EncampmentAssignWorkersBuild.activeSelf);
        Assert.False(manager.EncampmentBuildingsBuildPanel.activeSelf);

        // Each of the three survivors is dragged onto the builders' panel.
        for (int i = 0; i < group.GetListOfCharacters().Count; i++)
        {
            Run("drag characterGroupListingList/" + i);
            Run("drop EncampmentAssignWorkersBuild");
        }
        Assert.Equal(3, group.GetNumberOfCharactersBuildBuilding(3));

        // 7 left for 3 builders: three turns.
        camp.SetCurrentTimesBuildings(3, 7);
        // The building is checked absent before each of the three turns, so it must not finish
        // after the first or second turn and must after the third.
        for (int turn = 1; turn <= 3; turn++)
        {
            Assert.False(camp.GetHasThisBuilding(3));
            Assert.DoesNotContain("exception", scene.Run("MapGenerator.ClickOn_NextTurn"));
        }
        Assert.True(camp.GetHasThisBuilding(3));
        Assert.Equal(0, camp.GetIsBuildingThisBuilding(3));
        Assert.Equal(200, camp.GetEncampmentDefense());
    }

    [Fact]
    public void BuildersWhoWalkAwayFromTheCampAreAskedFirstAndStopBuilding()
    {
        Start(7);
        PointyHexPoint point = map.GetGrid().Points.First(p => IsFree(p) && map.GetGrid().GetNeighbors(p).Any(IsFree));
        Location camp = BuildCampAt(point);
        Store(camp, 1001, 40);
        Store(camp, 1002, 12);
        Store(camp, 1005, 5);
        Run("OnClick_ManageEncampment");
        Run("OnMouseClick_PressEncampmentBuilding 3");
        Run("PressBuildOnEncampment");
        Run("drag characterGroupListingList/0");
        Run("drop EncampmentAssignWorkersBuild");
        Run("OnClick_CloseManageEncampment");
        Assert.Equal(1, group.GetNumberOfCharactersBuildBuilding(3));

        var to = map.GetGrid().GetNeighbors(point).First(IsFree);
        // Clicking a free neighbour while a survivor builds asks first (question type 1);
        // confirming takes that survivor off the building at once, and the group is seen on the
        // new cell only after the next turn.
        Run("click mapGenerator/" + map.GetGrid()[to].numberInGrid);
        Assert.Equal(1, manager.questionType);
        Run("OnClick_QuestionPanelYes");
        Assert.Equal(0, group.GetNumberOfCharactersBuildBuilding(3));
        Run("MapGenerator.ClickOn_NextTurn");
        Assert.Equal(to, group.currentPositionCell);
        Run("MapGenerator.ClickOn_NextTurn");
    }

    [Fact]
    public void BuildingMoreThanTheCampHoldsIsRefused()
    {
        Start(7);
        Location camp = BuildCampAt(map.GetGrid().Points.First(IsFree));
        // Only 5 wood is stored, below the 30 this building costs (28 with an architect), so
        // pressing Build starts nothing and takes nothing.
        Store(camp, 1001, 5);
        scene.Run("OnClick_ManageEncampment");
        Assert.DoesNotContain("exception", scene.Run("OnMouseClick_PressEncampmentBuilding 3"));
        Assert.DoesNotContain("exception", scene.Run("PressBuildOnEncampment"));
        Assert.Equal(0, camp.GetIsBuildingThisBuilding(3));
        Assert.Equal(5, camp.GetWoodInNumber());
    }

    [Fact]
    public void WallsAndGateRaiseTheDefenceByTheirCondition()
    {
        Start(7);
        Location camp = BuildCampAt(map.GetGrid().Points.First(IsFree));
        camp.SetHasThisBuilding((int)Location.PossibleBuildingsForEncampment.Walls, true);
        camp.RefreshEncampmentBuildings();
        // Walls alone give 200 and walls with the gate 350, so the gate adds 150 at full
        // condition.
        Assert.Equal(200, camp.GetDefensePoints());
        camp.SetHasThisBuilding((int)Location.PossibleBuildingsForEncampment.Gate, true);
        camp.RefreshEncampmentBuildings();
        Assert.Equal(350, camp.GetDefensePoints());

        // Zombies past the defences wear down what stands.
        camp.SetCurrentBuildingCondition((int)Location.PossibleBuildingsForEncampment.Walls, 50);
        camp.DamageRandomBuildings();
        Assert.True(camp.GetDefensePoints() < 250);
        // With both conditions at -1000 and a concrete wall, a visual-repair check of the walls
        // leaves the defence at 650.
        camp.SetCurrentBuildingCondition((int)Location.PossibleBuildingsForEncampment.Walls, -1000);
        camp.SetCurrentBuildingCondition((int)Location.PossibleBuildingsForEncampment.Gate, -1000);
        camp.SetHasConcreteWall(true);
        camp.CheckForVisualRepair((int)Location.PossibleBuildingsForEncampment.Walls);
        Assert.Equal(650, camp.GetDefensePoints());
    }

    [Fact]
    public void AnExplorersZoneTypeRaisesItsOwnAreaOfTheLocation()
    {
        Start(7);
        Location Of(int type) => map.GetListOfLocations().Select(l => l.GetComponent<Location>()).First(l => l.GetTypeOfLocation() == type);
        Location city = Of(0), town = Of(2);

        // Zone type 3 is the city's fourth area and the town's third.
        city.IncreaseExploredAreas(3);
        // Type 0 stands for the city and type 2 for the town, each the first of its type.
        town.IncreaseExploredAreas(3);
        Assert.Equal(1, city.GetLocation4ExploredValue());
        Assert.Equal(0, city.GetLocation3ExploredValue());
        Assert.Equal(1, town.GetLocation3ExploredValue());
        city.IncreaseExploredAreas((int)LocationActionZones.LocationActionZones.cleaning);
        Assert.Equal(1, city.GetLocationActionPercentage());

        // 99 more calls make 100 on the town's zone 3, which then counts as explored while its
        // zone 5 and the city's zone 3 do not; the town's whole percentage is then 100/3, checked
        // to three places.
        for (int turn = 1; turn < 100; turn++) town.IncreaseExploredAreas(3);
        Assert.True(town.IsAlreadyExplored(3));
        Assert.False(town.IsAlreadyExplored(5));
        Assert.False(city.IsAlreadyExplored(3));
        Assert.Equal(100f / 3, town.GetPercentageOfExploredLocation(), 3);
    }

    [Fact]
    public void AGroupArrivingOnATempLocationLootsItOrRaisesItsEvent()
    {
        Start(7);
        var sites = map.listOfTempLocations.Select(t => t.GetComponent<TempLocation>()).Where(t => map.GetGrid().GetNeighbors(t.myPointyHexPoint).Any(IsFree)).ToList();

        // Loot that is ready is found, and counts up again from 0.
        TempLocation find = sites.First(t => t.GetTypeOfTempLocation() <= 3);
        // Types 0 to 3 count as loot here: walking on adds exactly one item and the site's ready
        // value reads 1 afterwards.
        int items = group.GetItemsInInventory().Count;
        WalkOnto(find.myPointyHexPoint);
        Assert.Equal(find.myPointyHexPoint, group.currentPositionCell);
        Assert.Equal(items + 1, group.GetItemsInInventory().Count);
        Assert.Equal(1, find.GetReadyToBeLootedValue());

        // A supply crate gives its supplies.
        Assert.Contains("你拿走了物资。", WalkOnto(sites.First(t => t.GetTypeOfTempLocation() == 4).myPointyHexPoint));

        // A quest site raises its quest's event (quest 2, the horde of event 22), once.
        TempLocation quest = sites.First(t => t.CanBeLooted() && t != find && t.GetTypeOfTempLocation() != 4);
        // A lootable site, neither the one just emptied nor a crate; the arrival raises event 22
        // and clears the quest number, so it cannot fire twice. Answer 0 closes the event before
        // the next walk.
        quest.SetQuest(2);
        WalkOnto(quest.myPointyHexPoint);
        Assert.Equal(22, manager.currentEventNumber);
        Assert.True(manager.EventPanel.activeSelf);
        Assert.Equal(0, quest.GetQuestNumber());
        Run("OnClick_ChooseCharacterEventAnswer 0");

        // A satellite tower with its dish up asks to take it; a clever group does, and is told.
        foreach (CharacterStats character in group.GetListOfCharacters()) character.BaseIntelligence = 10;
        // Intelligence 10 for every survivor meets the tower's check; type 7 raises event 102, and
        // answer 0 adds item 1009 and empties the tower's ready value.
        TempLocation tower = sites.First(t => t.GetTypeOfTempLocation() == 7);
        WalkOnto(tower.myPointyHexPoint);
        Assert.Equal(102, manager.currentEventNumber);
        Assert.Contains("高级卫星天线", Run("OnClick_ChooseCharacterEventAnswer 0"));
        Assert.Contains(group.GetItemsInInventory(), item => item.GetItemID() == 1009);
        Assert.Equal(0, tower.GetReadyToBeLootedValue());
    }

    [Fact]
    public void AFarmGrowsEachTurnAndIsHarvestedWhenReadyOrWhenAGroupArrives()
    {
        Start(7);
        // A camp with its water tower stands next to a field; the group works the field.
        TempLocation farm = map.listOfTempLocations.Select(t => t.GetComponent<TempLocation>())
            .First(t => map.GetGrid().GetNeighbors(t.myPointyHexPoint).Any(IsFree) && !map.HasAnyCharacterGroup(t.myPointyHexPoint));
        Location camp = BuildCampAt(map.GetGrid().GetNeighbors(farm.myPointyHexPoint).First(IsFree));
        camp.SetHasThisBuilding((int)Location.PossibleBuildingsForEncampment.WaterTower, true);
        farm.SetReadyToBeLooted(0);
        farm.SetTypeOfTempLocation(5);
        MoveGroupTo(farm.myPointyHexPoint);

        int rate = farm.GetFarmRatePerTurnValue();
        farm.RefreshTempLocation();
        Assert.Equal(rate, farm.GetReadyToBeLootedValue());
        // Refreshes while one more step stays below the ready value: with rate 10 and ready value
        // 50 the loop stops at 40 with no food yet, and the next refresh reaches 50, harvests one
        // food and resets to 0.
        int food = group.GetItemsInInventory().Count(item => item.IsFood());
        while (farm.GetReadyToBeLootedValue() + rate < farm.GetFarmReadyValue()) farm.RefreshTempLocation();
        Assert.Equal(food, group.GetItemsInInventory().Count(item => item.IsFood()));
        farm.RefreshTempLocation();
        Assert.Equal(0, farm.GetReadyToBeLootedValue());
        Assert.Equal(food + 1, group.GetItemsInInventory().Count(item => item.IsFood()));

        // Without water (the tower under a quarter of its condition) the field dries back.
        for (int turn = 0; turn < 3; turn++) farm.RefreshTempLocation();
        camp.SetCurrentBuildingCondition((int)Location.PossibleBuildingsForEncampment.WaterTower, 80);
        farm.RefreshTempLocation();
        // Three refreshes after the harvest make 3 × rate; with the tower at 80 the fourth takes a
        // rate off instead of adding one, leaving 2 × rate.
        Assert.Equal(2 * rate, farm.GetReadyToBeLootedValue());

        // A group arriving on a ripe farm harvests it.
        farm.SetReadyToBeLooted(farm.GetFarmReadyValue());
        // A ready value set to the ripe mark is harvested on arrival: two food more than when the
        // count was taken.
        WalkOnto(farm.myPointyHexPoint);
        Assert.Equal(food + 2, group.GetItemsInInventory().Count(item => item.IsFood()));
    }
}

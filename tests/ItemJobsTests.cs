using System.Collections.Generic;
using System.Linq;
using Gamelogic.Grids;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The item jobs run from the start, in Spanish (language 1). The slot drags that pick items are not
// in the first commit's code: the tests set what they would set (numberOfCharacterCardBeingDragged,
// ...).
public class ItemJobsTests : SceneTest
{
    string Text(GameObject go) => go.GetComponent<Text>().text;
    static int[] Ids(IEnumerable<Item> items) => items.Select(i => i.GetItemID()).ToArray();
    void Give(List<Item> inventory, params int[] ids) { foreach (int id in ids) inventory.Add(new Item(id)); }

    int[] Resources(Location camp) => new[] { camp.GetWoodInNumber(), camp.GetConstructionMaterialsNumber(), camp.GetToolsNumber(),
        camp.GetMechanicPiecesNumber(), camp.GetCircuitsNumber(), camp.GetAdvancedToolsNumber() };

    [Fact]
    public void J9_TheInventoryOpensSortsThrowsAwaySwapsWeaponsAndShowsTooltips()
    {
        Start(7, 1);
        group.ClearInventory(); // these jobs start from an empty inventory, not the start's tent
        Give(group.GetItemsInInventory(), 2000, 3000, 6000, 1001, 5000);
        Run("OnClick_OpenInventory true");
        Assert.True(manager.InventoryUI.activeSelf);
        Assert.Equal("5/" + group.GetMaxCarryValue(), Text(manager.InventoryUI.transform.GetChild(3).gameObject));

        Run("SortInventoryItemsBy " + (int)Item.TypeOfItem.isFood);
        Assert.Equal(new[] { 6000, 2000, 3000, 1001, 5000 }, Ids(group.GetItemsInInventory()));
        Run("SetCorrectTooltip false InventoryContent/0 0 false false false false");
        Assert.True(manager.TooltipItemSlot.activeSelf);
        Assert.Equal("[Comida]", Text(manager.TooltipItemSlot.transform.GetChild(2).gameObject));

        // A slot clicked twice is deselected; the player says no, then removes two items.
        Run("SelectItemOnInventory 1 false false");
        Run("SelectItemOnInventory 1 false false");
        Run("SelectItemOnInventory 0 false false");
        Run("SelectItemOnInventory 3 false false");
        Run("PressRemoveSelectedItems");
        Run("PressNoThrowAway");
        Run("SelectItemOnInventory 0 false false");
        Run("SelectItemOnInventory 3 false false");
        Run("PressRemoveSelectedItems");
        Run("PressYesThrowItem");
        Assert.Equal(new[] { 2000, 3000, 5000 }, Ids(group.GetItemsInInventory()));
        Assert.Equal("3/" + group.GetMaxCarryValue(), Text(manager.InventoryUI.transform.GetChild(3).gameObject));
        Assert.Equal(1, manager.itemThrowAwaySound.timesPlayed);

        // The binoculars being dragged fit a utility slot, not the weapon slot.
        manager.currentSlotIndexBeingDragged = 2;
        Assert.True(manager.IsInventoryItemDraggedUtility());
        Assert.False(manager.IsInventoryItemDraggedWeapon());

        CharacterStats survivor = group.GetListOfCharacters()[1];
        Assert.Contains("no tiene arma alternativa", Run("SwapToTheAlternativeWeapon 1"));
        survivor.EquipmentWeaponSecondaryItem = new Item(3001);
        Run("SwapToTheAlternativeWeapon 1");
        Assert.Equal(3001, survivor.EquipmentWeaponItem.GetItemID());

        Run("OnClick_CharacterCard 1");
        Run("PressAutoFeed");
        Assert.True(survivor.hasAutoFeed);
        Assert.Equal("ON", Text(manager.characterStatsPanel.transform.GetChild(26).GetChild(3).gameObject));
        Run("SetCorrectTooltip true InventoryContent/0 0 false false false false");
        Assert.Equal(survivor.EquipmentWeaponItem.GetItemName(1), Text(manager.TooltipItemSlot.transform.GetChild(1).gameObject));

        // The swap button and a sort button of the inventory carry their tooltips.
        TooltipSmall swapTip = manager.InventoryUI.transform.GetChild(4).gameObject.AddComponent<TooltipSmall>();
        swapTip.tooltip = manager.TooltipOneLine;
        swapTip.tooltipNumber = 7;
        Run("enter InventoryUI/4");
        Assert.Equal("Cambia al arma alternativa", Text(manager.TooltipOneLine.transform.GetChild(0).gameObject));
        TooltipScript sortTip = manager.InventoryUI.transform.GetChild(5).gameObject.AddComponent<TooltipScript>();
        sortTip.tooltip = manager.TooltipButton;
        sortTip.tooltipNumber = 6;
        Run("enter InventoryUI/5");
        Assert.Equal("Recursos", Text(manager.TooltipButton.transform.GetChild(1).gameObject));
        Run("exit InventoryUI/5");
        Assert.False(manager.TooltipButton.activeSelf);

        Run("OnClick_CloseInventory");
        Assert.False(manager.InventoryUI.activeSelf);
    }

    [Fact]
    public void J10_TheCampStorageTabTransfersItemsAndScrapsThemOnConfirmation()
    {
        Start(7, 1);
        group.ClearInventory(); // these jobs start from an empty inventory, not the start's tent
        Location camp = BuildCampAt(map.GetGrid().Points.First(IsFree));
        Give(group.GetItemsInInventory(), 2000, 3000, 4000);
        Give(camp.GetItemsInInventory(), 5000, 5001);
        Run("OnClick_ManageEncampment");
        Run("PressButtonSetStorage");

        manager.encampmentSelectedItems.AddRange(new[] { 0, 2 });
        manager.wasGroupInventoryLastSelection = true;
        Run("PressTransferItems");
        Assert.Equal(new[] { 3000 }, Ids(group.GetItemsInInventory()));
        Assert.Equal(new[] { 5000, 5001, 2000, 4000 }, Ids(camp.GetItemsInInventory()));

        // A full group takes nothing from storage.
        while (!group.InventoryIsFull()) group.GetItemsInInventory().Add(new Item(1100));
        manager.encampmentSelectedItems.Add(0);
        manager.wasStorageInventoryLastSelection = true;
        Assert.Contains("No se puede transferir", Run("PressTransferItems"));
        Assert.Equal(4, camp.GetItemsInInventory().Count);
        group.RemoveItemsWithId(1100);

        Run("PressConfirmToScrap 0");
        Assert.True(manager.IsScrapConfirmation());
        Assert.True(ES2.Load<bool>("settings.txt?tag=scrapConfirmation"));
        Run("DisplayScrapConfirmationPanel true 0");
        Assert.True(manager.EncampmentStorageStuffHolder.transform.GetChild(9).gameObject.activeSelf);
        Run("PressConfirmScrapNo");
        Assert.False(manager.EncampmentStorageStuffHolder.transform.GetChild(9).gameObject.activeSelf);
        Assert.Equal(4, camp.GetItemsInInventory().Count);

        int[] before = Resources(camp);
        Run("DisplayScrapConfirmationPanel false 0");
        Run("PressConfirmScrapYes");
        Assert.Empty(group.GetItemsInInventory());
        Assert.Equal(before.Zip(new Item(3000).GetCost(), (had, cost) => had + cost / 2), Resources(camp));
        Assert.Equal(1, manager.ScrapItemSound1.timesPlayed + manager.ScrapItemSound2.timesPlayed
            + manager.ScrapItemSound3.timesPlayed + manager.ScrapItemSound4.timesPlayed);

        Run("PressConfirmToScrap 1");
        Assert.False(ES2.Load<bool>("settings.txt?tag=scrapConfirmation"));
    }

    [Fact]
    public void J11_AGroupSplitsOffASurvivorWithItemsAndJoinsItAgain()
    {
        Start(7, 1);
        group.ClearInventory(); // these jobs start from an empty inventory, not the start's tent
        PointyHexPoint here = map.GetGrid().Points.First(p => IsFree(p) && map.GetGrid().GetNeighbors(p).Any(IsFree));
        MoveGroupTo(here);
        PointyHexPoint there = map.GetGrid().GetNeighbors(here).First(IsFree);
        List<CharacterStats> survivors = group.GetListOfCharacters().ToList();
        int carryOfTheTwoStaying = survivors[1].GetCarryValueOfCharacter() + survivors[2].GetCarryValueOfCharacter();
        Give(group.GetItemsInInventory(), 2000, 1001, 3000);
        while (group.GetItemsInInventory().Count < carryOfTheTwoStaying + 2) group.GetItemsInInventory().Add(new Item(1100));

        group.SetActionPoints(0);
        Assert.Contains("No hay suficientes Puntos de Acción", Run("OnPressSplitJoinGroup"));
        Assert.False(manager.isSplitJoinEnable);
        group.ResetActionPoints();
        Run("OnPressSplitJoinGroup");
        Assert.True(map.GetGrid()[there].possibleActionHex.activeSelf);

        // The player picks the free hex beside the group and opens the panel.
        Run("click MapGenerator/" + map.GetGrid()[there].numberInGrid);
        Assert.True(manager.SplitJoinGroupPanel.activeSelf);
        Assert.False(map.GetGrid()[there].possibleActionHex.activeSelf);

        // The first survivor is dragged across; two items go with them and one comes back.
        manager.numberOfCharacterCardBeingDragged = 0;
        Run("MoveAuxCharacterToDestiny");
        Run("RefreshSplitJoinCharactersPortraits");
        Run("click SplitJoinItemsInCharacterSelected/1");
        Run("click SplitJoinItemsInCharacterSelected/1");
        Run("click SplitJoinItemsInCharacterDestiny/1");
        Assert.Equal("1/" + survivors[0].GetCarryValueOfCharacter(), Text(manager.DestinySelectedMaxInventory));

        // The two who stay carry one item too many: the last one is dropped after a confirmation.
        Run("PressAcceptSplitJoinPanel");
        Assert.True(manager.SplitJoinQuestionConfirmation.activeSelf);
        Run("PressYesSplitJoinQuestionConfirmation");
        Assert.False(manager.SplitJoinGroupPanel.activeSelf);
        Assert.Equal(survivors.Skip(1), group.GetListOfCharacters());
        Assert.Equal(carryOfTheTwoStaying, group.GetItemsInInventory().Count);
        Assert.DoesNotContain(3000, Ids(group.GetItemsInInventory()));
        CharacterGroup split = map.ReturnCharacterGroupIn(there).GetComponent<CharacterGroup>();
        Assert.True(split.IsControllable);
        Assert.Equal(new[] { survivors[0] }, split.GetListOfCharacters());
        Assert.Equal(new[] { 1001 }, Ids(split.GetItemsInInventory()));

        // Next turn the group joins the survivor with everything it carries.
        group.ResetActionPoints();
        Run("OnPressSplitJoinGroup");
        Run("click MapGenerator/" + map.GetGrid()[there].numberInGrid);
        Assert.True(manager.ConfirmActionForDouble.activeSelf);
        Run("ConfirmAction_Movejoin");
        Assert.Equal(3, split.GetListOfCharacters().Count);
        Assert.Equal(carryOfTheTwoStaying + 1, split.GetItemsInInventory().Count);
        Assert.False(map.GetGrid()[here].IsOcupied);
    }

    [Fact]
    public void J12_AGroupStoresItemsAtItsCampAndTakesResourcesBack()
    {
        Start(7, 1);
        group.ClearInventory(); // these jobs start from an empty inventory, not the start's tent
        Location camp = BuildCampAt(map.GetGrid().Points.First(IsFree));
        Give(group.GetItemsInInventory(), 2000, 1001, 1002, 6000);
        Give(camp.GetItemsInInventory(), 4000, 4001);
        group.ResetActionPoints();

        Run("OnPressSplitJoinGroup");
        Run("click MapGenerator/" + map.GetGrid()[group.currentPositionCell].numberInGrid);
        Assert.True(manager.StoreAtCampPanel.activeSelf);
        Assert.Equal("4/" + group.GetMaxCarryValue(), Text(manager.StoreAtCampPanel.transform.GetChild(9).gameObject));
        Run("click StoreAtCampItemsInCharacterSelected/0");
        Run("click StoreAtCampItemsInCharacterSelected/0");
        Run("click StoreAtCampItemsInCamp/0");
        Assert.Equal("3/" + group.GetMaxCarryValue(), Text(manager.StoreAtCampPanel.transform.GetChild(9).gameObject));
        Run("AcceptStoreAtCampConfiguration");
        Assert.False(manager.StoreAtCampPanel.activeSelf);
        Assert.Equal(new[] { 1002, 6000, 4000 }, Ids(group.GetItemsInInventory()));
        Assert.Equal(new[] { 4001, 2000 }, Ids(camp.GetItemsInInventory()));
        Assert.Equal(1, camp.GetWoodInNumber());
        Assert.Equal(0, group.actionPoints);

        // Walking back into the camp with auto-store on (the default) stores the resources.
        Assert.Contains("Los recursos del grupo se almacenaron", WalkOnto(camp.myPointyHexPoint));
        Assert.Equal(new[] { 6000, 4000 }, Ids(group.GetItemsInInventory()));
        Assert.Equal(1, camp.GetConstructionMaterialsNumber());

        Run("OnClick_ManageEncampment");
        Run("PressSendResourceToInventory 0");
        Run("PressSendResourceToInventory 0");
        Assert.Equal(new[] { 6000, 4000, 1001 }, Ids(group.GetItemsInInventory()));
        Assert.Equal("0", Text(manager.EncampmentResourcesHolder.transform.GetChild(1).gameObject));

        // A full group takes no more resources, and what it pulls from storage past its carry is
        // left out, as the panel marks it.
        while (!group.InventoryIsFull()) group.GetItemsInInventory().Add(new Item(1100));
        Assert.Contains("El Inventario está lleno", Run("PressSendResourceToInventory 1"));
        Assert.Equal(1, camp.GetConstructionMaterialsNumber());
        Run("ConfirmAction_StoreResources");
        Run("click StoreAtCampItemsInCamp/0");
        Run("AcceptStoreAtCampConfiguration");
        Assert.Equal(group.GetMaxCarryValue(), group.GetItemsInInventory().Count);
        Assert.Equal(new[] { 2000 }, Ids(camp.GetItemsInInventory()));
    }
}

using System.Collections.Generic;
using System.Linq;
using Gamelogic.Grids;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The item jobs run from the start, in Spanish (language 1), through the slots' and cards' pointer
// input and the panels' buttons.
public class ItemJobsTests : SceneTest
{
    string Text(GameObject go) => go.GetComponent<Text>().text;
    static int[] Ids(IEnumerable<Item> items) => items.Select(i => i.GetItemID()).ToArray();
    void Give(List<Item> inventory, params int[] ids) { foreach (int id in ids) inventory.Add(new Item(id)); }

    int[] Resources(Location camp) => new[] { camp.GetWoodInNumber(), camp.GetConstructionMaterialsNumber(), camp.GetToolsNumber(),
        camp.GetMechanicPiecesNumber(), camp.GetCircuitsNumber(), camp.GetAdvancedToolsNumber() };

    [Fact]
    public void TheInventoryOpensSortsThrowsAwaySwapsWeaponsAndShowsTooltips()
    {
        Start(7, 1);
        group.ClearInventory(); // these jobs start from an empty inventory, not the start's tent
        Give(group.GetItemsInInventory(), 2000, 3000, 6000, 1001, 5000);
        Run("OnClick_OpenInventory true");
        Assert.True(manager.InventoryUI.activeSelf);
        Assert.Equal("5/" + group.GetMaxCarryValue(), Text(manager.InventoryUI.transform.GetChild(3).gameObject));

        Run("SortInventoryItemsBy " + (int)Item.TypeOfItem.isFood);
        Assert.Equal(new[] { 6000, 2000, 3000, 1001, 5000 }, Ids(group.GetItemsInInventory()));
        Run("enter InventoryContent/0");
        Assert.True(manager.TooltipItemSlot.activeSelf);
        Assert.Equal("[Comida]", Text(manager.TooltipItemSlot.transform.GetChild(2).gameObject));
        Run("exit InventoryContent/0");
        Assert.False(manager.TooltipItemSlot.activeSelf);

        // A slot clicked twice is deselected, right clicked twice it stays selected; the player
        // says no, then removes two items.
        Run("click InventoryContent/1");
        Run("click InventoryContent/1");
        Run("click InventoryContent/0 right");
        Run("click InventoryContent/0 right");
        Run("click InventoryContent/3");
        Assert.Equal(new[] { false, true, true }, new[] { 1, 0, 3 }.Select(i => manager.InventoryContent.transform.GetChild(i).GetChild(1).gameObject.activeSelf));
        Run("PressRemoveSelectedItems");
        Run("PressNoThrowAway");
        Run("click InventoryContent/0");
        Run("click InventoryContent/3");
        Run("PressRemoveSelectedItems");
        Run("PressYesThrowItem");
        Assert.Equal(new[] { 2000, 3000, 5000 }, Ids(group.GetItemsInInventory()));
        Assert.Equal("3/" + group.GetMaxCarryValue(), Text(manager.InventoryUI.transform.GetChild(3).gameObject));
        Assert.Equal(1, manager.itemThrowAwaySound.timesPlayed);

        // The binoculars being dragged fit a utility slot, not the weapon slot.
        Run("OnClick_CharacterCard 1");
        Run("drag InventoryContent/2");
        Assert.True(manager.IsInventoryItemDraggedUtility());
        Assert.False(manager.IsInventoryItemDraggedWeapon());
        Run("drop characterStatsPanel/18");
        Assert.Equal(3, group.GetItemsInInventory().Count);

        // The pistol dropped on the secondary weapon slot is the alternative weapon.
        CharacterStats survivor = group.GetListOfCharacters()[1];
        Assert.Contains("no tiene arma alternativa", Run("SwapToTheAlternativeWeapon 1"));
        Run("drag InventoryContent/1");
        Run("drop characterStatsPanel/56");
        Assert.Equal(new[] { 2000, 5000 }, Ids(group.GetItemsInInventory()));
        Run("SwapToTheAlternativeWeapon 1");
        Assert.Equal(3000, survivor.EquipmentWeaponItem.GetItemID());

        Run("PressAutoFeed");
        Assert.True(survivor.hasAutoFeed);
        Assert.Equal("ON", Text(manager.characterStatsPanel.transform.GetChild(26).GetChild(3).gameObject));
        Run("enter characterStatsPanel/18");
        Assert.Equal(survivor.EquipmentWeaponItem.GetItemName(1), Text(manager.TooltipItemSlot.transform.GetChild(1).gameObject));

        // The group's swap button and the card's damage carry their tooltips.
        Run("enter ButtonSwapAll");
        Assert.Equal("Cambia al arma alternativa de todos los miembros del grupo.", Text(manager.TooltipOneLine.transform.GetChild(0).gameObject));
        Run("enter characterStatsPanel/22");
        Item weapon = survivor.EquipmentWeaponItem;
        Assert.Contains(" -> " + weapon.GetMinAttackBonus() + "-" + weapon.GetMaxAttackBonus(), Text(manager.TooltipButton.transform.GetChild(1).gameObject));
        Run("exit characterStatsPanel/22");
        Assert.False(manager.TooltipButton.activeSelf);

        Run("OnClick_CloseInventory");
        Assert.False(manager.InventoryUI.activeSelf);
    }

    [Fact]
    public void TheItemTooltipButtonsEquipUnequipUseGroupAndDiscard()
    {
        Start(7, 1);
        group.ClearInventory(); // these jobs start from an empty inventory, not the start's tent
        foreach (CharacterStats character in group.GetListOfCharacters()) character.GetPerkList().Remove(50); // no doctor
        Give(group.GetItemsInInventory(), 2000, 3000, 5013, 6000, 6010, 100, 100);
        int front = group.currentIndexOfFrontCharacter;
        CharacterStats survivor = group.GetListOfCharacters()[front];
        Run("OnClick_OpenInventory true");
        Run("OnClick_CharacterCard " + front);
        GameObject Button(int child) => manager.TooltipItemSlot.transform.GetChild(child).gameObject;

        // The knife is equipped from its tooltip and is the group's weapon on the map; the pistol
        // goes to the secondary slot; the prosthesis needs an amputee.
        Run("enter InventoryContent/0");
        Assert.Equal("equipar", Text(Button(6).transform.GetChild(0).gameObject));
        Run("PressItemTooltipButton 6");
        Assert.Equal(2000, survivor.EquipmentWeaponItem.GetItemID());
        Assert.Equal(manager.meleeWeaponsInGameSprites[0], group.characterWeapon.GetComponent<SpriteRenderer>().sprite);
        Run("enter InventoryContent/0");
        Run("PressItemTooltipButton 10");
        Assert.Equal(3000, survivor.EquipmentWeaponSecondaryItem.GetItemID());
        Run("enter InventoryContent/0");
        Assert.Contains("Solo el amputado", Run("PressItemTooltipButton 6"));

        // Unequipped, the knife goes back to the inventory.
        Run("enter characterStatsPanel/18");
        Assert.Equal("desequipar", Text(Button(6).transform.GetChild(0).gameObject));
        Run("PressItemTooltipButton 6");
        Assert.Null(survivor.EquipmentWeaponItem);
        Assert.Equal(new[] { 5013, 6000, 6010, 100, 100, 2000 }, Ids(group.GetItemsInInventory()));

        // The survivor eats; the medic bag needs a doctor.
        survivor.HungryLevel = 100;
        Run("enter InventoryContent/1");
        Assert.Equal("consumir", Text(Button(6).transform.GetChild(0).gameObject));
        Assert.Contains("consumado", Run("PressItemTooltipButton 6"));
        Assert.Equal(400, survivor.HungryLevel);
        Run("enter InventoryContent/1");
        Assert.Contains("Solo el Médico", Run("PressItemTooltipButton 6"));

        // The two ammo stacks are grouped; the prosthesis is discarded after a confirmation.
        Run("enter InventoryContent/2");
        Assert.True(Button(9).activeSelf);
        Run("PressItemTooltipButton 9");
        Assert.Equal(new[] { 5013, 6010, 100, 2000 }, Ids(group.GetItemsInInventory()));
        Assert.Equal(200, group.GetItemsInInventory()[2].GetQuantity());
        Run("enter InventoryContent/0");
        Run("PressItemTooltipButton 7");
        Assert.True(manager.InventoryUI.transform.GetChild(15).gameObject.activeSelf);
        Run("PressYesThrowItem");
        Assert.Equal(new[] { 6010, 100, 2000 }, Ids(group.GetItemsInInventory()));
    }

    [Fact]
    public void TheCampStorageTabTransfersItemsAndScrapsThemOnConfirmation()
    {
        Start(7, 1);
        group.ClearInventory(); // these jobs start from an empty inventory, not the start's tent
        Location camp = BuildCampAt(map.GetGrid().Points.First(IsFree));
        Give(group.GetItemsInInventory(), 2000, 3000, 4000);
        Give(camp.GetItemsInInventory(), 5000, 5001);
        Run("OnClick_ManageEncampment");
        Run("PressButtonSetStorage");

        // A storage item clicked, then two group items: the transfer moves the group's.
        Run("click EncampmentStorageStuffHolder/3/0");
        Run("click EncampmentStorageStuffHolder/2/0");
        Run("click EncampmentStorageStuffHolder/2/2");
        Run("PressTransferItems");
        Assert.Equal(new[] { 3000 }, Ids(group.GetItemsInInventory()));
        Assert.Equal(new[] { 5000, 5001, 2000, 4000 }, Ids(camp.GetItemsInInventory()));

        // A full group takes nothing from storage.
        while (!group.InventoryIsFull()) group.GetItemsInInventory().Add(new Item(1100));
        Run("enter EncampmentStorageStuffHolder/3/0");
        Assert.Contains("No se puede transferir", Run("PressItemTooltipButton 6"));
        Assert.Equal(4, camp.GetItemsInInventory().Count);
        group.RemoveItemsWithId(1100);

        Run("PressConfirmToScrap 0");
        Assert.True(manager.IsScrapConfirmation());
        Assert.True(ES2.Load<bool>("settings.txt?tag=scrapConfirmation"));
        Run("enter EncampmentStorageStuffHolder/3/0");
        Run("PressItemTooltipButton 7");
        Assert.True(manager.EncampmentStorageStuffHolder.transform.GetChild(9).gameObject.activeSelf);
        Run("PressConfirmScrapNo");
        Assert.False(manager.EncampmentStorageStuffHolder.transform.GetChild(9).gameObject.activeSelf);
        Assert.Equal(4, camp.GetItemsInInventory().Count);

        // With the confirmation off the group's pistol is scrapped at once; resources can't be.
        Run("PressConfirmToScrap 1");
        Assert.False(ES2.Load<bool>("settings.txt?tag=scrapConfirmation"));
        int[] before = Resources(camp);
        Run("enter EncampmentStorageStuffHolder/2/0");
        Run("PressItemTooltipButton 7");
        Assert.Empty(group.GetItemsInInventory());
        Assert.Equal(before.Zip(new Item(3000).GetCost(), (had, cost) => had + cost / 2), Resources(camp));
        Assert.Equal(1, manager.ScrapItemSound1.timesPlayed + manager.ScrapItemSound2.timesPlayed
            + manager.ScrapItemSound3.timesPlayed + manager.ScrapItemSound4.timesPlayed);
        // Wood can't be scrapped: its tooltip offers no scrap button; taken from storage, it moves.
        Give(camp.GetItemsInInventory(), 1001);
        Run("PressButtonSetStorage");
        Run("enter EncampmentStorageStuffHolder/3/4");
        Assert.False(manager.TooltipItemSlot.transform.GetChild(7).gameObject.activeSelf);
        Run("click EncampmentStorageStuffHolder/3/4");
        Run("PressTransferItems");
        Assert.Equal(new[] { 1001 }, Ids(group.GetItemsInInventory()));
        Assert.Equal(4, camp.GetItemsInInventory().Count);
    }

    [Fact]
    public void AGroupSplitsOffASurvivorWithItemsAndJoinsItAgain()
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

        // The first survivor, dragged across and back, is the last card; dragged across again,
        // two items go with them and one comes back.
        Run("drag SplitJoinListOfCharactersSelected/0");
        Run("drop SplitJoinListOfCharactersDestiny");
        Run("drag SplitJoinListOfCharactersDestiny/0");
        Run("drop SplitJoinListOfCharactersSelected");
        Run("enter SplitJoinListOfCharactersSelected/2");
        Assert.Equal(survivors[0].CharacterName, Text(manager.SplitJoinCharacterCardInfo.transform.GetChild(1).gameObject));
        Run("drag SplitJoinListOfCharactersSelected/2");
        Run("drop SplitJoinListOfCharactersDestiny");
        Assert.False(manager.SplitJoinListOfCharactersSelected.transform.GetChild(2).gameObject.activeSelf);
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

        // The survivor splits off again with nothing, and is then handed one item more than they
        // carry: after the confirmation their group keeps only what they can carry.
        Run("SelectNextPlayerGroup");
        group.ResetActionPoints();
        Run("OnPressSplitJoinGroup");
        Run("click MapGenerator/" + map.GetGrid()[here].numberInGrid);
        Run("drag SplitJoinListOfCharactersSelected/0");
        Run("drop SplitJoinListOfCharactersDestiny");
        Run("PressAcceptSplitJoinPanel");
        Run("PressYesSplitJoinQuestionConfirmation");
        CharacterGroup alone = map.ReturnCharacterGroupIn(here).GetComponent<CharacterGroup>();
        Assert.Equal(new[] { survivors[0] }, alone.GetListOfCharacters());
        group.ResetActionPoints();
        Run("OnPressSplitJoinGroup");
        Run("click MapGenerator/" + map.GetGrid()[here].numberInGrid);
        Run("ConfirmAction_OpenSplitJoin");
        for (int i = 0; i <= survivors[0].GetCarryValueOfCharacter(); i++) Run("click SplitJoinItemsInCharacterSelected/0");
        Run("PressAcceptSplitJoinPanel");
        Assert.True(manager.SplitJoinQuestionConfirmation.activeSelf);
        Run("PressYesSplitJoinQuestionConfirmation");
        Assert.Equal(survivors[0].GetCarryValueOfCharacter(), alone.GetItemsInInventory().Count);
    }

    [Fact]
    public void AGroupStoresItemsAtItsCampAndTakesResourcesBack()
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

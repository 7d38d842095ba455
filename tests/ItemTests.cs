/*
 * Builds items from catalogue numbers and checks what each number fills in: names in three
 * languages, item type, a six-part cost and the weapon flags. It also checks that a mod can change
 * those flags, that an unknown number gives a nameless melee item, and that ammunition carries a
 * quantity which copying does not keep.
 */
using Xunit;

public class ItemTests
{
    [Fact]
    public void CatalogueFillsFirearmAndMeleeEntries()
    {
        var handgun = new Item(3000);
        // GetItemName takes a language index from 0 to 2, and indices 1 and 2 give the same word
        // for this item.
        Assert.Equal(("Handgun", "Pistola", "Pistola"), (handgun.GetItemName(0), handgun.GetItemName(1), handgun.GetItemName(2)));
        Assert.Equal(Item.TypeOfItem.isFireArm, handgun.GetTypeOfItem());
        // Six counts, compared element by element and in order.
        Assert.Equal(new[] { 0, 6, 4, 4, 0, 0 }, handgun.GetCost());
        Assert.True(handgun.IsFirearm() && handgun.IsLoudFirearm() && !handgun.IsMelee() && handgun.IsScrapable());
        // Filling mod slot 1 with value 2 silences the handgun, and IsLoudFirearm then turns
        // false.
        handgun.SetMod(1, 2);
        Assert.True(handgun.GetIsSilenced());
        Assert.False(handgun.IsLoudFirearm());

        var knife = new Item(2000);
        Assert.Equal("Cuchillo", knife.GetItemName(1));
        Assert.Equal((2, 8), (knife.GetMinAttackBonus(), knife.GetMaxAttackBonus()));
        Assert.True(knife.IsMelee() && !knife.IsFirearm() && !knife.IsLoudFirearm());
    }

    [Fact]
    public void UnknownNumberStaysMeleeWithNoName()
    {
        var unknown = new Item(12345);
        Assert.Equal(Item.TypeOfItem.isMelee, unknown.GetTypeOfItem());
        // No catalogue entry matches, so the type keeps its melee value and the name stays null.
        Assert.Null(unknown.GetItemName(0));
        Assert.True(unknown.IsScrapable());
    }

    [Fact]
    public void AmmoIsStackedAndNotScrapableAndCopiesRestartTheStack()
    {
        var ammo = new Item(100);
        Assert.Equal(100, ammo.GetQuantity());
        Assert.False(ammo.IsScrapable());
        ammo.InsertQuantity(-30);
        Assert.Equal(70, ammo.GetQuantity());
        // A copy built from the 70-round stack reports 100, so quantity is restarted rather than
        // carried over.
        Assert.Equal(100, new Item(ammo).GetQuantity());
    }
}

namespace LocationTypes
{
    /// <summary>
    /// Values compared with Location.GetTypeOfLocation(). cleaning to junk are 0 to 7, in the order
    /// of the explore dropdowns (children 2 to 9 of a character row), which isCharacterSetToExplore
    /// reads by the plain numbers 0 to 7. gasstation is 1, the type the location panel titles as the
    /// gas station, so it shares its value with basecamp.
    /// </summary>
    public enum LocationTypes
    {
        cleaning = 0,
        basecamp = 1,
        home = 2,
        hospital = 3,
        warehouse = 4,
        supermarket = 5,
        office = 6,
        junk = 7,
        gasstation = 1
    }
}

namespace LocationActionZones
{
    /// <summary>
    /// endGame is action number 0 of RefreshLocationActionArea, the runway task. cleaning is zone
    /// type 19, the zone type that labels an exploring character as cleaning.
    /// </summary>
    public enum LocationActionZones
    {
        endGame = 0,
        cleaning = 19
    }
}

using Gamelogic.Grids;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

/// <summary>
/// A place on the map: a city, gas station, hospital and so on, the player's encampment (type 5)
/// or an NPC gang's encampment (type 9). It holds stored items and resources, and for encampments
/// the buildings, crafting and defence.
/// </summary>
public class Location : MonoBehaviour
{
    /// <summary>
    /// The buildings of an encampment, in the order of GameManager.EncampmentBuildings and of the
    /// rows of the building cost tables.
    /// </summary>
    public enum PossibleBuildingsForEncampment
    {
        CansAndWires,
        Watchtower,
        MotionSensors,
        Walls,
        Gate,           // 4, the spiked wall
        WireFence,
        ElectricFence,
        Traps,
        Reinforcement,  // 8, the wooden houses, where resting survivors recover
        SolarPanels,
        Gym,
        Library,
        Workshop,
        Laboratory,
        RadioTower,
        WaterTower
    }

    const int numberOfBuildings = 16;

    // Stored item ids of the advanced radio tower parts, and how many of each the upgrade takes
    // (the counts RefreshRadioPanel asks for).
    const int transmissorItemID = 1007;
    const int militaryCodesItemID = 1008;
    const int satDishItemID = 1009;
    const int satDishesForAdvancedRadioTower = 3;
    const int transmissorsForAdvancedRadioTower = 1;
    const int militaryCodesForAdvancedRadioTower = 1;

    // Defence each building gives at full condition, as the building panel tells the player.
    const int wallsDefense = 200;
    const int concreteWallDefense = 500;
    const int spikedWallDefense = 150;
    const int wireFenceDefense = 300;

    /// <summary>
    /// Condition a building loses each time zombies get past the defences. The code gives no
    /// rule: a tenth of the full condition.
    /// </summary>
    const int damagePerZombieHit = 10;

    /// <summary>
    /// Explored value an area gains per explorer and turn; areas count as explored at 100.
    /// </summary>
    const float exploredPerTurn = 1f;
    const float fullyExplored = 100f;

    /// <summary>
    /// The label over the location: child 0 marks a group inside, child 4 is the icon (a gang's
    /// flag on its camp) and child 5 the name, which the locations list copies.
    /// </summary>
    public GameObject informationUI;
    public GameObject CallEffect;
    public GameObject constructionEffect;
    public GameObject razeEffect;

    /// <summary>
    /// The looks of the camp's buildings: child i is building i, shown once it is built. Child 0
    /// of the walls, houses, radio and water towers is the base look and child 1 the upgraded one;
    /// child 1 of the electric fence sparks while the fence is live.
    /// </summary>
    public GameObject encampmentBuildings;

    /// <summary>
    /// Index of this location's cell among MapGenerator's children.
    /// </summary>
    public int locationPosition { get; set; }

    public PointyHexPoint myPointyHexPoint;

    /// <summary>
    /// Turns since the gang of an NPC encampment was wiped out; MapGenerator spawns a new one at 50.
    /// </summary>
    public int spawnNewGroupCounter;

    public bool isAutoCraftOn;
    public bool isEletricFenceOn;
    public bool isRadioOn;

    int typeOfLocation;
    int groupNameAndFlagIDAssociated;
    int encampmentLevel;
    int encampmentDefense;
    /// <summary>
    /// A gang's camp can be pillaged at 200, like a temp location's loot, so a new one can be at
    /// once; PressPillageEncampment sets it back to 0.
    /// </summary>
    int pillageCounter = 200;
    string campName = "";

    float location1ExploredValue, location2ExploredValue, location3ExploredValue, location4ExploredValue;
    float locationActionPercentage;

    List<Item> itemsInInventory = new List<Item>();

    int woodInNumber, constructionMaterialsNumber, toolsNumber, mechanicPiecesNumber, circuitsNumber, advancedToolsNumber;

    bool[] hasThisBuilding = new bool[numberOfBuildings];
    /// <summary>1 while the building is under construction, 0 otherwise.</summary>
    int[] isBuildingThisBuilding = new int[numberOfBuildings];
    /// <summary>Build time left per building; it goes back to 100 when a building is finished.</summary>
    int[] currentTimesBuildings = NewFilledArray(100);
    int[] timesToFinishBuilding = NewFilledArray(100);
    /// <summary>Full condition per building; currentBuildingCondition stays between 0 and it.</summary>
    int[] buildingCondition = NewFilledArray(100);
    int[] currentBuildingCondition = NewFilledArray(100);

    bool hasConcreteWall, hasConcreteHouses, hasAdvancedWaterTower, hasAdvancedRadioTower;

    int spikedWallKills, electricFenceKills, trapKills;

    Item itemBeingCrafted;
    Item medBeingCrafted;
    int currentTimeToFinishCrafting;
    int currentTimeToFinishMed;

    private MapGenerator mapGenerator;
    private GameManager gameManager;

    static int[] NewFilledArray(int value)
    {
        int[] array = new int[numberOfBuildings];
        for (int i = 0; i < array.Length; i++)
        {
            array[i] = value;
        }
        return array;
    }

    /// <summary>
    /// Needs objects tagged "generator" and "manager" in the scene, as TempLocation does.
    /// </summary>
    void Awake()
    {
        mapGenerator = GameObject.FindGameObjectWithTag("generator").GetComponent<MapGenerator>();
        gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
    }

    #region Location
    public int GetTypeOfLocation()
    {
        return typeOfLocation;
    }

    /// <summary>
    /// The map sets the type when it places the location: 0 city, 1 gas station, 2 town, 3
    /// research center, 4 military base, 5 the player's encampment, 6 power plant, 7 prison, 8
    /// factory, 9 a gang's encampment, 10 airport. A gang's camp starts at level 1 (the code
    /// gives no rule): a raid or a raze takes it to 0, and razing a level 0 camp takes it off the
    /// map.
    /// </summary>
    public void SetTypeOfLocation(int typeToSet)
    {
        typeOfLocation = typeToSet;
        if (typeOfLocation == 9)
        {
            encampmentLevel = 1;
        }
    }

    public List<Item> GetItemsInInventory()
    {
        return itemsInInventory;
    }

    /// <summary>
    /// Brings the stored items of the given Item.TypeOfItem to the front; both parts keep their
    /// order.
    /// </summary>
    public void SortInventoryBy(int typeOfItem)
    {
        List<Item> sorted = new List<Item>();
        foreach (Item item in itemsInInventory)
        {
            if ((int)item.GetTypeOfItem() == typeOfItem)
            {
                sorted.Add(item);
            }
        }
        foreach (Item item in itemsInInventory)
        {
            if ((int)item.GetTypeOfItem() != typeOfItem)
            {
                sorted.Add(item);
            }
        }
        itemsInInventory.Clear();
        itemsInInventory.AddRange(sorted);
    }

    public float GetLocation1ExploredValue()
    {
        return location1ExploredValue;
    }

    public float GetLocation2ExploredValue()
    {
        return location2ExploredValue;
    }

    public float GetLocation3ExploredValue()
    {
        return location3ExploredValue;
    }

    public float GetLocation4ExploredValue()
    {
        return location4ExploredValue;
    }

    public float GetLocationActionPercentage()
    {
        return locationActionPercentage;
    }

    /// <summary>
    /// The mean explored value of this location's areas, each counted up to 100.
    /// </summary>
    public float GetPercentageOfExploredLocation()
    {
        int numberOfAreas = CharacterStats.zoneTypesOfLocation[typeOfLocation].Length;
        if (numberOfAreas == 0)
        {
            return 0;
        }
        float total = 0;
        for (int area = 0; area < numberOfAreas; area++)
        {
            float explored = GetExploredValueOfArea(area);
            if (explored > fullyExplored)
            {
                explored = fullyExplored;
            }
            total += explored;
        }
        return total / numberOfAreas;
    }

    /// <summary>
    /// Raises the explored value of the zone a character explores, zoneType being the character's
    /// location zone type: one of this location's loot areas, or the action area (cleaning).
    /// </summary>
    public void IncreaseExploredAreas(int zoneType)
    {
        if (zoneType == (int)LocationActionZones.LocationActionZones.cleaning)
        {
            locationActionPercentage += exploredPerTurn;
            return;
        }
        switch (GetAreaOfZoneType(zoneType))
        {
            case 0:
                location1ExploredValue += exploredPerTurn;
                break;
            case 1:
                location2ExploredValue += exploredPerTurn;
                break;
            case 2:
                location3ExploredValue += exploredPerTurn;
                break;
            case 3:
                location4ExploredValue += exploredPerTurn;
                break;
        }
    }

    /// <summary>
    /// True once the area of this zone type has reached 100; a zone type this location does not
    /// have is never explored.
    /// </summary>
    public bool IsAlreadyExplored(int zoneType)
    {
        int area = GetAreaOfZoneType(zoneType);
        return area != -1 && GetExploredValueOfArea(area) >= fullyExplored;
    }

    /// <summary>
    /// The loot area (0 to 3) of this location that has the zone type, or -1.
    /// </summary>
    int GetAreaOfZoneType(int zoneType)
    {
        return System.Array.IndexOf(CharacterStats.zoneTypesOfLocation[typeOfLocation], zoneType);
    }

    float GetExploredValueOfArea(int area)
    {
        switch (area)
        {
            case 0:
                return location1ExploredValue;
            case 1:
                return location2ExploredValue;
            case 2:
                return location3ExploredValue;
            default:
                return location4ExploredValue;
        }
    }

    /// <summary>
    /// Takes the mark of a group inside off the label, for a group about to leave or be split.
    /// </summary>
    public void HideGroupInsideIn()
    {
        informationUI.transform.GetChild(0).gameObject.SetActive(false);
    }

    public void SetChopperArrive()
    {
        gameManager.chopperSound.Play();
    }

    public void SetChopperDeparture()
    {
        gameManager.chopperSound.Play();
    }

    public void SetPlaneEvacuationDeparture()
    {
        gameManager.planeDepartureSound.Play();
    }

    /// <summary>
    /// Runs each turn no zombie stands next to the camp: the buildings lose the tint of the last
    /// hit and show as they stand.
    /// </summary>
    public void RefreshForVisuals()
    {
        RefreshEncampmentBuildings();
    }
    #endregion

    #region NPC encampment
    public int GetGroupNameAndFlagIDAssociated()
    {
        return groupNameAndFlagIDAssociated;
    }

    public void SetGroupNameAndFlagIDAssociated(int groupID)
    {
        groupNameAndFlagIDAssociated = groupID;
    }

    /// <summary>
    /// No gang with this camp's name and flag is left on the map.
    /// </summary>
    public bool IsNPCEncampmentOwnersDeath()
    {
        return !mapGenerator.HasNPCSurvivorWithThisID(groupNameAndFlagIDAssociated);
    }

    /// <summary>
    /// Shows the owning gang's flag on the encampment, tinted by its reputation tier (0 to 2) in
    /// the colours of the gang's own marker: dark red, grey, cyan.
    /// </summary>
    public void UpdateReputationOfGroupOwner(int reputationTier, int flagID)
    {
        SpriteRenderer flag = informationUI.transform.GetChild(4).GetComponent<SpriteRenderer>();
        flag.sprite = gameManager.gangFlagSprites[flagID];
        switch (reputationTier)
        {
            case 0:
                flag.color = new Color(0.5f, 0, 0);
                break;
            case 1:
                flag.color = new Color(0.75f, 0.75f, 0.75f);
                break;
            case 2:
                flag.color = new Color(0, 0.75f, 0.75f);
                break;
        }
    }

    public int GetEncampmentLevel()
    {
        return encampmentLevel;
    }

    public int GetPillageCounter()
    {
        return pillageCounter;
    }

    public void SetPillageCounter(int value)
    {
        pillageCounter = value;
    }

    /// <summary>
    /// Sets up the player's camp at a level; WalkableNodeCell.SetPlayerEncampmentLevel.
    /// </summary>
    public void SetEncampmentLevel(int level)
    {
        encampmentLevel = level;
    }

    /// <summary>
    /// A raid takes the camp down a level, never below 0. Callers read the level first, so the
    /// loot is that of the level raided.
    /// </summary>
    public void RaidAnNPCEncampment()
    {
        if (encampmentLevel > 0)
        {
            encampmentLevel--;
        }
    }

    /// <summary>
    /// Razing is offered only once the owners are dead: their gang's return (50 turns, counted by
    /// MapGenerator) starts over.
    /// </summary>
    public void GetRazed()
    {
        spawnNewGroupCounter = 0;
    }
    #endregion

    #region Resources
    public int GetWoodInNumber()
    {
        return woodInNumber;
    }

    public int GetConstructionMaterialsNumber()
    {
        return constructionMaterialsNumber;
    }

    public int GetToolsNumber()
    {
        return toolsNumber;
    }

    public int GetMechanicPiecesNumber()
    {
        return mechanicPiecesNumber;
    }

    public int GetCircuitsNumber()
    {
        return circuitsNumber;
    }

    public int GetAdvancedToolsNumber()
    {
        return advancedToolsNumber;
    }

    public void SubtractWood()
    {
        woodInNumber--;
    }

    public void SubtractConstructionMaterials()
    {
        constructionMaterialsNumber--;
    }

    public void SubtractTools()
    {
        toolsNumber--;
    }

    public void SubtractMechanicPieces()
    {
        mechanicPiecesNumber--;
    }

    public void SubtractCircuits()
    {
        circuitsNumber--;
    }

    public void SubtractAdvancedTools()
    {
        advancedToolsNumber--;
    }

    /// <summary>
    /// Adds one unit of a resource item (1001 to 1006, the items Item.isUseResource accepts) to
    /// the stock. Any other item adds nothing.
    /// </summary>
    public void AddResourceToLocation(Item resource)
    {
        switch (resource.GetItemID())
        {
            case 1001:
                woodInNumber++;
                break;
            case 1002:
                constructionMaterialsNumber++;
                break;
            case 1003:
                circuitsNumber++;
                break;
            case 1004:
                mechanicPiecesNumber++;
                break;
            case 1005:
                toolsNumber++;
                break;
            case 1006:
                advancedToolsNumber++;
                break;
        }
    }

    /// <summary>
    /// Takes the given amounts from the stock, with no check: callers check first.
    /// </summary>
    public void SpendResources(int wood, int constructionMaterials, int tools, int mechanicPieces, int circuits, int advancedTools)
    {
        woodInNumber -= wood;
        constructionMaterialsNumber -= constructionMaterials;
        toolsNumber -= tools;
        mechanicPiecesNumber -= mechanicPieces;
        circuitsNumber -= circuits;
        advancedToolsNumber -= advancedTools;
    }

    /// <summary>
    /// Adds amounts in the order SpendResources takes them.
    /// </summary>
    void AddResources(int[] amounts)
    {
        woodInNumber += amounts[0];
        constructionMaterialsNumber += amounts[1];
        toolsNumber += amounts[2];
        mechanicPiecesNumber += amounts[3];
        circuitsNumber += amounts[4];
        advancedToolsNumber += amounts[5];
    }

    /// <summary>
    /// Turns a scrapped item into resources for this location. The code gives no rule: half of
    /// the item's crafting cost (rounded down, in the order SpendResources takes it) comes back,
    /// and an item that would give nothing gives one construction material.
    /// </summary>
    public void AddScrappedItem(int itemID)
    {
        int[] cost = new Item(itemID).GetCost();
        int[] returned = new int[cost.Length];
        int total = 0;
        for (int i = 0; i < cost.Length; i++)
        {
            returned[i] = cost[i] / 2;
            total += returned[i];
        }
        if (total == 0)
        {
            returned[1] = 1;
        }
        AddResources(returned);
    }
    #endregion

    #region Buildings
    public bool GetHasThisBuilding(int building)
    {
        return hasThisBuilding[building];
    }

    public void SetHasThisBuilding(int building, bool value)
    {
        hasThisBuilding[building] = value;
    }

    public int GetIsBuildingThisBuilding(int building)
    {
        return isBuildingThisBuilding[building];
    }

    public void SetIsBuildingThisBuilding(int building, int value)
    {
        isBuildingThisBuilding[building] = value;
    }

    public int GetCurrentTimesBuildings(int building)
    {
        return currentTimesBuildings[building];
    }

    public void SetCurrentTimesBuildings(int building, int value)
    {
        currentTimesBuildings[building] = value;
    }

    public int GetTimesToFinishBuilding(int building)
    {
        return timesToFinishBuilding[building];
    }

    public int GetBuildingCondition(int building)
    {
        return buildingCondition[building];
    }

    public int GetCurrentBuildingCondition(int building)
    {
        return currentBuildingCondition[building];
    }

    /// <summary>
    /// Takes damage off the building's condition; a negative damage repairs it. The result stays
    /// between 0 and the full condition, so -1000 restores the building fully.
    /// </summary>
    public void SetCurrentBuildingCondition(int building, int damage)
    {
        int condition = currentBuildingCondition[building] - damage;
        if (condition > buildingCondition[building])
        {
            condition = buildingCondition[building];
        }
        if (condition < 0)
        {
            condition = 0;
        }
        currentBuildingCondition[building] = condition;
    }

    /// <summary>
    /// After a repair: the building no longer looks damaged, and a repaired wall, gate or fence
    /// gives its defence again.
    /// </summary>
    public void CheckForVisualRepair(int building)
    {
        RefreshBuildingLook(building);
        UpdateEncampmentDefense();
    }

    /// <summary>
    /// Zombies that got past the defences damage one built building, picked at random.
    /// </summary>
    public void DamageRandomBuildings()
    {
        List<int> builtBuildings = new List<int>();
        for (int i = 0; i < numberOfBuildings; i++)
        {
            if (hasThisBuilding[i])
            {
                builtBuildings.Add(i);
            }
        }
        if (builtBuildings.Count == 0)
        {
            return;
        }
        SetCurrentBuildingCondition(builtBuildings[Random.Range(0, builtBuildings.Count)], damagePerZombieHit);
        RefreshEncampmentBuildings();
    }

    /// <summary>
    /// Shows the camp's buildings as they stand (built, upgraded, damaged, the fence live) and
    /// updates the defence they give.
    /// </summary>
    public void RefreshEncampmentBuildings()
    {
        for (int i = 0; i < numberOfBuildings; i++)
        {
            RefreshBuildingLook(i);
        }
        UpdateEncampmentDefense();
    }

    /// <summary>
    /// A building below half its condition shows darkened, as the manager offers its repair then.
    /// </summary>
    void RefreshBuildingLook(int building)
    {
        GameObject look = encampmentBuildings.transform.GetChild(building).gameObject;
        look.SetActive(hasThisBuilding[building]);
        if (currentBuildingCondition[building] < buildingCondition[building] / 2)
        {
            look.GetComponent<SpriteRenderer>().color = new Color(0.5f, 0.5f, 0.5f);
        }
        else
        {
            look.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1);
        }

        bool isUpgraded = false;
        switch ((PossibleBuildingsForEncampment)building)
        {
            case PossibleBuildingsForEncampment.Walls:
                isUpgraded = hasConcreteWall;
                break;
            case PossibleBuildingsForEncampment.Reinforcement:
                isUpgraded = hasConcreteHouses;
                break;
            case PossibleBuildingsForEncampment.RadioTower:
                isUpgraded = hasAdvancedRadioTower;
                break;
            case PossibleBuildingsForEncampment.WaterTower:
                isUpgraded = hasAdvancedWaterTower;
                break;
            case PossibleBuildingsForEncampment.ElectricFence:
                look.transform.GetChild(1).gameObject.SetActive(isEletricFenceOn && GetIsPoweredEncampment());
                return;
            default:
                return;
        }
        look.transform.GetChild(0).gameObject.SetActive(!isUpgraded);
        look.transform.GetChild(1).gameObject.SetActive(isUpgraded);
    }

    public bool GetHasConcreteWall()
    {
        return hasConcreteWall;
    }

    public void SetHasConcreteWall(bool value)
    {
        hasConcreteWall = value;
    }

    public bool GetHasConcreteHouses()
    {
        return hasConcreteHouses;
    }

    public void SetHasConcreteHouses(bool value)
    {
        hasConcreteHouses = value;
    }

    public bool GetHasAdvancedWaterTower()
    {
        return hasAdvancedWaterTower;
    }

    public void SetHasAdvancedWaterTower(bool value)
    {
        hasAdvancedWaterTower = value;
    }

    public bool GetHasAdvancedRadioTower()
    {
        return hasAdvancedRadioTower;
    }

    public void SetHasAdvancedRadioTower(bool value)
    {
        hasAdvancedRadioTower = value;
    }

    public bool HasRadioTower()
    {
        return hasThisBuilding[(int)PossibleBuildingsForEncampment.RadioTower];
    }

    public bool HasWaterTower()
    {
        return hasThisBuilding[(int)PossibleBuildingsForEncampment.WaterTower];
    }

    /// <summary>
    /// Powered once the solar panels are built.
    /// </summary>
    public bool GetIsPoweredEncampment()
    {
        return hasThisBuilding[(int)PossibleBuildingsForEncampment.SolarPanels];
    }

    /// <summary>
    /// The name shows on the camp's label too, where the locations list reads it.
    /// </summary>
    public void SetCampName(string name)
    {
        campName = name;
        informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = name;
    }

    public string GetCampName()
    {
        return campName;
    }
    #endregion

    #region Advanced radio tower
    public int GetNumberOfSatDishes()
    {
        return CountItemsWithID(satDishItemID);
    }

    public int GetNumberOfMilitaryCodes()
    {
        return CountItemsWithID(militaryCodesItemID);
    }

    public int GetNumberOfTransmissor()
    {
        return CountItemsWithID(transmissorItemID);
    }

    int CountItemsWithID(int itemID)
    {
        int count = 0;
        foreach (Item item in itemsInInventory)
        {
            if (item.GetItemID() == itemID)
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Takes the parts the advanced radio tower is built from out of the storage.
    /// </summary>
    public void RemoveAdvancedRadioTowerItems()
    {
        RemoveItemsWithID(satDishItemID, satDishesForAdvancedRadioTower);
        RemoveItemsWithID(transmissorItemID, transmissorsForAdvancedRadioTower);
        RemoveItemsWithID(militaryCodesItemID, militaryCodesForAdvancedRadioTower);
    }

    void RemoveItemsWithID(int itemID, int count)
    {
        for (int i = itemsInInventory.Count - 1; i >= 0 && count > 0; i--)
        {
            if (itemsInInventory[i].GetItemID() == itemID)
            {
                itemsInInventory.RemoveAt(i);
                count--;
            }
        }
    }
    #endregion

    #region Defence
    public int GetEncampmentDefense()
    {
        return encampmentDefense;
    }

    /// <summary>
    /// The defence left to absorb a zombie attack; while above 0 attacks hit the defences and not
    /// the buildings.
    /// </summary>
    public int GetDefensePoints()
    {
        return encampmentDefense;
    }

    /// <summary>
    /// The defence is what the built walls (or the concrete wall), the spiked wall and the wire
    /// fence give, each in proportion to its condition, so zombies wear it down by damaging them.
    /// </summary>
    public void UpdateEncampmentDefense()
    {
        int defense = 0;
        defense += DefenseOf(PossibleBuildingsForEncampment.Walls, hasConcreteWall ? concreteWallDefense : wallsDefense);
        defense += DefenseOf(PossibleBuildingsForEncampment.Gate, spikedWallDefense);
        defense += DefenseOf(PossibleBuildingsForEncampment.WireFence, wireFenceDefense);
        encampmentDefense = defense;
    }

    int DefenseOf(PossibleBuildingsForEncampment building, int fullDefense)
    {
        int i = (int)building;
        if (!hasThisBuilding[i])
        {
            return 0;
        }
        return fullDefense * currentBuildingCondition[i] / buildingCondition[i];
    }

    /// <summary>
    /// Under attack while a zombie group stands next to the camp.
    /// </summary>
    public bool isUnderAttack()
    {
        return mapGenerator.HasAnyZombieCharacterNextTo(myPointyHexPoint);
    }

    /// <summary>
    /// Zombies past the defences hit the camp: its buildings take a red tint until a turn with no
    /// zombie next to the camp (RefreshForVisuals).
    /// </summary>
    public void GetHitByZombies()
    {
        for (int i = 0; i < numberOfBuildings; i++)
        {
            if (hasThisBuilding[i])
            {
                encampmentBuildings.transform.GetChild(i).GetComponent<SpriteRenderer>().color = new Color(1, 0.5f, 0.5f);
            }
        }
    }

    /// <summary>
    /// Counts zombies the spiked wall (4), the electric fence (6) or the traps (7) killed, for the
    /// attack on the defences to report; other buildings count none.
    /// </summary>
    public void AddDefenseKills(int building, int kills)
    {
        switch ((PossibleBuildingsForEncampment)building)
        {
            case PossibleBuildingsForEncampment.Gate:
                spikedWallKills += kills;
                break;
            case PossibleBuildingsForEncampment.ElectricFence:
                electricFenceKills += kills;
                break;
            case PossibleBuildingsForEncampment.Traps:
                trapKills += kills;
                break;
        }
    }

    public int GetSpikedWallKills()
    {
        return spikedWallKills;
    }

    public int GetElectricFenceKills()
    {
        return electricFenceKills;
    }

    public int GetTrapKills()
    {
        return trapKills;
    }
    #endregion

    #region Crafting
    public Item GetItemBeingCrafted()
    {
        return itemBeingCrafted;
    }

    public void SetItemBeingCrafted(Item item)
    {
        itemBeingCrafted = item;
    }

    public Item GetMedBeingCrafted()
    {
        return medBeingCrafted;
    }

    public void SetMedBeingCrafted(Item item)
    {
        medBeingCrafted = item;
    }

    /// <summary>
    /// The item set to be crafted takes its own time to make.
    /// </summary>
    public void SetCraftTimesAccordingToItem()
    {
        currentTimeToFinishCrafting = itemBeingCrafted.GetTimeToMake();
    }

    public void SetCraftMedTimesAccordingToItem()
    {
        currentTimeToFinishMed = medBeingCrafted.GetTimeToMake();
    }

    public int GetCurrentTimeToFinishCrafting()
    {
        return currentTimeToFinishCrafting;
    }

    /// <summary>
    /// One turn of work: the time left goes down by the number of crafters working here.
    /// </summary>
    public void SetCurrentTimeToFinishCrafting(int numberOfCrafters)
    {
        currentTimeToFinishCrafting -= numberOfCrafters;
    }

    public int GetCurrentTimeToFinishMed()
    {
        return currentTimeToFinishMed;
    }

    /// <summary>
    /// Same as SetCurrentTimeToFinishCrafting, for the medicine being made.
    /// </summary>
    public void SetCurrentTimeToFinishCraftingMed(int numberOfCrafters)
    {
        currentTimeToFinishMed -= numberOfCrafters;
    }

    /// <summary>
    /// Stores a copy of the finished item. The item stays set as being crafted, so auto-craft can
    /// start it again.
    /// </summary>
    public void AddToInventoryItemBeingCrafted()
    {
        itemsInInventory.Add(new Item(itemBeingCrafted));
    }

    /// <summary>
    /// A cancelled craft gives back what starting it spent: the item's cost, in the order
    /// GameManager spends it (wood, construction materials, tools, mechanic pieces, circuits,
    /// advanced tools).
    /// </summary>
    public void ReturnCraftCost()
    {
        AddResources(itemBeingCrafted.GetCost());
    }

    public void ReturnCraftMedCost()
    {
        AddResources(medBeingCrafted.GetCost());
    }
    #endregion
}

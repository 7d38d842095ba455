using Gamelogic.Grids;
using System.Collections.Generic;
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

    // Stored item ids of the advanced radio tower parts.
    const int transmissorItemID = 1007;
    const int militaryCodesItemID = 1008;
    const int satDishItemID = 1009;

    public GameObject informationUI;
    public GameObject CallEffect;
    public GameObject constructionEffect;
    public GameObject razeEffect;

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
    int pillageCounter;
    string campName;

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

    static int[] NewFilledArray(int value)
    {
        int[] array = new int[numberOfBuildings];
        for (int i = 0; i < array.Length; i++)
        {
            array[i] = value;
        }
        return array;
    }

    #region Location
    public int GetTypeOfLocation()
    {
        return typeOfLocation;
    }

    /// <summary>
    /// The map sets the type when it places the location: 0 city, 1 gas station, 2 town, 3
    /// research center, 4 military base, 5 the player's encampment, 6 power plant, 7 prison, 8
    /// factory, 9 a gang's encampment, 10 airport.
    /// </summary>
    public void SetTypeOfLocation(int typeToSet)
    {
        typeOfLocation = typeToSet;
    }

    public List<Item> GetItemsInInventory()
    {
        return itemsInInventory;
    }

    public void SortInventoryBy(int typeOfItem)
    {
        throw new System.NotImplementedException();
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

    public float GetPercentageOfExploredLocation()
    {
        throw new System.NotImplementedException();
    }

    /// <summary>
    /// Raises the explored value of the zone a character explores, zoneType being the character's
    /// location zone type.
    /// </summary>
    public void IncreaseExploredAreas(int zoneType)
    {
        throw new System.NotImplementedException();
    }

    public bool IsAlreadyExplored(int zoneType)
    {
        throw new System.NotImplementedException();
    }

    public void HideGroupInsideIn()
    {
        throw new System.NotImplementedException();
    }

    public void SetChopperArrive()
    {
        throw new System.NotImplementedException();
    }

    public void SetChopperDeparture()
    {
        throw new System.NotImplementedException();
    }

    public void SetPlaneEvacuationDeparture()
    {
        throw new System.NotImplementedException();
    }

    public void RefreshForVisuals()
    {
        throw new System.NotImplementedException();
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

    public bool IsNPCEncampmentOwnersDeath()
    {
        throw new System.NotImplementedException();
    }

    /// <summary>
    /// Shows the owning gang's reputation tier (0 to 2) on the encampment.
    /// </summary>
    public void UpdateReputationOfGroupOwner(int reputationTier, int flagID)
    {
        throw new System.NotImplementedException();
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

    public void RaidAnNPCEncampment()
    {
        throw new System.NotImplementedException();
    }

    public void GetRazed()
    {
        throw new System.NotImplementedException();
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
    /// Turns a scrapped item into resources for this location.
    /// </summary>
    public void AddScrappedItem(int itemID)
    {
        throw new System.NotImplementedException();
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

    public void CheckForVisualRepair(int building)
    {
        throw new System.NotImplementedException();
    }

    public void DamageRandomBuildings()
    {
        throw new System.NotImplementedException();
    }

    public void RefreshEncampmentBuildings()
    {
        throw new System.NotImplementedException();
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

    public void SetCampName(string name)
    {
        campName = name;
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

    public void RemoveAdvancedRadioTowerItems()
    {
        throw new System.NotImplementedException();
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

    public void UpdateEncampmentDefense()
    {
        throw new System.NotImplementedException();
    }

    public bool isUnderAttack()
    {
        throw new System.NotImplementedException();
    }

    public void GetHitByZombies()
    {
        throw new System.NotImplementedException();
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

    public void SetCraftTimesAccordingToItem()
    {
        throw new System.NotImplementedException();
    }

    public void SetCraftMedTimesAccordingToItem()
    {
        throw new System.NotImplementedException();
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

    public void ReturnCraftCost()
    {
        throw new System.NotImplementedException();
    }

    public void ReturnCraftMedCost()
    {
        throw new System.NotImplementedException();
    }
    #endregion
}

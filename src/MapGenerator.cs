using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Gamelogic.Grids;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;
using Gamelogic;
using TMPro;

public partial class MapGenerator : MonoBehaviour
{
    public GameManager gameManager;

    // The hex map: one WalkableNodeCell per point.
    public PointyHexGrid<WalkableNodeCell> grid;

    // Every character group on the map (player, NPC survivors, zombies), active or waiting to be
    // reused; locations and temp locations likewise, each a GameObject carrying the component.
    public List<GameObject> listOfCharacterGroups = new List<GameObject>();
    public List<GameObject> listOfLocations = new List<GameObject>();
    public List<GameObject> listOfTempLocations = new List<GameObject>();

    [System.NonSerialized]
    public GameObject selectedCharacterGroup;
    public bool HasSelectedPlayerCharacterGroup;

    // Offset from a cell's position to the position of a group standing on it.
    public Vector3 characterVecCompensator;
    // Tint of sprites that lie outside every player group's line of sight.
    public Color outOfSightValue = new Color(0.45f, 0.45f, 0.45f, 1f);
    public Sprite[] roadsSprites;

    // Starts at 1: the first click on next turn makes it 2.
    int turnCounter = 1;
    // The brute comes every 50 turns; each evacuation countdown lasts 10 turns; a patrol keeps
    // within 3 cells of its centre.
    public int turnToSpawnBossBrute = 50;
    public int maxturnsEvacuationFinal1 = 10;
    public int maxturnsEvacuationFinal2 = 10;
    public int patrolMaxRange = 3;

    public bool alreadyPlaneEmergencyRadio;
    public bool alreadyPlaneCrashEvent;
    public int planePlaneCrashTimer;
    int currentSuppliesActive;

    bool hasFinishPlayerMove;
    bool hasLose;
    int currentRainLevel;

    // "eventId;groupIndex;characterIndex" of the event in progress, kept for saving.
    string infoOnEvent = "";
    List<int> possibleEventsToHappenExploring = new List<int>();
    List<int> possibleEventsMaxCharLimitHappenExploring = new List<int>();

    // What the scene holds for the map: the prefabs of a hex cell, a location, a temp location and
    // a group, the map's size in cells and a cell's size in world units.
    public GameObject cellPrefab, locationPrefab, tempLocationPrefab, characterGroupPrefab;
    public int mapWidth = 24, mapHeight = 18;
    public Vector2 cellSize = new Vector2(100, 86);

    // Test switches.
    public bool testForEvents;
    public bool isTestForPlaneEvent;
    public bool hasInstantBuilding;

    // The kinds of horde that wander the map; attackers (3) come only where something draws them:
    // the tutorial's scripted attack and an event's alarm.
    static readonly int[] wanderingHordeTypes = { 0, 1, 2, 4 };

    #region Start

    void Awake()
    {
        gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
    }

    void Start()
    {
        GenerateMap();
    }

    /// <summary>
    /// Lays out the map: a rectangle of hex cells crossed by a road along the middle row and a road
    /// down the middle column, the locations on the roads, temp locations in the open, then the
    /// player's first group beside the city, the zombie hordes and the gangs at their camps.
    /// </summary>
    void GenerateMap()
    {
        grid = PointyHexGrid<WalkableNodeCell>.Rectangle(mapWidth, mapHeight);
        foreach (PointyHexPoint point in grid.Points.OrderBy(p => p.Y).ThenBy(p => p.X).ToList())
        {
            WalkableNodeCell cell = Instantiate(cellPrefab, new Vector3((point.X + point.Y / 2f) * cellSize.x, point.Y * cellSize.y, 0), Quaternion.identity).GetComponent<WalkableNodeCell>();
            cell.transform.SetParent(transform);
            cell.numberInGrid = transform.childCount - 1;
            // Rows further up the screen draw behind the rows below them.
            cell.hexObject.GetComponent<SpriteRenderer>().sortingOrder = (mapHeight - point.Y) * 10;
            cell.road.SetActive(false);
            grid[point] = cell;
        }
        int middleRow = mapHeight / 2, middleColumn = mapWidth / 2;
        foreach (PointyHexPoint point in grid.Points.Where(p => p.Y == middleRow))
        {
            SetRoad(point, 0);
        }
        for (int y = 0; y < mapHeight; y++)
        {
            SetRoad(new PointyHexPoint(middleColumn - y / 2, y), 1);
        }

        // The city stands at the crossing and the airport at the road's east end; the other types
        // follow each other along both roads, four cells apart.
        PointyHexPoint city = new PointyHexPoint(middleColumn - middleRow / 2, middleRow);
        PlaceLocation(city, 0);
        PlaceLocation(new PointyHexPoint(mapWidth - 1 - middleRow / 2, middleRow), 10);
        int[] otherTypes = { 1, 2, 3, 4, 6, 7, 8 };
        List<PointyHexPoint> roadPoints = grid.Points.Where(p => IsCellRoad(grid[p]) && !grid[p].IsLocation && p.DistanceFrom(city) % 4 == 0)
            .OrderBy(p => p.DistanceFrom(city)).ToList();
        for (int i = 0; i < otherTypes.Length && i < roadPoints.Count; i++)
        {
            PlaceLocation(roadPoints[i], otherTypes[i]);
        }

        // Gangs camp off the roads, as many as the session information shows, in turn in the top and
        // the bottom rows, at the left, the middle and the right (the code gives no places).
        for (int i = 0; i < gameManager.GetNPCSurvivorEncampments(); i++)
        {
            int row = i % 2 == 0 ? 2 : mapHeight - 3;
            PointyHexPoint camp = new PointyHexPoint(2 + i / 2 * (mapWidth - 5) / 2 - row / 2, row);
            Location location = PlaceLocation(camp, 9);
            location.SetGroupNameAndFlagIDAssociated(gameManager.GeneratePossibleNPCGroupNamesAndFlagID());
            SpawnNPCGroupAccordingToGroupID(camp, location.GetGroupNameAndFlagIDAssociated());
        }

        List<PointyHexPoint> open = grid.Points.Where(p => !IsCellRoad(grid[p]) && !grid[p].IsLocation).ToList();
        open.Shuffle();
        for (int i = 0; i < 12; i++)
        {
            PlaceTempLocation(open[i], i % 5);
        }
        // Three satellite towers (7) with their dishes up, a counter of 1, for the three dishes the
        // radio tower quest needs, and a military vehicle (8); the code gives no number of vehicles.
        for (int i = 12; i < 15; i++)
        {
            TempLocation tower = PlaceTempLocation(open[i], 7);
            tower.SetReadyToBeLooted(1);
            tower.UpdateSateliteTower();
        }
        PlaceTempLocation(open[15], 8);
        // A tiny town (10) on each road, whose houses follow the road's sprite, away from the city
        // where the first group starts; the code gives no number of towns.
        foreach (Sprite roadSprite in new[] { roadsSprites[0], roadsSprites[1] })
        {
            PlaceTempLocation(grid.Points.Where(p => IsCellRoad(grid[p]) && !grid[p].IsLocation && p.DistanceFrom(city) > 1
                && grid[p].road.GetComponent<SpriteRenderer>().sprite == roadSprite).ToList().RandomItem(), 10);
        }

        // Trees grow on a fifth of the open ground that is left.
        foreach (PointyHexPoint point in open.Skip(16))
        {
            grid[point].hexVegetation.SetActive(Random.Range(0, 5) == 0);
        }

        GameObject playerGroup = PlaceCharacterGroup(city + PointyHexPoint.West);
        playerGroup.GetComponent<CharacterGroup>().SetFirstSurvivorPlayerGroup();
        for (int i = 0; i < 3; i++)
        {
            playerGroup.GetComponent<CharacterGroup>().AddNewCharacterBasedWithID(gameManager.GeneratePossiblePlayerCharacterID());
        }
        // The group carries the survival tent its first camp is built with (packing up gives it back).
        playerGroup.GetComponent<CharacterGroup>().GiveItemToGroupAccordingToID(1000);
        playerGroup.GetComponent<CharacterGroup>().UpdateCharacterSprite();
        playerGroup.GetComponent<CharacterGroup>().ResetActionPoints();

        // Hordes of each wandering kind come in from the edges of the map.
        foreach (int typeOfGroup in wanderingHordeTypes)
        {
            PointyHexPoint point = open.Skip(16).First(p => !IsCharacterGroupOn(p) && p.DistanceFrom(city) > 6);
            PlaceZombieGroup(point, typeOfGroup, 0);
        }

        gameManager.SelectNextPlayerGroup();
        SetLineOfSightForPlayerGroups();
    }

    void SetRoad(PointyHexPoint point, int roadSprite)
    {
        grid[point].road.SetActive(true);
        grid[point].road.GetComponent<SpriteRenderer>().sprite = roadsSprites[roadSprite];
    }

    Location PlaceLocation(PointyHexPoint point, int typeOfLocation)
    {
        Location location = Instantiate(locationPrefab, grid[point].transform.position, Quaternion.identity).GetComponent<Location>();
        location.SetTypeOfLocation(typeOfLocation);
        location.myPointyHexPoint = point;
        location.locationPosition = grid[point].numberInGrid;
        grid[point].IsLocation = true;
        // The label shows the location's name, as the location panel titles it; camps are named apart.
        if (typeOfLocation != 5 && typeOfLocation != 9)
        {
            location.informationUI.transform.GetChild(5).GetComponent<TextMeshPro>().text = LocalizationManager.instance.GetLocalizedValue("locationName" + typeOfLocation);
        }
        listOfLocations.Add(location.gameObject);
        return location;
    }

    /// <summary>
    /// A temp location of the type on the point. Its sorting order comes first: the crash sites
    /// and towns take theirs from it.
    /// </summary>
    TempLocation PlaceTempLocation(PointyHexPoint point, int typeOfTempLocation)
    {
        TempLocation tempLocation = Instantiate(tempLocationPrefab, grid[point].transform.position, Quaternion.identity).GetComponent<TempLocation>();
        tempLocation.myPointyHexPoint = point;
        tempLocation.locationPosition = grid[point].numberInGrid;
        grid[point].IsLocation = true;
        tempLocation.SetSortingOrder(grid[point].hexObject.GetComponent<SpriteRenderer>().sortingOrder + 1);
        tempLocation.SetTypeOfTempLocation(typeOfTempLocation);
        listOfTempLocations.Add(tempLocation.gameObject);
        return tempLocation;
    }

    bool IsCharacterGroupOn(PointyHexPoint point)
    {
        return ReturnCharacterGroupIn(point) != null;
    }

    /// <summary>
    /// A group from CreateCharacterGroupOrReUseAndReturn, standing on the point.
    /// </summary>
    GameObject PlaceCharacterGroup(PointyHexPoint point)
    {
        GameObject characterGroup = CreateCharacterGroupOrReUseAndReturn();
        characterGroup.GetComponent<CharacterGroup>().currentPositionCell = point;
        characterGroup.GetComponent<CharacterGroup>().currentPositionToGo = point;
        characterGroup.transform.position = grid[point].transform.position + characterVecCompensator;
        characterGroup.GetComponent<CharacterGroup>().SetSortingLayer(grid[point].hexObject.GetComponent<SpriteRenderer>().sortingOrder);
        grid[point].IsOcupied = true;
        return characterGroup;
    }

    /// <summary>
    /// A zombie group of the kind (a size of 0 is rolled) on the point, with the goal its behaviour
    /// follows: a road end for one that migrates, a location to patrol around for a patrol, a player
    /// group for an attacker; explorers wander with none. Out of the player's sight it is hidden.
    /// </summary>
    GameObject PlaceZombieGroup(PointyHexPoint point, int typeOfGroup, int numberOfZombies)
    {
        GameObject zombieGroup = PlaceCharacterGroup(point);
        CharacterGroup group = zombieGroup.GetComponent<CharacterGroup>();
        group.SetTypeOfZombieGroup(typeOfGroup, numberOfZombies);
        group.hasHeardSound = false;
        switch (group.CharacterGroupBehavior)
        {
            case CharacterGroup.GroupBehavior.migration:
                group.currentPositionToGo = GetRandomRoadEndPointExcluding(point);
                break;
            case CharacterGroup.GroupBehavior.patrol:
                group.currentPositionToGo = listOfLocations.RandomItem().GetComponent<Location>().myPointyHexPoint;
                break;
            case CharacterGroup.GroupBehavior.attacker:
                group.currentPositionToGo = GetAnyPlayerCharPoint();
                break;
        }
        SetLineOfSightForPlayerGroups();
        return zombieGroup;
    }

    #endregion

    #region FunctionsNPC

    /// <summary>
    /// Runs one turn for a zombie group. Checks go in priority order, and hasTakenAction lets only
    /// the first matching check act: attack an adjacent survivor, chase one in sight, follow a
    /// heard sound, then move by behavior.
    /// </summary>
    private void NpcBehaviour(GameObject thisCharacterNPC)
    {
        
        bool hasTakenAction = false;
        GameObject survivorCharacterNextToZombie;
        switch (thisCharacterNPC.GetComponent<CharacterGroup>().CharacterGroupBehavior)
        {
            case CharacterGroup.GroupBehavior.migration://CARAVAN
                // The out parameter is reused by the sight check below; a value set here is only
                // used when this branch acts.
                if (!hasTakenAction && IsSurvivorGroupNextToThisZombieGroup(thisCharacterNPC, out survivorCharacterNextToZombie))//ZOMBIE INTERCEPTING CARAVAN
                {
                    hasTakenAction = true;
                    // Random.Range with ints excludes the upper bound, so it returns 0, 1 or 2;
                    // only groups of type 4 get this 1-in-3 chance to use ZombieCallerAbility
                    // instead of attacking.
                    if (Random.Range(0, 3) == 1 && thisCharacterNPC.GetComponent<CharacterGroup>().typeOfZombieGroupValue == 4)
                    {
                        thisCharacterNPC.GetComponent<CharacterGroup>().ZombieCallerAbility();
                    }
                    else
                    {
                        thisCharacterNPC.GetComponent<CharacterGroup>().AttackCharacterSurvivorGroup(survivorCharacterNextToZombie);
                    }

                }
                if (!hasTakenAction && IsPlayerInLineOfSightOfZombie(thisCharacterNPC, out survivorCharacterNextToZombie))//ZOMBIE CHACING A CARAVAN SURVIVOR WITHIN ITS SIGHTS
                {
                    hasTakenAction = true;
                    MoveZombieChaseSurvivor(thisCharacterNPC, survivorCharacterNextToZombie);
                }
                if (!hasTakenAction && thisCharacterNPC.GetComponent<CharacterGroup>().hasHeardSound)//ZOMBIE HEARD A SOUND
                {
                    hasTakenAction = true;
                    MoveZombieToHeardNoise(thisCharacterNPC);
                }
                if (!hasTakenAction)
                {// ZOMBIE MOVE NORMALLY WHETHER IF HAS IN SIGHT A PLAYER OR NOT
                    hasTakenAction = true;
                    MoveZombieMigrationFunction(thisCharacterNPC);
                }

                break;
            case CharacterGroup.GroupBehavior.explorer:
                if (!hasTakenAction && IsSurvivorGroupNextToThisZombieGroup(thisCharacterNPC, out survivorCharacterNextToZombie))//ZOMBIE INTERCEPTING EXPLORER GROUP
                {
                    hasTakenAction = true;
                    if (Random.Range(0, 3) == 1 && thisCharacterNPC.GetComponent<CharacterGroup>().typeOfZombieGroupValue == 4)
                    {
                        thisCharacterNPC.GetComponent<CharacterGroup>().ZombieCallerAbility();
                    }
                    else
                    {
                        thisCharacterNPC.GetComponent<CharacterGroup>().AttackCharacterSurvivorGroup(survivorCharacterNextToZombie);
                    }
                }
                if (!hasTakenAction && IsPlayerInLineOfSightOfZombie(thisCharacterNPC, out survivorCharacterNextToZombie))//ZOMBIE CHACING A SURVIVOR WITHIN ITS SIGHTS
                {
                    hasTakenAction = true;
                    MoveZombieChaseSurvivor(thisCharacterNPC, survivorCharacterNextToZombie);
                }
                if (!hasTakenAction && thisCharacterNPC.GetComponent<CharacterGroup>().hasHeardSound)//ZOMBIE HEARD A SOUND
                {
                    hasTakenAction = true;
                    MoveZombieToHeardNoise(thisCharacterNPC);
                }
                if (!hasTakenAction)
                {// ZOMBIE MOVE NORMALLY WHETHER IF HAS IN SIGHT A PLAYER OR NOT
                    hasTakenAction = true;
                    MoveZombieExplorer(thisCharacterNPC);
                }
                break;
            // Patrol and attacker groups never use ZombieCallerAbility; they attack an adjacent
            // survivor, but the brute (type 5) calls a horde on it instead one time in three, as a
            // screamer calls.
            case CharacterGroup.GroupBehavior.patrol:
                if (!hasTakenAction && IsSurvivorGroupNextToThisZombieGroup(thisCharacterNPC, out survivorCharacterNextToZombie))//ZOMBIE INTERCEPTING A SURIVOR GROUP OF SURVIVOR
                {
                    hasTakenAction = true;
                    thisCharacterNPC.GetComponent<CharacterGroup>().AttackCharacterSurvivorGroup(survivorCharacterNextToZombie);
                }
                if (!hasTakenAction && IsPlayerInLineOfSightOfZombie(thisCharacterNPC, out survivorCharacterNextToZombie))//ZOMBIE CHACING A SURVIVOR WITHIN ITS SIGHTS
                {
                    hasTakenAction = true;
                    MoveZombieChaseSurvivor(thisCharacterNPC, survivorCharacterNextToZombie);
                }
                if (!hasTakenAction && thisCharacterNPC.GetComponent<CharacterGroup>().hasHeardSound)//ZOMBIE HEARD A SOUND
                {
                    hasTakenAction = true;
                    MoveZombieToHeardNoise(thisCharacterNPC);
                }
                // Both this branch and the fallback below call MoveZombieToLocationPatrol, so
                // being out of range only changes which check acts, not the movement.
                if (!hasTakenAction && IsZombiePatrolOutOfLocationRange(thisCharacterNPC))//ZOMBIE OUT OF ITS PATROL RANGE
                {
                    hasTakenAction = true;
                    MoveZombieToLocationPatrol(thisCharacterNPC);

                }
                if (!hasTakenAction)//ZOMBIE IS NORMALLY STROLLING
                {
                    hasTakenAction = true;
                    MoveZombieToLocationPatrol(thisCharacterNPC);
                }
                break;
            case CharacterGroup.GroupBehavior.attacker:
                if (!hasTakenAction && IsSurvivorGroupNextToThisZombieGroup(thisCharacterNPC, out survivorCharacterNextToZombie))//ZOMBIE INTERCEPTING A SURIVOR GROUP OF SURVIVORS
                {
                    hasTakenAction = true;
                    if (Random.Range(0, 3) == 1 && thisCharacterNPC.GetComponent<CharacterGroup>().typeOfZombieGroupValue == 5)
                    {
                        thisCharacterNPC.GetComponent<CharacterGroup>().ZombieBossCallEffect(survivorCharacterNextToZombie.GetComponent<CharacterGroup>().currentPositionCell);
                    }
                    else
                    {
                        thisCharacterNPC.GetComponent<CharacterGroup>().AttackCharacterSurvivorGroup(survivorCharacterNextToZombie);
                    }
                }
                if (!hasTakenAction && PositionIsNearAPlayerEncampment(thisCharacterNPC))//ZOMBIE REACHED THE PLAYER'S ENCAMPMENT
                {
                    hasTakenAction = true;
                    thisCharacterNPC.GetComponent<CharacterGroup>().SetDamageThisEncampment(GetPlayerEncampmentPoint());
                }
                if (!hasTakenAction && IsPlayerInLineOfSightOfZombie(thisCharacterNPC, out survivorCharacterNextToZombie))//ZOMBIE CHACING A SURVIVOR WITHIN ITS SIGHTS
                {
                    hasTakenAction = true;
                    MoveZombieChaseSurvivor(thisCharacterNPC, survivorCharacterNextToZombie);
                }
                if (!hasTakenAction && thisCharacterNPC.GetComponent<CharacterGroup>().hasHeardSound)//ZOMBIE HEARD A SOUND
                {
                    hasTakenAction = true;
                    MoveZombieToHeardNoise(thisCharacterNPC);
                }
                if (!hasTakenAction)//ZOMBIE IS NORMALLY STROLLING
                {
                    hasTakenAction = true;
                    MoveZombieAttackerFunction(thisCharacterNPC);
                }
                break;
        }
    }

    /// <summary>
    /// Moves a road-bound zombie one cell along roads toward currentPositionToGo. When no road path
    /// exists, it moves the group back toward the nearest road instead.
    /// </summary>
    private void MoveZombieMigrationFunction(GameObject thisCharacterNPC)
    {
        bool hasReachedEndPoint = false;

        //THIS FUNCTION MAKES THE ZOMBIE MOVE ALONG THE ROAD TO AN ENDPOINT
        var endPointToGo = thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionToGo;

        //AFTER SELECTING A DESTINATION ON THE ROAD THIS ZOMBIE WILL KEEP MOVING TO THAT DESTINATION
        var path = Gamelogic.Grids.Algorithms.AStar(grid, thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell, endPointToGo, Gamelogic.Grids.Algorithms.Heuristics.Distance, IsCellRoad, Gamelogic.Grids.Algorithms.Heuristics.Distance);


        // A null path means no road-only route exists, so the group falls through to the off-road
        // recovery below instead of moving this turn.
        if (path == null)
        {
            hasReachedEndPoint = true;//IF ITS NULL, THAT MEANS THERE IS NO PATH TO WHERE IT IS GOING
        }
        else if (path.ToPointList().Count == 1)//IF IT HAS ARRIVED I MOVE IT TO ANOTHER DESTINATION ON THE ROAD THAT IS NOT THE ONE IT JUST REACHED
        {
            thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionToGo = GetRandomRoadEndPointExcluding(endPointToGo);
        }
        else if (path.ToPointList().Count > 1 && NextPointOnTheRoadIsClear(path.ToPointList()[1]))
        {
            thisCharacterNPC.GetComponent<CharacterGroup>().MoveZombieGroup(path.ToPointList()[1]);
        }
        else if (!NextPointOnTheRoadIsClear(path.ToPointList()[1]))
        {
            //IF SOMETHING BLOCKS THE WAY: A SURVIVOR OR ANOTHER ZOMBIE IN THE NEXT DESTINATION POINT THE ZOMBIE WILL TRY TO GO
            //TO A NEIGHBOR POINT OF THAT POINT THAT IS ALSO NEIGOHBOR TO A ROAD, OTHERWISE, HE WONT MOVE

            if (GetPointNextToRoad(thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell, path.ToPointList()[1], out PointyHexPoint auxEndPoint))
            {
                thisCharacterNPC.GetComponent<CharacterGroup>().MoveZombieGroup(auxEndPoint);
            }

        }
        if (hasReachedEndPoint)
        {
            //I FIRST MOVE THE ZOMBIE BACK TOWARDS THE NEAREST ROAD

            //FINDING THE NEAREST ROAD
            var endPoint = GetNearestRoadPointOf(thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell);
            // If the nearest road cell can be entered, the group paths there over any cell an NPC
            // group can enter, not just road, since it may be off the road network.
            if (IsCellAcessibleForNPCGroup(grid[endPoint]))//IF THE CELL NEAREST TO IT IS ACESSIBLE TO IT MOVES THERE
            {
                path = Gamelogic.Grids.Algorithms.AStar(grid, thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell, endPoint, Gamelogic.Grids.Algorithms.Heuristics.Distance, IsCellAcessibleForNPCGroup, Gamelogic.Grids.Algorithms.Heuristics.Distance);
                if (path != null)
                {
                    thisCharacterNPC.GetComponent<CharacterGroup>().MoveNPCGroupTo(path.ToPointList()[1]);
                }
            }
            else// if not 
            {
                // Otherwise the group aims at a free cell around the road point, widening to
                // neighbors of neighbors when none of the direct ones are free.
                List<PointyHexPoint> neighbors = new List<PointyHexPoint>();

                foreach (var neighbor in grid.GetNeighbors(endPoint))
                {
                    if (IsCellAcessibleForNPCGroup(grid[neighbor]))
                    {
                        neighbors.Add(neighbor);
                    }
                }

                if (neighbors.Count == 0)
                {
                    foreach (var neighbor in grid.GetNeighbors(endPoint))
                    {
                        // The widened ring here uses GetAllNeighbors, while the noise and attacker
                        // fallbacks use GetNeighbors, so the two searches can collect different
                        // cells.
                        foreach (var neighborOfNerighbor in grid.GetAllNeighbors(neighbor))
                        {
                            if (IsCellAcessibleForNPCGroup(grid[neighborOfNerighbor]))
                            {
                                // A cell reached through two neighbors is added twice, which
                                // raises its weight in the random pick below.
                                neighbors.Add(neighborOfNerighbor);
                            }
                        }
                    }
                }
                // The list needs more than one candidate, so exactly one free cell leaves the
                // group standing still this turn.
                if (neighbors.Count > 1)
                {
                    path = Gamelogic.Grids.Algorithms.AStar(grid, thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell, neighbors.RandomItem(), Gamelogic.Grids.Algorithms.Heuristics.Distance, IsCellAcessibleForNPCGroup, Gamelogic.Grids.Algorithms.Heuristics.Distance);
                    if (path != null && path.ToPointList().Count > 1)
                    {
                        thisCharacterNPC.GetComponent<CharacterGroup>().MoveNPCGroupTo(path.ToPointList()[1]);
                    }
                }
            }

        }
    }

    /// <summary>
    /// Moves the zombie one cell toward the point ZombieGetNearestPointFromTo returns for the
    /// survivor's position. Nothing happens when the zombie already stands there or no route
    /// exists.
    /// </summary>
    private void MoveZombieChaseSurvivor(GameObject thisCharacterNPC, GameObject survivorInZombieSight)
    {

        var zombiePointOriginal = ZombieGetNearestPointFromTo(thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell, survivorInZombieSight.GetComponent<CharacterGroup>().currentPositionCell);
        var positionOfZombiePointToGo = Gamelogic.Grids.Algorithms.AStar(grid, thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell, zombiePointOriginal, Gamelogic.Grids.Algorithms.Heuristics.Distance, IsCellAcessibleForZombie, Gamelogic.Grids.Algorithms.Heuristics.Distance);

        if (positionOfZombiePointToGo != null && positionOfZombiePointToGo.ToPointList().Count > 1)
        {
            if (!thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell.Equals(zombiePointOriginal))
            {
                thisCharacterNPC.GetComponent<CharacterGroup>().MoveZombieGroup(positionOfZombiePointToGo.ToPointList()[1]);
                // Chasing overrides a pending noise, so the flag is cleared so the zombie does not
                // walk back to the old sound once sight is lost.
                thisCharacterNPC.GetComponent<CharacterGroup>().hasHeardSound = false;//JUST TO MAKE SURE IT HAS NOT HEARD
            }
        }
    }

    /// <summary>
    /// Nothing here clears hasHeardSound, so the zombie keeps following the same pointWithSound on
    /// later turns until something else resets the flag.
    /// </summary>
    private void MoveZombieToHeardNoise(GameObject thisCharacterNPC)
    {
        //THIS FUNCTION MOVES ZOMBIE GROUP TOWARDS THE POINT IN THE GRID THAT MADE SOUND 

        var pointOfSound = thisCharacterNPC.GetComponent<CharacterGroup>().pointWithSound;
        IEnumerable<PointyHexPoint> aux;

        // A sound source on a blocked cell cannot be the path goal, so the fallback targets a
        // random accessible cell near it.
        if (IsCellAcessibleForZombie(grid[pointOfSound]))
        {
            aux = Gamelogic.Grids.Algorithms.AStar(grid, thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell, pointOfSound, Gamelogic.Grids.Algorithms.Heuristics.Distance, IsCellAcessibleForZombie, Gamelogic.Grids.Algorithms.Heuristics.Distance);
            if (aux != null && aux.ToPointList().Count > 1)
            {
                thisCharacterNPC.GetComponent<CharacterGroup>().MoveZombieGroup(aux.ToPointList()[1]);
            }
        }
        else
        {
            //ACCESS TO POINT OF THE NOISE SOURCE NOT AVAILABLE
            List<PointyHexPoint> neighbors = new List<PointyHexPoint>();

            foreach (var neighbor in grid.GetNeighbors(pointOfSound))
            {
                if (IsCellAcessibleForZombie(grid[neighbor]))
                {
                    neighbors.Add(neighbor);
                }
            }

            if (neighbors.Count == 0)
            {
                foreach (var neighbor in grid.GetNeighbors(pointOfSound))
                {
                    foreach (var neighborOfNerighbor in grid.GetNeighbors(neighbor))
                    {
                        if (IsCellAcessibleForZombie(grid[neighborOfNerighbor]))
                        {
                            neighbors.Add(neighborOfNerighbor);
                        }
                    }
                }
            }
            // As elsewhere, a single candidate cell is not used and the zombie does not move.
            if (neighbors.Count > 1)
            {
                aux = Gamelogic.Grids.Algorithms.AStar(grid, thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell, neighbors.RandomItem(), Gamelogic.Grids.Algorithms.Heuristics.Distance, IsCellAcessibleForZombie, Gamelogic.Grids.Algorithms.Heuristics.Distance);
                if (aux != null && aux.ToPointList().Count > 1)
                {
                    thisCharacterNPC.GetComponent<CharacterGroup>().MoveZombieGroup(aux.ToPointList()[1]);
                }
            }
        }
    }

    /// <summary>
    /// The random point is used without a pathfinding step, so the group moves straight to whatever
    /// cell GetClearRandomPointForZombie returns.
    /// </summary>
    private void MoveZombieExplorer(GameObject thisCharacterNPC)
    {
        //EXPLORER ZOMBIES MOVE RANDOMLY ACROSS THE MAP NOT CARING ABOUT ROADS
        var randomPoint = GetClearRandomPointForZombie(thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell);
        thisCharacterNPC.GetComponent<CharacterGroup>().MoveZombieGroup(randomPoint);
    }

    /// <summary>
    /// currentPositionToGo serves as the patrol centre here. A new random point within
    /// patrolMaxRange is drawn every turn, and the group takes one step toward it.
    /// </summary>
    private void MoveZombieToLocationPatrol(GameObject thisCharacterNPC)
    {
        //PATROLLING ZOMBIES MOVE TO A ZONE OF THE MAP, IF THEY REACHING THIS ZONE OR IF THEY ARE IN THE ZONE THEY MOVE RANDOMLY WITHIN THAT ZONE

        var coordinatesOfPointForPatrol = GetPatrolLocationRandomPoint(thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionToGo, patrolMaxRange);
        var pointToGo = Gamelogic.Grids.Algorithms.AStar(grid, thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell, coordinatesOfPointForPatrol, Gamelogic.Grids.Algorithms.Heuristics.Distance, IsCellAcessibleForZombie, Gamelogic.Grids.Algorithms.Heuristics.Distance);

        if (pointToGo != null && pointToGo.ToPointList().Count > 1)
        {

            thisCharacterNPC.GetComponent<CharacterGroup>().MoveZombieGroup(pointToGo.ToPointList()[1]);
        }
    }

    /// <summary>
    /// Moves the group one step toward currentPositionToGo. Type 5 groups also switch the music to
    /// the boss track.
    /// </summary>
    private void MoveZombieAttackerFunction(GameObject thisCharacterNPC)
    {
        //ATTACKER AIM A TILE ON THE MAP AND GO TO IT, THIS TILE HAS A GREATER CHANCE OF BEING CLOSE TO THE PLAYER

        var endPointToGo = thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionToGo;

        // The distance is measured to the group's own target, not to the player. A value of 5 or
        // less triggers the switch.
        if (thisCharacterNPC.GetComponent<CharacterGroup>().typeOfZombieGroupValue == 5 && (RealDistanceFromPoints(thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell, endPointToGo) <= 5))//IF ITS THE ZOMBIE BOSS AND ITS NEAR ENOUGH CHANGE THE MUSIC
        {
            // The Equals check avoids restarting the boss track every turn while it is already
            // playing; when nothing is playing, the track is only set and started.
            if (gameManager.CurrentMusicPlaying() != null)
            {
                if (!gameManager.CurrentMusicPlaying().Equals(gameManager.musicZombieBruteBoss))
                {
                    gameManager.CurrentMusicPlaying().Stop();
                    gameManager.SetCurrentMusicPlaying(gameManager.musicZombieBruteBoss);
                    gameManager.CurrentMusicPlaying().Play();
                }
            }
            else
            {
                gameManager.SetCurrentMusicPlaying(gameManager.musicZombieBruteBoss);
                gameManager.CurrentMusicPlaying().Play();
            }
        }

        if (IsCellAcessibleForZombie(grid[endPointToGo]))
        {
            var path = Gamelogic.Grids.Algorithms.AStar(grid, thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell, endPointToGo, Gamelogic.Grids.Algorithms.Heuristics.Distance, IsCellAcessibleForZombie, Gamelogic.Grids.Algorithms.Heuristics.Distance);
            if (path != null && path.ToPointList().Count > 1)
            {
                thisCharacterNPC.GetComponent<CharacterGroup>().MoveZombieGroup(path.ToPointList()[1]);
            }
        }
        else
        {
            // if not 
            List<PointyHexPoint> neighbors = new List<PointyHexPoint>();

            foreach (var neighbor in grid.GetNeighbors(endPointToGo))
            {
                if (IsCellAcessibleForZombie(grid[neighbor]))
                {
                    neighbors.Add(neighbor);
                }
            }

            if (neighbors.Count == 0)
            {
                foreach (var neighbor in grid.GetNeighbors(endPointToGo))
                {
                    foreach (var neighborOfNerighbor in grid.GetNeighbors(neighbor))
                    {
                        if (IsCellAcessibleForZombie(grid[neighborOfNerighbor]))
                        {
                            neighbors.Add(neighborOfNerighbor);
                        }
                    }
                }
            }
            if (neighbors.Count > 1)
            {
                var path = Gamelogic.Grids.Algorithms.AStar(grid, thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell, neighbors.RandomItem(), Gamelogic.Grids.Algorithms.Heuristics.Distance, IsCellAcessibleForZombie, Gamelogic.Grids.Algorithms.Heuristics.Distance);
                if (path != null && path.ToPointList().Count > 1)
                {
                    thisCharacterNPC.GetComponent<CharacterGroup>().MoveZombieGroup(path.ToPointList()[1]);
                }
            }
        }
    }

    /// <summary>
    /// Points every caller at the player's encampment each call, overwriting any earlier target,
    /// then moves one cell toward it or toward a free cell around it.
    /// </summary>
    public void MoveNPCSurvivorGroupToRaid( GameObject thisCharacterNPC)
    {
        //all survivor groups have this function for raiding the encampment
        thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionToGo = GetPlayerEncampmentPoint();

        var point = thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionToGo;
        // The encampment cell itself is often occupied, which is why the fallback looks for
        // accessible cells around it.
        if (IsCellAcessibleForNPCGroup(grid[point]))
        {
            var path = Gamelogic.Grids.Algorithms.AStar(grid, thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell, point, Gamelogic.Grids.Algorithms.Heuristics.Distance, IsCellAcessibleForNPCGroup, Gamelogic.Grids.Algorithms.Heuristics.Distance);
            if (path != null && path.ToPointList().Count > 1)
            {
                thisCharacterNPC.GetComponent<CharacterGroup>().MoveNPCGroupTo(path.ToPointList()[1]);
            }
        }
        else
        {
            //if not 
            List<PointyHexPoint> neighbors = new List<PointyHexPoint>();
            foreach (var neighbor in grid.GetNeighbors(point))
            {
                if (IsCellAcessibleForNPCGroup(grid[neighbor]))
                {
                    neighbors.Add(neighbor);
                }
            }

            if (neighbors.Count == 0)
            {
                foreach (var neighbor in grid.GetNeighbors(point))
                {
                    foreach (var neighborOfNerighbor in grid.GetAllNeighbors(neighbor))
                    {
                        if (IsCellAcessibleForNPCGroup(grid[neighborOfNerighbor]))
                        {
                            neighbors.Add(neighborOfNerighbor);
                        }
                    }
                }
            }

            // More than one candidate is required before moving, so a raid group with a single
            // free cell near the camp waits in place.
            if (neighbors.Count > 1)
            {
                var path = Gamelogic.Grids.Algorithms.AStar(grid, thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell, neighbors.RandomItem(), Gamelogic.Grids.Algorithms.Heuristics.Distance, IsCellAcessibleForNPCGroup, Gamelogic.Grids.Algorithms.Heuristics.Distance);
                if (path != null && path.ToPointList().Count > 1)
                {
                    thisCharacterNPC.GetComponent<CharacterGroup>().MoveNPCGroupTo(path.ToPointList()[1]);
                }
            }
        }
    }

    #endregion FunctionsNPC

    #region MapQueries

    public PointyHexGrid<WalkableNodeCell> GetGrid()
    {
        return grid;
    }

    public int GetTurnNumber()
    {
        return turnCounter;
    }

    public int GetCurrentRainLevel()
    {
        return currentRainLevel;
    }

    public bool HasLose()
    {
        return hasLose;
    }

    public float GetMaxTurnsEvacuationFInal1()
    {
        return maxturnsEvacuationFinal1;
    }

    public float GetMaxTurnsEvacuationFInal2()
    {
        return maxturnsEvacuationFinal2;
    }

    public void SetInfoOnevent(string info)
    {
        infoOnEvent = info;
    }

    public List<GameObject> GetListOfLocations()
    {
        return listOfLocations;
    }

    public List<GameObject> GetListOfCharactersGroup()
    {
        return listOfCharacterGroups;
    }

    /// <summary>
    /// The position of a group in listOfCharacterGroups, or -1 when it is not there. Event infos
    /// store it, so the save must keep the list in this order.
    /// </summary>
    public int GetIndexOfCharacterGroupForSaving(GameObject characterGroup)
    {
        return listOfCharacterGroups.IndexOf(characterGroup);
    }

    /// <summary>
    /// The player's groups: active, of the survivor faction and controllable, in list order. A new
    /// list on every call, so callers may shuffle it.
    /// </summary>
    public List<GameObject> ReturnListOfPlayerCharacterGroups()
    {
        List<GameObject> playerGroups = new List<GameObject>();
        foreach (GameObject characterGroup in listOfCharacterGroups)
        {
            CharacterGroup group = characterGroup.GetComponent<CharacterGroup>();
            if (group.isCharacterGroupActive && group.SupportFaction == CharacterGroup.Faction.survivor && group.IsControllable)
            {
                playerGroups.Add(characterGroup);
            }
        }
        return playerGroups;
    }

    public List<GameObject> GetListOfPlayerGroups()
    {
        return ReturnListOfPlayerCharacterGroups();
    }

    public int GetTotalNumberOfPlayerGroups()
    {
        return ReturnListOfPlayerCharacterGroups().Count;
    }

    /// <summary>
    /// Living characters (health above 0) in all player groups.
    /// </summary>
    public int GetTotalNumberOfPlayerSurvivors()
    {
        int total = 0;
        foreach (GameObject playerGroup in ReturnListOfPlayerCharacterGroups())
        {
            foreach (CharacterStats character in playerGroup.GetComponent<CharacterGroup>().GetListOfCharacters())
            {
                if (character.currentHealth > 0)
                {
                    total++;
                }
            }
        }
        return total;
    }

    /// <summary>
    /// False as soon as one player group has no action points left.
    /// </summary>
    public bool AllPLayerCharsWithActionPoints()
    {
        foreach (GameObject playerGroup in ReturnListOfPlayerCharacterGroups())
        {
            if (playerGroup.GetComponent<CharacterGroup>().actionPoints <= 0)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// The active group standing on the point, or null when there is none.
    /// </summary>
    public GameObject ReturnCharacterGroupIn(PointyHexPoint point)
    {
        foreach (GameObject characterGroup in listOfCharacterGroups)
        {
            CharacterGroup group = characterGroup.GetComponent<CharacterGroup>();
            if (group.isCharacterGroupActive && group.currentPositionCell.Equals(point))
            {
                return characterGroup;
            }
        }
        return null;
    }

    public bool HasAnyCharacterGroup(PointyHexPoint point)
    {
        return ReturnCharacterGroupIn(point) != null;
    }

    public bool HasPlayerSurvivorGroup(PointyHexPoint point)
    {
        foreach (GameObject playerGroup in ReturnListOfPlayerCharacterGroups())
        {
            if (playerGroup.GetComponent<CharacterGroup>().currentPositionCell.Equals(point))
            {
                return true;
            }
        }
        return false;
    }

    public bool HasNPCSurvivorGroup(PointyHexPoint point)
    {
        GameObject characterGroup = ReturnCharacterGroupIn(point);
        return characterGroup != null && characterGroup.GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.npcSurvivor;
    }

    /// <summary>
    /// True when an active zombie group stands on one of the six cells around the point.
    /// </summary>
    public bool HasAnyZombieCharacterNextTo(PointyHexPoint point)
    {
        foreach (GameObject characterGroup in listOfCharacterGroups)
        {
            CharacterGroup group = characterGroup.GetComponent<CharacterGroup>();
            if (group.isCharacterGroupActive && group.SupportFaction == CharacterGroup.Faction.zombie && group.currentPositionCell.DistanceFrom(point) == 1)
            {
                return true;
            }
        }
        return false;
    }

    public bool HasAnyZombieCharacterNextTo(GameObject characterGroup)
    {
        return HasAnyZombieCharacterNextTo(characterGroup.GetComponent<CharacterGroup>().currentPositionCell);
    }

    /// <summary>
    /// True while an active brute (zombie group of type 5) is on the map. A dying brute is already
    /// inactive when it asks, so it does not count itself.
    /// </summary>
    public bool IsThereAnyOtherBrute()
    {
        foreach (GameObject characterGroup in listOfCharacterGroups)
        {
            CharacterGroup group = characterGroup.GetComponent<CharacterGroup>();
            if (group.isCharacterGroupActive && group.SupportFaction == CharacterGroup.Faction.zombie && group.typeOfZombieGroupValue == 5)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The number of hex steps between two points.
    /// </summary>
    public int RealDistanceFromPoints(PointyHexPoint from, PointyHexPoint to)
    {
        return from.DistanceFrom(to);
    }

    /// <summary>
    /// A patrol group is out of range when it stands farther than patrolMaxRange from its patrol
    /// centre, currentPositionToGo.
    /// </summary>
    private bool IsZombiePatrolOutOfLocationRange(GameObject thisCharacterNPC)
    {
        CharacterGroup group = thisCharacterNPC.GetComponent<CharacterGroup>();
        return RealDistanceFromPoints(group.currentPositionCell, group.currentPositionToGo) > patrolMaxRange;
    }

    /// <summary>
    /// The location on the point, or null when there is none.
    /// </summary>
    public GameObject GetLocationWithThePoint(PointyHexPoint point)
    {
        foreach (GameObject location in listOfLocations)
        {
            if (location.GetComponent<Location>().myPointyHexPoint.Equals(point))
            {
                return location;
            }
        }
        return null;
    }

    public bool HasAnyLocation(PointyHexPoint point)
    {
        return GetLocationWithThePoint(point) != null;
    }

    /// <summary>
    /// The temp location on the point, or null when there is none.
    /// </summary>
    public GameObject GetTempLocationWithThePoint(PointyHexPoint point)
    {
        foreach (GameObject tempLocation in listOfTempLocations)
        {
            if (tempLocation.GetComponent<TempLocation>().myPointyHexPoint.Equals(point))
            {
                return tempLocation;
            }
        }
        return null;
    }

    public bool HasAnyTempLocation(PointyHexPoint point)
    {
        return GetTempLocationWithThePoint(point) != null;
    }

    /// <summary>
    /// The index in listOfLocations of the location the selected group stands on, or -1.
    /// </summary>
    public int ReturnLocationIndex()
    {
        return listOfLocations.IndexOf(GetLocationWithThePoint(selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell));
    }

    /// <summary>
    /// The type of the location the selected group stands on (0 city, 1 gas station, 2 town,
    /// 3 research centre, 4 military base, 5 encampment, 6 power plant, 7 prison, 8 factory,
    /// 9 gang encampment, 10 airport).
    /// </summary>
    public int ReturnTypeOfLocation()
    {
        return GetLocationWithThePoint(selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().GetTypeOfLocation();
    }

    /// <summary>
    /// The player's encampment, the first location of type 5, or null when none is built.
    /// </summary>
    public GameObject GetPlayerEncampment()
    {
        foreach (GameObject location in listOfLocations)
        {
            if (location.GetComponent<Location>().GetTypeOfLocation() == 5)
            {
                return location;
            }
        }
        return null;
    }

    public bool HasPlayerBuiltAnEncampment()
    {
        return GetPlayerEncampment() != null;
    }

    public PointyHexPoint GetPlayerEncampmentPoint()
    {
        return GetPlayerEncampment().GetComponent<Location>().myPointyHexPoint;
    }

    public PointyHexPoint GetAirportPoint()
    {
        foreach (GameObject location in listOfLocations)
        {
            if (location.GetComponent<Location>().GetTypeOfLocation() == 10)
            {
                return location.GetComponent<Location>().myPointyHexPoint;
            }
        }
        throw new System.InvalidOperationException("The map has no airport.");
    }

    public PointyHexPoint GetCityPoint()
    {
        foreach (GameObject location in listOfLocations)
        {
            if (location.GetComponent<Location>().GetTypeOfLocation() == 0)
            {
                return location.GetComponent<Location>().myPointyHexPoint;
            }
        }
        throw new System.InvalidOperationException("The map has no city.");
    }

    public bool IsPointPlayerEncampment(PointyHexPoint point)
    {
        GameObject location = GetLocationWithThePoint(point);
        return location != null && location.GetComponent<Location>().GetTypeOfLocation() == 5;
    }

    public bool IsCurrentPositionPlayerEncampment(PointyHexPoint point)
    {
        return IsPointPlayerEncampment(point);
    }

    public bool IsInLocationPlayerEncampment(GameObject characterGroup)
    {
        return IsPointPlayerEncampment(characterGroup.GetComponent<CharacterGroup>().currentPositionCell);
    }

    public bool IsInLocationAirport(GameObject characterGroup)
    {
        GameObject location = GetLocationWithThePoint(characterGroup.GetComponent<CharacterGroup>().currentPositionCell);
        return location != null && location.GetComponent<Location>().GetTypeOfLocation() == 10;
    }

    public bool IsInLocationCity(GameObject characterGroup)
    {
        GameObject location = GetLocationWithThePoint(characterGroup.GetComponent<CharacterGroup>().currentPositionCell);
        return location != null && location.GetComponent<Location>().GetTypeOfLocation() == 0;
    }

    public bool IsCharacterInNPCEncampment(GameObject characterGroup)
    {
        GameObject location = GetLocationWithThePoint(characterGroup.GetComponent<CharacterGroup>().currentPositionCell);
        return location != null && location.GetComponent<Location>().GetTypeOfLocation() == 9;
    }

    public bool IsCharacterInLocationButNotPlayerEncampment(GameObject characterGroup)
    {
        GameObject location = GetLocationWithThePoint(characterGroup.GetComponent<CharacterGroup>().currentPositionCell);
        return location != null && location.GetComponent<Location>().GetTypeOfLocation() != 5;
    }

    public bool IsCharacterInLocationButNotAnyEncampment(GameObject characterGroup)
    {
        GameObject location = GetLocationWithThePoint(characterGroup.GetComponent<CharacterGroup>().currentPositionCell);
        return location != null && location.GetComponent<Location>().GetTypeOfLocation() != 5 && location.GetComponent<Location>().GetTypeOfLocation() != 9;
    }

    #endregion MapQueries

    #region MapRules

    // Cell rules for A* and the NPC moves.
    /// <summary>
    /// Zombies walk into any cell no group holds, except the player's encampment: they attack it
    /// from the cells around it.
    /// </summary>
    public bool IsCellAcessibleForZombie(WalkableNodeCell cell)
    {
        return !cell.IsOcupied && !IsPlayerEncampmentCell(cell);
    }

    public bool IsCellAcessibleForNPCGroup(WalkableNodeCell cell)
    {
        return !cell.IsOcupied;
    }

    /// <summary>
    /// A cell no group stands on.
    /// </summary>
    public bool IsCellAccessible(WalkableNodeCell cell)
    {
        return !cell.IsOcupied;
    }

    bool IsPlayerEncampmentCell(WalkableNodeCell cell)
    {
        GameObject encampment = GetPlayerEncampment();
        return encampment != null && encampment.GetComponent<Location>().locationPosition == cell.numberInGrid;
    }

    public bool IsCellRoad(WalkableNodeCell cell)
    {
        return cell.road.activeSelf;
    }

    /// <summary>
    /// A cell with trees on it, where wood can be collected.
    /// </summary>
    public bool IsCurrentPositionForest(GameObject characterGroup)
    {
        return IsCurrentPositionNormalGroundCanBeForest(characterGroup) && grid[characterGroup.GetComponent<CharacterGroup>().currentPositionCell].hexVegetation.activeSelf;
    }

    /// <summary>
    /// Open ground with no trees, where a camp can be built.
    /// </summary>
    public bool IsCurrentPositionNormalGround(GameObject characterGroup)
    {
        return IsCurrentPositionNormalGroundCanBeForest(characterGroup) && !grid[characterGroup.GetComponent<CharacterGroup>().currentPositionCell].hexVegetation.activeSelf;
    }

    /// <summary>
    /// Neither road nor location: open ground, with or without trees.
    /// </summary>
    public bool IsCurrentPositionNormalGroundCanBeForest(GameObject characterGroup)
    {
        WalkableNodeCell cell = grid[characterGroup.GetComponent<CharacterGroup>().currentPositionCell];
        return !IsCellRoad(cell) && !cell.IsLocation;
    }

    /// <summary>
    /// The group stands next to the player's camp.
    /// </summary>
    public bool PositionIsNearAPlayerEncampment(GameObject characterGroup)
    {
        return PositionIsUpToDistanceToAPlayerEncampment(characterGroup, 1);
    }

    public bool PositionIsUpToDistanceToAPlayerEncampment(GameObject characterGroup, int distance)
    {
        GameObject encampment = GetPlayerEncampment();
        return encampment != null && encampment.GetComponent<Location>().myPointyHexPoint.DistanceFrom(characterGroup.GetComponent<CharacterGroup>().currentPositionCell) <= distance;
    }

    /// <summary>
    /// The player's camp, when it is within two cells of the point; null otherwise.
    /// </summary>
    public GameObject GetEncampmentNear(PointyHexPoint point)
    {
        GameObject encampment = GetPlayerEncampment();
        return encampment != null && encampment.GetComponent<Location>().myPointyHexPoint.DistanceFrom(point) <= 2 ? encampment : null;
    }

    // NPC behaviour: sight, adjacency, roads, patrols.
    /// <summary>
    /// A survivor group, the player's or a gang, on one of the six cells around the zombie group;
    /// when there are several, one of them at random.
    /// </summary>
    private bool IsSurvivorGroupNextToThisZombieGroup(GameObject thisCharacterNPC, out GameObject survivorCharacterNextToZombie)
    {
        List<GameObject> survivorGroups = new List<GameObject>();
        foreach (PointyHexPoint neighbor in grid.GetNeighbors(thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell))
        {
            GameObject characterGroup = ReturnCharacterGroupIn(neighbor);
            if (characterGroup != null && characterGroup.GetComponent<CharacterGroup>().SupportFaction != CharacterGroup.Faction.zombie)
            {
                survivorGroups.Add(characterGroup);
            }
        }
        survivorCharacterNextToZombie = survivorGroups.Count > 0 ? survivorGroups.RandomItem() : null;
        return survivorCharacterNextToZombie != null;
    }

    /// <summary>
    /// The nearest player group within the zombie group's sight range.
    /// </summary>
    private bool IsPlayerInLineOfSightOfZombie(GameObject thisCharacterNPC, out GameObject survivorInZombieSight)
    {
        CharacterGroup zombieGroup = thisCharacterNPC.GetComponent<CharacterGroup>();
        survivorInZombieSight = null;
        foreach (GameObject playerGroup in ReturnListOfPlayerCharacterGroups())
        {
            int distance = RealDistanceFromPoints(zombieGroup.currentPositionCell, playerGroup.GetComponent<CharacterGroup>().currentPositionCell);
            if (distance <= zombieGroup.sightRange && (survivorInZombieSight == null ||
                distance < RealDistanceFromPoints(zombieGroup.currentPositionCell, survivorInZombieSight.GetComponent<CharacterGroup>().currentPositionCell)))
            {
                survivorInZombieSight = playerGroup;
            }
        }
        return survivorInZombieSight != null;
    }

    /// <summary>
    /// Every cell around the group holds a zombie group.
    /// </summary>
    public bool IsSurvivorGroupSurroundedWithZombies(GameObject characterGroup)
    {
        return grid.GetNeighbors(characterGroup.GetComponent<CharacterGroup>().currentPositionCell).All(p => ReturnCharacterGroupIn(p) != null && ReturnCharacterGroupIn(p).GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.zombie);
    }

    /// <summary>
    /// A zombie group or a gang stands within range cells of the group.
    /// </summary>
    public bool HasAnyZombieOrNPCSurvivorGroupOnSight(int range, GameObject characterGroup)
    {
        foreach (GameObject otherGroup in listOfCharacterGroups)
        {
            CharacterGroup group = otherGroup.GetComponent<CharacterGroup>();
            if (group.isCharacterGroupActive && (group.SupportFaction == CharacterGroup.Faction.zombie || group.SupportFaction == CharacterGroup.Faction.npcSurvivor) &&
                RealDistanceFromPoints(group.currentPositionCell, characterGroup.GetComponent<CharacterGroup>().currentPositionCell) <= range)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The road's ends are its cells with at most one road cell beside them, where it leaves the
    /// map; one of them at random, other than the excluded point.
    /// </summary>
    private PointyHexPoint GetRandomRoadEndPointExcluding(PointyHexPoint excludedPoint)
    {
        List<PointyHexPoint> roadEnds = grid.Points.Where(p => IsCellRoad(grid[p]) && !p.Equals(excludedPoint) &&
            grid.GetNeighbors(p).Count(n => IsCellRoad(grid[n])) <= 1).ToList();
        return roadEnds.Count > 0 ? roadEnds.RandomItem() : excludedPoint;
    }

    private bool NextPointOnTheRoadIsClear(PointyHexPoint point)
    {
        return IsCellAcessibleForZombie(grid[point]);
    }

    /// <summary>
    /// A way round a blocked road cell: a free cell next to both the group and the blocked cell
    /// that is a road or lies beside one; one of them at random.
    /// </summary>
    private bool GetPointNextToRoad(PointyHexPoint currentPoint, PointyHexPoint blockedPoint, out PointyHexPoint pointNextToRoad)
    {
        List<PointyHexPoint> candidates = grid.GetNeighbors(blockedPoint).Where(p => p.DistanceFrom(currentPoint) == 1 && IsCellAcessibleForZombie(grid[p]) &&
            (IsCellRoad(grid[p]) || grid.GetNeighbors(p).Any(n => IsCellRoad(grid[n])))).ToList();
        pointNextToRoad = candidates.Count > 0 ? candidates.RandomItem() : currentPoint;
        return candidates.Count > 0;
    }

    /// <summary>
    /// The road cell fewest steps away from the point.
    /// </summary>
    private PointyHexPoint GetNearestRoadPointOf(PointyHexPoint point)
    {
        return grid.Points.Where(p => IsCellRoad(grid[p])).OrderBy(p => p.DistanceFrom(point)).First();
    }

    /// <summary>
    /// The free cell beside the survivor that is nearest to the zombie group, or the zombie's own
    /// cell when it already stands beside the survivor or no cell there is free.
    /// </summary>
    private PointyHexPoint ZombieGetNearestPointFromTo(PointyHexPoint zombiePoint, PointyHexPoint survivorPoint)
    {
        if (zombiePoint.DistanceFrom(survivorPoint) <= 1)
        {
            return zombiePoint;
        }
        List<PointyHexPoint> freeCells = grid.GetNeighbors(survivorPoint).Where(p => IsCellAcessibleForZombie(grid[p])).ToList();
        return freeCells.Count > 0 ? freeCells.OrderBy(p => p.DistanceFrom(zombiePoint)).First() : zombiePoint;
    }

    /// <summary>
    /// A free cell beside the point, at random, for a group that moves one cell with no path; the
    /// point itself when every cell around it is taken.
    /// </summary>
    private PointyHexPoint GetClearRandomPointForZombie(PointyHexPoint point)
    {
        List<PointyHexPoint> freeCells = grid.GetNeighbors(point).Where(p => IsCellAcessibleForZombie(grid[p])).ToList();
        return freeCells.Count > 0 ? freeCells.RandomItem() : point;
    }

    /// <summary>
    /// A cell within maxRange of the patrol centre that a zombie can enter, at random; the centre
    /// when there is none.
    /// </summary>
    private PointyHexPoint GetPatrolLocationRandomPoint(PointyHexPoint patrolCentre, int maxRange)
    {
        List<PointyHexPoint> cells = grid.Points.Where(p => p.DistanceFrom(patrolCentre) <= maxRange && IsCellAcessibleForZombie(grid[p])).ToList();
        return cells.Count > 0 ? cells.RandomItem() : patrolCentre;
    }

    /// <summary>
    /// A cell beside the point where a zombie can stand, at random, as hasAtLeastOneClearPointNearby
    /// finds one; the point itself when there is none.
    /// </summary>
    public PointyHexPoint GetRandomPointNearClear(PointyHexPoint point)
    {
        return GetClearRandomPointForZombie(point);
    }

    /// <summary>
    /// A free cell out of every player group's sight, at random, where hordes come in unseen; any
    /// free cell when the players see the whole map.
    /// </summary>
    private PointyHexPoint GetPointNotInRangeOfPlayerGroup()
    {
        List<GameObject> playerGroups = ReturnListOfPlayerCharacterGroups();
        List<PointyHexPoint> freeCells = grid.Points.Where(p => IsCellAcessibleForZombie(grid[p])).ToList();
        List<PointyHexPoint> unseenCells = freeCells.Where(p => !IsInSightOfPlayer(p, playerGroups)).ToList();
        return unseenCells.Count > 0 ? unseenCells.RandomItem() : freeCells.RandomItem();
    }

    /// <summary>
    /// The cell of one of the player's groups, at random.
    /// </summary>
    private PointyHexPoint GetAnyPlayerCharPoint()
    {
        return ReturnListOfPlayerCharacterGroups().RandomItem().GetComponent<CharacterGroup>().currentPositionCell;
    }

    /// <summary>
    /// Zombie groups within twice their sight range hear the noise and go to it; the code gives no
    /// hearing range.
    /// </summary>
    public void SetZombiesHeardNoiseTo(PointyHexPoint point)
    {
        foreach (GameObject characterGroup in listOfCharacterGroups)
        {
            CharacterGroup group = characterGroup.GetComponent<CharacterGroup>();
            if (group.isCharacterGroupActive && group.SupportFaction == CharacterGroup.Faction.zombie && RealDistanceFromPoints(group.currentPositionCell, point) <= group.sightRange * 2)
            {
                group.hasHeardSound = true;
                group.pointWithSound = point;
            }
        }
    }

    /// <summary>
    /// Every zombie group on the map becomes an attacker with the point as its target.
    /// </summary>
    public void TurnAllZombiesToAttackPlayerEncampment(PointyHexPoint point)
    {
        foreach (GameObject characterGroup in listOfCharacterGroups)
        {
            CharacterGroup group = characterGroup.GetComponent<CharacterGroup>();
            if (group.isCharacterGroupActive && group.SupportFaction == CharacterGroup.Faction.zombie)
            {
                group.CharacterGroupBehavior = CharacterGroup.GroupBehavior.attacker;
                group.currentPositionToGo = point;
            }
        }
    }

    // Attacks and their range checks. A shot reaches two cells, or as far as the group sees from a
    // watchtower.
    public bool HasNPCSurvivorAt2Range(GameObject characterGroup, PointyHexPoint point)
    {
        return HasNPCSurvivorGroup(point) && RealDistanceFromPoints(characterGroup.GetComponent<CharacterGroup>().currentPositionCell, point) == 2;
    }

    public bool HasNPCSurvivorMoreThan2DistanceAndLessThanMax(GameObject characterGroup, PointyHexPoint point)
    {
        return HasNPCSurvivorGroup(point) && IsBeyond2AndInSight(characterGroup, point);
    }

    public bool HasZombieAt2Range(GameObject characterGroup, PointyHexPoint point)
    {
        return HasZombieGroup(point) && RealDistanceFromPoints(characterGroup.GetComponent<CharacterGroup>().currentPositionCell, point) == 2;
    }

    public bool HasZombieMoreThan2DistanceAndLessThanMax(GameObject characterGroup, PointyHexPoint point)
    {
        return HasZombieGroup(point) && IsBeyond2AndInSight(characterGroup, point);
    }

    bool HasZombieGroup(PointyHexPoint point)
    {
        GameObject characterGroup = ReturnCharacterGroupIn(point);
        return characterGroup != null && characterGroup.GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.zombie;
    }

    /// <summary>
    /// The maximum is the group's sight range: it shoots as far as it sees.
    /// </summary>
    bool IsBeyond2AndInSight(GameObject characterGroup, PointyHexPoint point)
    {
        int distance = RealDistanceFromPoints(characterGroup.GetComponent<CharacterGroup>().currentPositionCell, point);
        return distance > 2 && distance <= characterGroup.GetComponent<CharacterGroup>().sightRange;
    }

    /// <summary>
    /// The selected group stands in the player's encampment, the watchtower is built, and a living
    /// member on watch there holds the sniper rifle (3006).
    /// </summary>
    public bool SelectedGroupHasASniperOnTower()
    {
        CharacterGroup group = selectedCharacterGroup.GetComponent<CharacterGroup>();
        if (!IsInLocationPlayerEncampment(selectedCharacterGroup) ||
            !GetLocationWithThePoint(group.currentPositionCell).GetComponent<Location>().GetHasThisBuilding((int)Location.PossibleBuildingsForEncampment.Watchtower))
        {
            return false;
        }
        return group.GetListOfCharacters().Any(c => c.currentHealth > 0 && c.currentJob == CharacterStats.Job.watching &&
            c.EquipmentWeaponItem != null && c.EquipmentWeaponItem.GetItemID() == 3006);
    }

    /// <summary>
    /// A gang is hostile when its behaviour is 2, as a robbed or angered gang's is (the code calls
    /// 2 hostile and 1 neutral); a raider that is not is talked to first.
    /// </summary>
    public bool HasNPCSurvivorGroupIsHostile(GameObject characterGroup)
    {
        return characterGroup.GetComponent<CharacterGroup>().currentBehaviourNPC == 2;
    }

    /// <summary>
    /// The gang of this name and flag is still on the map.
    /// </summary>
    public bool HasNPCSurvivorWithThisID(int groupID)
    {
        foreach (GameObject characterGroup in listOfCharacterGroups)
        {
            CharacterGroup group = characterGroup.GetComponent<CharacterGroup>();
            if (group.isCharacterGroupActive && group.SupportFaction == CharacterGroup.Faction.npcSurvivor && group.numberOfZombies == groupID)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The group's melee attack on the zombie group on the point, for one action point, shown by the
    /// group's attack animation. The console gives the zombies killed, or the damage done to a brute.
    /// </summary>
    public void AttackEnemyCharacterZombie(GameObject attackingGroup, PointyHexPoint point)
    {
        GameObject target = ReturnCharacterGroupIn(point);
        SpendActionPoint(attackingGroup);
        int result = attackingGroup.GetComponent<CharacterGroup>().SetSurvivorAttackZombie(target);
        attackingGroup.GetComponent<CharacterGroup>().SetSurvivorAttackAnimation(target, false);
        target.GetComponent<CharacterGroup>().GetHitByMelee(attackingGroup);
        EndAttackOnZombies(attackingGroup, target, result, 0);
    }

    /// <summary>
    /// The group's firearms fire at the zombie group on the point, for one action point.
    /// </summary>
    public void AttackRangedEnemyCharacterZombie(GameObject attackingGroup, PointyHexPoint point)
    {
        GameObject target = ReturnCharacterGroupIn(point);
        SpendActionPoint(attackingGroup);
        int result = attackingGroup.GetComponent<CharacterGroup>().SetRangedSurvivorAttackZombie(target);
        attackingGroup.GetComponent<CharacterGroup>().SetSurvivorAttackAnimation(target, true);
        EndAttackOnZombies(attackingGroup, target, result, 1);
    }

    /// <summary>
    /// The group's melee attack on the gang on the point, for one action point.
    /// </summary>
    public void AttackEnemyNPCSurvivor(GameObject attackingGroup, PointyHexPoint point)
    {
        GameObject target = ReturnCharacterGroupIn(point);
        SpendActionPoint(attackingGroup);
        attackingGroup.GetComponent<CharacterGroup>().SetSurvivorAttackNPCSurvivor(target);
        attackingGroup.GetComponent<CharacterGroup>().SetSurvivorAttackAnimation(target, false);
        target.GetComponent<CharacterGroup>().GetHitByMelee(attackingGroup);
        target.GetComponent<CharacterGroup>().UpdateCharacterGroup(0);
        attackingGroup.GetComponent<CharacterGroup>().UpdateCharacterGroup(0);
    }

    /// <summary>
    /// The group's firearms fire at the gang on the point, for one action point.
    /// </summary>
    public void AttackRangedEnemyNPCSurvivor(GameObject attackingGroup, PointyHexPoint point)
    {
        GameObject target = ReturnCharacterGroupIn(point);
        SpendActionPoint(attackingGroup);
        attackingGroup.GetComponent<CharacterGroup>().SetRangedSurvivorAttackNPCSurvivor(target);
        attackingGroup.GetComponent<CharacterGroup>().SetSurvivorAttackAnimation(target, true);
        target.GetComponent<CharacterGroup>().UpdateCharacterGroup(1);
        attackingGroup.GetComponent<CharacterGroup>().UpdateCharacterGroup(1);
    }

    /// <summary>
    /// The selected throwable (GameManager.currentThrowableSelected: 0 a grenade, 1 a molotov)
    /// lands on the zombie group on the point, for one action point and the item. Its damage, rolled
    /// between the item's least and most, goes through the zombies as a blow of 6 or more does
    /// (SetSurvivorAttackZombie): each zombie it kills takes its health off the rest.
    /// </summary>
    public void AttackEnemyCharacterWithThrowable(GameObject attackingGroup, PointyHexPoint point, bool isThrowable)
    {
        GameObject target = ReturnCharacterGroupIn(point);
        int damage = ThrowSelectedItem(attackingGroup, point);
        CharacterGroup horde = target.GetComponent<CharacterGroup>();
        int killed = 0, damageDone = 0;
        while (damage > 0 && horde.GetListOfCharacters().Count > 0)
        {
            CharacterStats zombie = horde.GetListOfCharacters()[0];
            int health = zombie.currentHealth;
            zombie.GetHit(damage);
            damageDone += Mathf.Min(damage, health);
            damage -= health;
            if (zombie.currentHealth <= 0)
            {
                horde.GetListOfCharacters().RemoveAt(0);
                killed++;
            }
        }
        gameManager.AddCountToTotalZombiesKilled(killed);
        EndAttackOnZombies(attackingGroup, target, horde.typeOfZombieGroupValue == 5 ? damageDone : killed, 2);
    }

    /// <summary>
    /// The selected throwable lands on the gang on the point. The damage is shared among the living
    /// members, as a mine's is (NPCGroupTakeDamageFromProxMine).
    /// </summary>
    public void AttackEnemyNPCCharacterWithThrowable(GameObject attackingGroup, PointyHexPoint point, bool isThrowable)
    {
        GameObject target = ReturnCharacterGroupIn(point);
        int damage = ThrowSelectedItem(attackingGroup, point);
        List<CharacterStats> aliveMembers = target.GetComponent<CharacterGroup>().ListOfAliveCharacters();
        int killed = 0;
        foreach (CharacterStats member in aliveMembers)
        {
            member.GetHit(damage / aliveMembers.Count);
            if (member.currentHealth == 0)
            {
                killed++;
            }
        }
        gameManager.AddCountToTotalCharactersKilled(killed);
        target.GetComponent<CharacterGroup>().UpdateCharacterGroup(2);
        attackingGroup.GetComponent<CharacterGroup>().UpdateCharacterGroup(2);
    }

    void SpendActionPoint(GameObject characterGroup)
    {
        characterGroup.GetComponent<CharacterGroup>().SetActionPoints(characterGroup.GetComponent<CharacterGroup>().actionPoints - 1);
    }

    /// <summary>
    /// After an attack on zombies: the kills show over the attackers and in the console (the damage,
    /// for a brute), and both groups are refreshed with the attack's type (0 melee, 1 firearms,
    /// 2 explosion).
    /// </summary>
    void EndAttackOnZombies(GameObject attackingGroup, GameObject target, int result, int typeOfAttack)
    {
        if (target.GetComponent<CharacterGroup>().typeOfZombieGroupValue == 5)
        {
            gameManager.SetDamageDoneToBruteZombie(result);
        }
        else
        {
            attackingGroup.GetComponent<CharacterGroup>().SetKillOnThisChar(result);
            gameManager.SetKilledZombiesConsoleMessage(result);
        }
        target.GetComponent<CharacterGroup>().UpdateCharacterGroup(typeOfAttack);
        attackingGroup.GetComponent<CharacterGroup>().UpdateCharacterGroup(typeOfAttack);
    }

    /// <summary>
    /// Throws the selected item at the point for one action point: the group throws it (its arc and
    /// its blast on the cell), it leaves the inventory, and its damage roll is returned.
    /// </summary>
    int ThrowSelectedItem(GameObject attackingGroup, PointyHexPoint point)
    {
        CharacterGroup group = attackingGroup.GetComponent<CharacterGroup>();
        SpendActionPoint(attackingGroup);
        group.SetThrowableItemWeapon(gameManager.currentThrowableSelected == 1 ? 102 : 101, point);
        group.RemoveThrowableItem();
        return group.GetThrowableDamageBeingUse();
    }

    // Selection, movement and the map's markers.
    /// <summary>
    /// Makes the group the selected one, as SelectNextPlayerGroup does, and shows its panel.
    /// </summary>
    public void SelectThisGroup(GameObject characterGroup)
    {
        DeselectAnyCharacterGroup();
        gameManager.DisableSplitJoinMode();
        gameManager.DisableThrowItemMode();
        characterGroup.GetComponent<CharacterGroup>().SetSelectCharacter();
        selectedCharacterGroup = characterGroup;
        HasSelectedPlayerCharacterGroup = true;
        gameManager.ShowAndRefreshCharacterGroupInfo(characterGroup);
    }

    public void DeselectAnyCharacterGroup()
    {
        foreach (GameObject characterGroup in listOfCharacterGroups)
        {
            characterGroup.GetComponent<CharacterGroup>().characterGroupSelection.SetActive(false);
        }
        selectedCharacterGroup = null;
        HasSelectedPlayerCharacterGroup = false;
    }

    /// <summary>
    /// Gives the player group the point as its destination and marks it; the group walks there when
    /// the turn ends (MovePlayerGroupsWithPointToGo).
    /// </summary>
    public void MovePlayerCharacterGroupTo(GameObject characterGroup, PointyHexPoint point)
    {
        CharacterGroup group = characterGroup.GetComponent<CharacterGroup>();
        if (group.HasPointToGo())
        {
            grid[group.currentPositionToGo].TargetHexPosition.SetActive(false);
        }
        group.currentPositionToGo = point;
        grid[point].TargetHexPosition.SetActive(true);
        HideAllAvailableMovePoints();
    }

    /// <summary>
    /// Each group with a destination walks the shortest free path to it, one cell per action point
    /// it has left. A group whose way is blocked gives its destination up; one that has run out of
    /// points goes on next turn.
    /// </summary>
    IEnumerator MovePlayerGroupsWithPointToGo(List<GameObject> listOfPlayerGroups)
    {
        foreach (GameObject playerGroup in listOfPlayerGroups)
        {
            CharacterGroup group = playerGroup.GetComponent<CharacterGroup>();
            while (group.HasPointToGo() && group.actionPoints > 0)
            {
                var path = Gamelogic.Grids.Algorithms.AStar(grid, group.currentPositionCell, group.currentPositionToGo, Gamelogic.Grids.Algorithms.Heuristics.Distance, IsCellAccessible, Gamelogic.Grids.Algorithms.Heuristics.Distance);
                if (path == null)
                {
                    grid[group.currentPositionToGo].TargetHexPosition.SetActive(false);
                    group.currentPositionToGo = group.currentPositionCell;
                    break;
                }
                PointyHexPoint nextPoint = path.ToPointList()[1];
                grid[group.currentPositionCell].IsOcupied = false;
                group.currentPositionCell = nextPoint;
                grid[nextPoint].IsOcupied = true;
                playerGroup.transform.position = grid[nextPoint].transform.position + characterVecCompensator;
                // With camera following on, the camera keeps the walking group in view, as selecting it does.
                if (gameManager.IsCameraFollowGroup())
                {
                    Camera.main.GetComponent<CameraRTS>().target.transform.position = playerGroup.transform.position + new Vector3(0f, 60f, 0f);
                }
                group.SetSortingLayer(grid[nextPoint].hexObject.GetComponent<SpriteRenderer>().sortingOrder);
                group.SetActionPoints(group.actionPoints - 1);
                group.RefreshActionPointsUI();
                SetLineOfSightForPlayerGroups();
                if (!group.HasPointToGo())
                {
                    ArriveWhereGoing(playerGroup);
                }
                yield return new WaitForSeconds(0.2f);
            }
            if (!group.HasPointToGo())
            {
                grid[group.currentPositionCell].TargetHexPosition.SetActive(false);
            }
            group.UpdateCharacterAfterMove();
        }
    }

    /// <summary>
    /// A player group at the end of its walk. In its own camp it stores its resources when auto-store
    /// is on. On a temp location, a quest there raises its event, a grown farm is harvested, a plane's
    /// crash site, a tower with its dish up or a military vehicle raises its event until it is taken,
    /// and loot that is ready is taken: the tiny town's police armory (event 28), a supply crate's
    /// supplies or a find.
    /// </summary>
    void ArriveWhereGoing(GameObject playerGroup)
    {
        CharacterGroup group = playerGroup.GetComponent<CharacterGroup>();
        if (IsPointPlayerEncampment(group.currentPositionCell) && gameManager.GetHasAutoStore())
        {
            gameManager.StoreCharacterGroupResourcesOnStorage(playerGroup);
        }
        if (!HasAnyTempLocation(group.currentPositionCell))
        {
            return;
        }
        TempLocation tempLocation = GetTempLocationWithThePoint(group.currentPositionCell).GetComponent<TempLocation>();
        int eventNumber = 0;
        if (tempLocation.GetQuestNumber() != 0)
        {
            eventNumber = tempLocation.ReturnEventAccordingToQuest();
            tempLocation.RemoveQuest();
        }
        else if (tempLocation.IsFarm() && tempLocation.ReadyToBeHarvested())
        {
            // A ripe farm's turn harvests it for the group standing on it.
            tempLocation.IncrementReadyToBeLooted();
        }
        else if (tempLocation.GetTypeOfTempLocation() == 6 && tempLocation.GetReadyToBeLootedValue() >= 200)
        {
            // The cargo (101) or an injured survivor (103): the code gives no odds, one in two.
            eventNumber = Random.Range(0, 2) == 0 ? 101 : 103;
        }
        else if (tempLocation.GetTypeOfTempLocation() == 7 && tempLocation.GetReadyToBeLootedValue() == 1)
        {
            eventNumber = 102;
        }
        else if (tempLocation.GetTypeOfTempLocation() == 8 && tempLocation.GetReadyToBeLootedValue() >= 200)
        {
            eventNumber = 30;
        }
        else if (tempLocation.CanBeLooted() && !group.InventoryIsFull() && tempLocation.IsReadyToBeLoot())
        {
            // Event 28 alone leaves its site's counter to the loot's reset; 30, 101, 102 and 104
            // set theirs themselves, on sites that do not count up.
            if (tempLocation.GetTypeOfTempLocation() == 10)
            {
                eventNumber = 28;
            }
            else if (tempLocation.GetTypeOfTempLocation() == 4)
            {
                // A crate holds supplies, as a gang's do (the code names no other content).
                group.GetRandomSuppliesFromRob();
                gameManager.SetMessageGrabbedSupplies();
            }
            else
            {
                group.GiveItemToGroupAccordingToLocation(group.ReturnRandomAliveCharIndex());
            }
        }
        if (eventNumber != 0)
        {
            gameManager.SetGameEvent(eventNumber, playerGroup, 0);
        }
    }

    bool HasPlayerSurvivorGroupWithPointToGo(List<GameObject> listOfPlayerGroups)
    {
        return listOfPlayerGroups.Any(g => g.GetComponent<CharacterGroup>().HasPointToGo());
    }

    public void HideAllAvailableMovePoints()
    {
        foreach (PointyHexPoint point in grid.Points)
        {
            grid[point].possibleActionHex.SetActive(false);
        }
    }

    /// <summary>
    /// Marks the cells around the selected group where it can split off a group (a free cell) or
    /// join one (a cell with another player group).
    /// </summary>
    public void SetPossibleSplitJoinHexLocations()
    {
        foreach (PointyHexPoint point in grid.GetNeighbors(selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell))
        {
            grid[point].possibleActionHex.SetActive(IsCellAccessible(grid[point]) || HasPlayerSurvivorGroup(point));
        }
    }

    /// <summary>
    /// Takes the split/join and throw markers off every cell.
    /// </summary>
    public void DisablePossibleSplitJoinHexLocations()
    {
        HideAllAvailableMovePoints();
    }

    /// <summary>
    /// Marks the zombie groups and gangs the selected group can throw at: those within its sight
    /// range.
    /// </summary>
    public void SetPossibleThrowItemPoints()
    {
        CharacterGroup group = selectedCharacterGroup.GetComponent<CharacterGroup>();
        foreach (PointyHexPoint point in grid.Points)
        {
            int distance = RealDistanceFromPoints(group.currentPositionCell, point);
            grid[point].possibleActionHex.SetActive(distance >= 1 && distance <= group.sightRange && (HasZombieGroup(point) || HasNPCSurvivorGroup(point)));
        }
    }

    /// <summary>
    /// The outline of every hex, its hexObject's child 7 (SetFarms hides it under a field), shown
    /// or hidden as the options say.
    /// </summary>
    public void EnableGrids()
    {
        foreach (PointyHexPoint point in grid.Points)
        {
            grid[point].hexObject.transform.GetChild(7).gameObject.SetActive(true);
        }
    }

    public void DisableGrids()
    {
        foreach (PointyHexPoint point in grid.Points)
        {
            grid[point].hexObject.transform.GetChild(7).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Each player group clears the fog around it. Cells, locations and the other groups within
    /// sight of a player group are shown as they are; the cells and locations beyond it take the
    /// outOfSightValue tint, and the groups beyond it are hidden.
    /// </summary>
    public void SetLineOfSightForPlayerGroups()
    {
        List<GameObject> playerGroups = ReturnListOfPlayerCharacterGroups();
        foreach (GameObject playerGroup in playerGroups)
        {
            playerGroup.GetComponent<CharacterGroup>().SetLineOfSight();
        }
        foreach (PointyHexPoint point in grid.Points)
        {
            grid[point].hexObject.GetComponent<SpriteRenderer>().color = IsInSightOfPlayer(point, playerGroups) ? Color.white : outOfSightValue;
        }
        foreach (GameObject tempLocation in listOfTempLocations)
        {
            if (IsInSightOfPlayer(tempLocation.GetComponent<TempLocation>().myPointyHexPoint, playerGroups))
            {
                tempLocation.GetComponent<TempLocation>().LocationInSight();
            }
            else
            {
                tempLocation.GetComponent<TempLocation>().LocationOutOfSight();
            }
        }
        foreach (GameObject characterGroup in listOfCharacterGroups)
        {
            CharacterGroup group = characterGroup.GetComponent<CharacterGroup>();
            if (group.isCharacterGroupActive && !playerGroups.Contains(characterGroup))
            {
                ShowCharacterGroup(group, IsInSightOfPlayer(group.currentPositionCell, playerGroups));
            }
        }
    }

    bool IsInSightOfPlayer(PointyHexPoint point, List<GameObject> playerGroups)
    {
        return playerGroups.Any(g => g.GetComponent<CharacterGroup>().currentPositionCell.DistanceFrom(point) <= g.GetComponent<CharacterGroup>().sightRange);
    }

    void ShowCharacterGroup(CharacterGroup group, bool isShown)
    {
        foreach (GameObject part in new[] { group.characterBase, group.characterSprite, group.characterShadow, group.characterWeapon })
        {
            part.SetActive(isShown);
        }
    }

    /// <summary>
    /// Shows every group on the map, in sight or not, until the next sight update.
    /// </summary>
    public void ShowAllCharacterGroups()
    {
        foreach (GameObject characterGroup in listOfCharacterGroups)
        {
            if (characterGroup.GetComponent<CharacterGroup>().isCharacterGroupActive)
            {
                ShowCharacterGroup(characterGroup.GetComponent<CharacterGroup>(), true);
            }
        }
    }

    /// <summary>
    /// Clears the fog from the whole map and shows every cell and temp location untinted, until the
    /// next sight update.
    /// </summary>
    public void RemoveFog()
    {
        foreach (PointyHexPoint point in grid.Points)
        {
            grid[point].fogHex.SetActive(false);
            grid[point].hexObject.GetComponent<SpriteRenderer>().color = Color.white;
        }
        foreach (GameObject tempLocation in listOfTempLocations)
        {
            tempLocation.GetComponent<TempLocation>().LocationInSight();
        }
    }

    // Jobs, characters and the camp.
    /// <summary>
    /// Every member of the group stops working, exploring or chopping wood.
    /// </summary>
    public void RemoveAnyCharacterJob(GameObject characterGroup)
    {
        CharacterGroup group = characterGroup.GetComponent<CharacterGroup>();
        foreach (CharacterStats character in group.GetListOfCharacters())
        {
            character.currentJob = CharacterStats.Job.none;
            character.SetCurrentBuildingWorking(-1);
            character.SetCurrentLocationZoneExploring(-1);
        }
        group.isChoppingWood = false;
        group.characterWoodAxe.SetActive(false);
    }

    /// <summary>
    /// The builders of the building stop, once it is finished.
    /// </summary>
    void RemoveAnyCharacterFromThisJob(GameObject characterGroup, int buildingIndex)
    {
        foreach (CharacterStats character in characterGroup.GetComponent<CharacterGroup>().GetListOfCharacters())
        {
            if (character.currentJob == CharacterStats.Job.building && character.GetCurrentBuildingWorking() == buildingIndex)
            {
                character.currentJob = CharacterStats.Job.none;
                character.SetCurrentBuildingWorking(-1);
            }
        }
    }

    /// <summary>
    /// Living crafters of the group standing on the point; 0 when none stands there.
    /// </summary>
    int GetTotalCraftersWorkingHere(PointyHexPoint point)
    {
        GameObject characterGroup = ReturnCharacterGroupIn(point);
        return characterGroup == null ? 0 : characterGroup.GetComponent<CharacterGroup>().GetNumberOfCraftingWorkers();
    }

    int GetTotalCraftersMedWorkingHere(PointyHexPoint point)
    {
        GameObject characterGroup = ReturnCharacterGroupIn(point);
        return characterGroup == null ? 0 : characterGroup.GetComponent<CharacterGroup>().GetNumberOfMedCraftingWorkers();
    }

    /// <summary>
    /// Living farmers of the player group standing on the farm: each adds one to its growth a turn.
    /// </summary>
    public int GetNumberOfFarmsWorkingHere(GameObject farmTempLocation)
    {
        PointyHexPoint point = farmTempLocation.GetComponent<TempLocation>().myPointyHexPoint;
        if (!HasPlayerSurvivorGroup(point))
        {
            return 0;
        }
        return ReturnCharacterGroupIn(point).GetComponent<CharacterGroup>().GetListOfCharacters().Count(c => c.currentHealth > 0 && c.currentJob == CharacterStats.Job.farming);
    }

    /// <summary>
    /// The dead no longer carry: a player group keeps only as many items as its living members
    /// carry, and the last ones picked up are lost.
    /// </summary>
    void RemoveItemInInventoryOfDeathCharactersCarryWeight()
    {
        foreach (GameObject playerGroup in ReturnListOfPlayerCharacterGroups())
        {
            CharacterGroup group = playerGroup.GetComponent<CharacterGroup>();
            int carryOfTheLiving = group.ListOfAliveCharacters().Sum(c => c.GetCarryValueOfCharacter());
            if (group.GetItemsInInventory().Count > carryOfTheLiving)
            {
                group.GetItemsInInventory().RemoveRange(carryOfTheLiving, group.GetItemsInInventory().Count - carryOfTheLiving);
            }
        }
    }

    /// <summary>
    /// Player survivors and gang members who died stay in their groups until the turn ends; here
    /// they leave them.
    /// </summary>
    void RemoveDeadCharactersFromLists()
    {
        foreach (GameObject characterGroup in listOfCharacterGroups)
        {
            CharacterGroup group = characterGroup.GetComponent<CharacterGroup>();
            if (group.isCharacterGroupActive && group.SupportFaction != CharacterGroup.Faction.zombie)
            {
                group.GetListOfCharacters().RemoveAll(c => c.currentHealth <= 0);
                if (group.IsControllable && group.currentIndexOfFrontCharacter >= group.GetListOfCharacters().Count)
                {
                    group.currentIndexOfFrontCharacter = 0;
                }
            }
        }
    }

    /// <summary>
    /// The turn passes for every player group: infection, stats and the work done.
    /// </summary>
    void RefreshCharacterStats()
    {
        foreach (GameObject playerGroup in ReturnListOfPlayerCharacterGroups())
        {
            playerGroup.GetComponent<CharacterGroup>().RefreshCharacterStatsAfterNextTurn();
            playerGroup.GetComponent<CharacterGroup>().UpdateCharacterGroup(0);
        }
    }

    /// <summary>
    /// A group ready to be set up: one that is no longer in use, or else a new one from the prefab.
    /// </summary>
    public GameObject CreateCharacterGroupOrReUseAndReturn()
    {
        GameObject characterGroup = listOfCharacterGroups.FirstOrDefault(g => !g.GetComponent<CharacterGroup>().isCharacterGroupActive);
        if (characterGroup == null)
        {
            characterGroup = Instantiate(characterGroupPrefab, Vector3.zero, Quaternion.identity);
            listOfCharacterGroups.Add(characterGroup);
        }
        characterGroup.SetActive(true);
        CharacterGroup group = characterGroup.GetComponent<CharacterGroup>();
        group.isCharacterGroupActive = true;
        group.GetListOfCharacters().Clear();
        group.GetItemsInInventory().Clear();
        return characterGroup;
    }

    /// <summary>
    /// Builds the player's encampment, a location of type 5, on the point.
    /// </summary>
    public void SetEncampment(PointyHexPoint point)
    {
        PlaceLocation(point, 5);
        grid[point].SetPlayerEncampmentLevel(0);
    }

    /// <summary>
    /// The camp the player has not built in time is built for them, on the open ground nearest to
    /// their first group (its own cell when it stands on open ground).
    /// </summary>
    public void SetPlayerCampByForce()
    {
        PointyHexPoint groupPoint = ReturnListOfPlayerCharacterGroups()[0].GetComponent<CharacterGroup>().currentPositionCell;
        PointyHexPoint campPoint = grid.Points.Where(p => !IsCellRoad(grid[p]) && !grid[p].IsLocation && !grid[p].hexVegetation.activeSelf &&
            (p.Equals(groupPoint) || !grid[p].IsOcupied)).OrderBy(p => p.DistanceFrom(groupPoint)).First();
        SetEncampment(campPoint);
        gameManager.TurnsUntilAutoBuildCamp.SetActive(false);
    }

    /// <summary>
    /// The temp location on the point becomes of the type; where there is none, one of the type is
    /// built there, as an encampment extension (GameManager's farms).
    /// </summary>
    public void SetTempLocationType(int typeOfTempLocation, PointyHexPoint point)
    {
        GameObject tempLocation = GetTempLocationWithThePoint(point);
        if (tempLocation != null)
        {
            tempLocation.GetComponent<TempLocation>().SetTypeOfTempLocation(typeOfTempLocation);
        }
        else
        {
            PlaceTempLocation(point, typeOfTempLocation).SetIsEncampmentExtension(true);
        }
    }

    /// <summary>
    /// A temp location that can be looted and has no quest yet, at random; null when there is none.
    /// </summary>
    public GameObject GetTempLocationAvailableForQuest()
    {
        List<GameObject> available = listOfTempLocations.Where(t => t.GetComponent<TempLocation>().CanBeLooted() && t.GetComponent<TempLocation>().GetQuestNumber() == 0).ToList();
        return available.Count > 0 ? available.RandomItem() : null;
    }

    // The turn, events, spawning and the end of the game.
    public void ClickOn_NextTurn()
    {
        StartCoroutine(OnNextTurnClick());
    }

    /// <summary>
    /// Every group the player does not control takes its turn, in list order: zombie groups by
    /// their behaviour (NpcBehaviour), gangs by NpcSurvivorBehaviour. The player then sees where
    /// they went.
    /// </summary>
    void DoNPCTurn()
    {
        foreach (GameObject characterGroup in listOfCharacterGroups.ToList())
        {
            CharacterGroup group = characterGroup.GetComponent<CharacterGroup>();
            if (!group.isCharacterGroupActive || group.IsControllable)
            {
                continue;
            }
            if (group.SupportFaction == CharacterGroup.Faction.zombie)
            {
                NpcBehaviour(characterGroup);
            }
            else if (group.SupportFaction == CharacterGroup.Faction.npcSurvivor)
            {
                NpcSurvivorBehaviour(characterGroup);
            }
        }
        SetLineOfSightForPlayerGroups();
    }

    /// <summary>
    /// A gang's turn: the turns until it talks again and until new trade deals go down; when the
    /// first run out it is back to behaviour 0 and talks again. It fights a zombie group beside it;
    /// otherwise a raider not on retreat pillages the player's encampment once beside it, or makes
    /// for it, and any other gang away from home walks back to its camp. A gang not yet raiding and
    /// hostile (reputation below 40) that stands beside a player group may then stop it with a
    /// random encounter (events 200 to 202). The code gives gangs no other moves.
    /// </summary>
    void NpcSurvivorBehaviour(GameObject thisCharacterNPC)
    {
        CharacterGroup group = thisCharacterNPC.GetComponent<CharacterGroup>();
        if (group.GetCounterUntilCanTalkAgain() > 0)
        {
            group.ResetHostileCounter(group.GetCounterUntilCanTalkAgain() - 1);
            if (group.GetCounterUntilCanTalkAgain() == 0)
            {
                group.currentBehaviourNPC = 0;
            }
        }
        group.UpdateTradeDeals();

        GameObject zombieGroup = grid.GetNeighbors(group.currentPositionCell).Where(HasZombieGroup).Select(ReturnCharacterGroupIn).FirstOrDefault();
        if (zombieGroup != null)
        {
            group.SetNPCSurvivorAttackZombie(zombieGroup);
            // Attack type 4: zombies a gang kills leave no loot to the player.
            zombieGroup.GetComponent<CharacterGroup>().UpdateCharacterGroup(4);
        }
        else if (group.CharacterGroupBehavior == CharacterGroup.GroupBehavior.raider && group.currentBehaviourNPC != 3 && group.currentBehaviourNPC != 4 && HasPlayerBuiltAnEncampment())
        {
            if (PositionIsNearAPlayerEncampment(thisCharacterNPC))
            {
                // The code names no loss: the raiders take half of each resource the camp stores,
                // then retreat (behaviour 4) as a beaten raider does.
                Location camp = GetPlayerEncampment().GetComponent<Location>();
                camp.SpendResources(camp.GetWoodInNumber() / 2, camp.GetConstructionMaterialsNumber() / 2, camp.GetToolsNumber() / 2, camp.GetMechanicPiecesNumber() / 2, camp.GetCircuitsNumber() / 2, camp.GetAdvancedToolsNumber() / 2);
                group.currentBehaviourNPC = 4;
                gameManager.SetNotificationEncampmentRaided(camp.gameObject);
                gameManager.SetMessageYourEncampmentPillage();
            }
            else
            {
                MoveNPCSurvivorGroupToRaid(thisCharacterNPC);
            }
        }
        else if (!group.currentPositionCell.Equals(group.currentHomePoint))
        {
            var path = Gamelogic.Grids.Algorithms.AStar(grid, group.currentPositionCell, group.currentHomePoint, Gamelogic.Grids.Algorithms.Heuristics.Distance, IsCellAcessibleForNPCGroup, Gamelogic.Grids.Algorithms.Heuristics.Distance);
            if (path != null && path.ToPointList().Count > 1)
            {
                group.MoveNPCGroupTo(path.ToPointList()[1]);
            }
        }

        // The code gives no odds: one turn in four, with one of the three encounters at random.
        GameObject playerGroup = grid.GetNeighbors(group.currentPositionCell).Where(HasPlayerSurvivorGroup).Select(ReturnCharacterGroupIn).FirstOrDefault();
        if (playerGroup != null && group.CharacterGroupBehavior != CharacterGroup.GroupBehavior.raider && group.currentReputation < 40 &&
            !gameManager.EventPanel.activeSelf && Random.Range(0, 4) == 0)
        {
            gameManager.SetAuxNPCGroupInEvent(thisCharacterNPC);
            gameManager.SetGameEvent(Random.Range(200, 203), playerGroup, 0);
        }
    }

    /// <summary>
    /// Waits while any group is still walking or fading, then one frame more.
    /// </summary>
    IEnumerator WaitNumberOfFramesAccordingToGroupsAndTimeMove()
    {
        yield return new WaitUntil(() => !listOfCharacterGroups.Any(g => LeanTween.isTweening(g) || LeanTween.isTweening(g.GetComponent<CharacterGroup>().characterSprite)));
        yield return null;
    }

    /// <summary>
    /// The game is lost once no player survivor is left alive; the ending plays once.
    /// </summary>
    public void CheckForLose()
    {
        if (!hasLose && GetTotalNumberOfPlayerSurvivors() == 0)
        {
            hasLose = true;
            gameManager.SetEndingLoseBySurvivorsAllDeath();
        }
    }

    /// <summary>
    /// The weather: 0 dry, 1 light, 2 medium, 3 heavy rain, which firearms and blows suffer from.
    /// The code gives no rule: each turn one roll in ten makes it rain harder and one in ten
    /// lighter, within 0 to 3, and the rain's sound follows.
    /// </summary>
    void CheckForRain()
    {
        int previousRainLevel = currentRainLevel;
        int roll = Random.Range(0, 10);
        if (roll == 0 && currentRainLevel < 3)
        {
            currentRainLevel++;
        }
        else if (roll == 1 && currentRainLevel > 0)
        {
            currentRainLevel--;
        }
        if (currentRainLevel != previousRainLevel)
        {
            AudioSource[] rainSounds = { gameManager.rainLightSound, gameManager.rainMediumSound, gameManager.rainHeavySound };
            for (int i = 0; i < rainSounds.Length; i++)
            {
                if (i == currentRainLevel - 1)
                {
                    rainSounds[i].Play();
                }
                else
                {
                    rainSounds[i].Stop();
                }
            }
            // The forests' trees sway while it rains.
            foreach (PointyHexPoint point in grid.Points.Where(p => grid[p].hexVegetation.activeSelf))
            {
                if (currentRainLevel > 0) grid[point].hexVegetation.GetComponent<TreeWind>().StartAnimation();
                else grid[point].hexVegetation.GetComponent<TreeWind>().StopAnimation();
            }
        }
    }

    // Events of a character exploring a location: 4 to 18 and the alarm (27). Those in which a
    // survivor can join (4, 5, 6, 7, 13 and 16) are left out once the player has as many as allowed.
    static readonly int[] exploringEvents = { 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 27 };
    static readonly int[] exploringEventsWithANewSurvivor = { 4, 5, 6, 7, 13, 16 };

    /// <summary>
    /// Refills the events in a new random order, so none comes twice before all have come.
    /// </summary>
    void SetPossibleEvents()
    {
        possibleEventsToHappenExploring.AddRange(exploringEvents);
        possibleEventsToHappenExploring.Shuffle();
    }

    void SetPossibleEventsWithMaxCharLimit()
    {
        possibleEventsMaxCharLimitHappenExploring.AddRange(exploringEvents.Except(exploringEventsWithANewSurvivor));
        possibleEventsMaxCharLimitHappenExploring.Shuffle();
    }

    /// <summary>
    /// The plane heard on the radio comes down.
    /// </summary>
    void SetPlaneCrash()
    {
        alreadyPlaneCrashEvent = true;
        GeneratePlaneCrashForSurvivorsInRescuePlane();
    }

    /// <summary>
    /// A crash site (temp location 6) on open ground at random, and the player is told.
    /// </summary>
    public void GeneratePlaneCrashForSurvivorsInRescuePlane()
    {
        gameManager.SetNotificationOnPlaneCrash(PlaceTempLocation(GetRandomOpenGroundPoint(), 6).gameObject);
    }

    /// <summary>
    /// The chopper's crash site (temp location 9), likewise.
    /// </summary>
    public void GenerateChopperCrashForSurvivorsInRescuePlane()
    {
        gameManager.SetNotificationOnChopperCrash(PlaceTempLocation(GetRandomOpenGroundPoint(), 9).gameObject);
    }

    /// <summary>
    /// A plane drops supplies on open ground at random: a temp location to loot, of type 4 (the
    /// code names no crate type).
    /// </summary>
    void GenerateSupplyCrate()
    {
        currentSuppliesActive++;
        gameManager.SetNotificationSupplies(PlaceTempLocation(GetRandomOpenGroundPoint(), 4).gameObject);
    }

    /// <summary>
    /// A cell with no road, location or temp location that no group stands on, at random.
    /// </summary>
    PointyHexPoint GetRandomOpenGroundPoint()
    {
        return grid.Points.Where(p => !IsCellRoad(grid[p]) && !grid[p].IsLocation && !grid[p].IsOcupied).ToList().RandomItem();
    }

    /// <summary>
    /// On every turn divisible by turnToSpawnBossBrute the brute comes: event 19 tells of it and
    /// spawns it. Otherwise, while the map holds fewer hordes than the four it starts with plus two
    /// for each level of zombie density, a horde of a random wandering kind comes in unseen one turn
    /// in ten; the code gives no spawn rate.
    /// </summary>
    void CheckForZombieSpawn()
    {
        List<GameObject> playerGroups = ReturnListOfPlayerCharacterGroups();
        if (turnCounter % turnToSpawnBossBrute == 0 && playerGroups.Count > 0)
        {
            GameObject playerGroup = playerGroups.RandomItem();
            gameManager.SetGameEvent(19, playerGroup, 0);
            infoOnEvent = 19 + ";" + GetIndexOfCharacterGroupForSaving(playerGroup) + ";" + 0;
            return;
        }
        int hordes = listOfCharacterGroups.Count(g => g.GetComponent<CharacterGroup>().isCharacterGroupActive &&
            g.GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.zombie && g.GetComponent<CharacterGroup>().typeOfZombieGroupValue != 5);
        if (hordes < wanderingHordeTypes.Length + 2 * gameManager.zombieQuantity && Random.Range(0, 10) == 0)
        {
            PlaceZombieGroup(GetPointNotInRangeOfPlayerGroup(), wanderingHordeTypes.RandomItem(), 0);
        }
    }

    /// <summary>
    /// One screamer's call in two brings a horde of 5 to 14 explorers to a free cell beside it,
    /// when there is one; the code gives neither odds nor size.
    /// </summary>
    public void CheckForZombieSpawnAfterCalllAbility(PointyHexPoint point)
    {
        PointyHexPoint spawnPoint = GetRandomPointNearClear(point);
        if (!spawnPoint.Equals(point) && Random.Range(0, 2) == 0)
        {
            SpawnZombieExplorerHorde(Random.Range(5, 15), spawnPoint);
        }
    }

    /// <summary>
    /// Zombies drawn to a group by an alarm or a noise: a horde of that many attackers on a free
    /// cell beside the point, aimed at it. None come when every cell there is taken.
    /// </summary>
    public void SpawnNumberOfZombies(int numberOfZombies, PointyHexPoint point)
    {
        PointyHexPoint spawnPoint = GetRandomPointNearClear(point);
        if (!spawnPoint.Equals(point))
        {
            SpawnZombieAttackerHorde(spawnPoint, point, numberOfZombies);
        }
    }

    public void SpawnZombieExplorerHorde(int numberOfZombies, PointyHexPoint point)
    {
        PlaceZombieGroup(point, 1, numberOfZombies);
    }

    void SpawnZombieAttackerHorde(PointyHexPoint spawnPoint, PointyHexPoint targetPoint, int numberOfZombies)
    {
        PlaceZombieGroup(spawnPoint, 3, numberOfZombies).GetComponent<CharacterGroup>().currentPositionToGo = targetPoint;
    }

    /// <summary>
    /// A horde of that many attackers comes in on a free cell at the distance from the target, at
    /// random, and makes for the target. None come when no cell at that distance is free.
    /// </summary>
    public void SpawnZombiesAroundAndPointToAttackAndDistance(PointyHexPoint targetPoint, int numberOfZombies, int distance)
    {
        List<PointyHexPoint> ring = grid.Points.Where(p => p.DistanceFrom(targetPoint) == distance && IsCellAcessibleForZombie(grid[p])).ToList();
        if (ring.Count > 0)
        {
            SpawnZombieAttackerHorde(ring.RandomItem(), targetPoint, numberOfZombies);
        }
    }

    /// <summary>
    /// The brute comes in unseen and makes for the player's encampment, or for one of their groups
    /// while they have none.
    /// </summary>
    public void SpawnZombieBossBrute()
    {
        SpawnZombieBossBrute(HasPlayerBuiltAnEncampment() ? GetPlayerEncampmentPoint() : GetAnyPlayerCharPoint());
    }

    public void SpawnZombieBossBrute(PointyHexPoint targetPoint)
    {
        PlaceZombieGroup(GetPointNotInRangeOfPlayerGroup(), 5, 1).GetComponent<CharacterGroup>().currentPositionToGo = targetPoint;
    }

    /// <summary>
    /// The gang whose name and flag the ID gives, made at the game's difficulty on the point (its
    /// camp), which becomes its home.
    /// </summary>
    void SpawnNPCGroupAccordingToGroupID(PointyHexPoint point, int groupID)
    {
        GameObject npcGroup = PlaceCharacterGroup(point);
        npcGroup.GetComponent<CharacterGroup>().SetTypeOfSurvivorGroup(0, gameManager.GetGameDifficulty(), true, groupID);
        npcGroup.GetComponent<CharacterGroup>().currentHomePoint = point;
    }

    // Saving: each under its tag of savegame.txt, as numbers, strings and lists of them.
    /// <summary>
    /// Updates the saved tile of the cell, once the tiles have been saved.
    /// </summary>
    public void SaveTileObject(int numberInGrid)
    {
        if (!ES2.Exists("savegame.txt?tag=tiles"))
        {
            SaveTileObjects();
            return;
        }
        List<string> tiles = ES2.Load<List<string>>("savegame.txt?tag=tiles");
        tiles[numberInGrid] = GetTileInSaveFormat(transform.GetChild(numberInGrid).GetComponent<WalkableNodeCell>());
        ES2.Save(tiles, "savegame.txt?tag=tiles");
    }

    /// <summary>
    /// Every cell, in numberInGrid order.
    /// </summary>
    public void SaveTileObjects()
    {
        List<string> tiles = new List<string>();
        for (int i = 0; i < transform.childCount; i++)
        {
            tiles.Add(GetTileInSaveFormat(transform.GetChild(i).GetComponent<WalkableNodeCell>()));
        }
        ES2.Save(tiles, "savegame.txt?tag=tiles");
    }

    /// <summary>
    /// "trees;road;roadSprite;location;mine": flags as 0 or 1, and the road sprite's index in
    /// roadsSprites (-1 with no road).
    /// </summary>
    string GetTileInSaveFormat(WalkableNodeCell cell)
    {
        return Flag(cell.hexVegetation.activeSelf) + ";" + Flag(cell.road.activeSelf) + ";" +
            (cell.road.activeSelf ? System.Array.IndexOf(roadsSprites, cell.road.GetComponent<SpriteRenderer>().sprite) : -1) + ";" +
            Flag(cell.IsLocation) + ";" + Flag(cell.hasProxMine);
    }

    static int Flag(bool value)
    {
        return value ? 1 : 0;
    }

    /// <summary>
    /// Every group in the order of listOfCharacterGroups, the order event infos count in: the
    /// groups ("active;faction;behaviour;controllable;x;y;goX;goY;homeX;homeY;type;numberOfZombies;
    /// actionPoints;behaviourNPC;reputation;hostileCounter;choppingWood;frontCharacter"), their
    /// characters and their items, a list for each group.
    /// </summary>
    public void SaveListOfCharacters()
    {
        List<string> groups = new List<string>();
        List<List<string>> characters = new List<List<string>>();
        List<List<string>> items = new List<List<string>>();
        foreach (GameObject characterGroup in listOfCharacterGroups)
        {
            CharacterGroup group = characterGroup.GetComponent<CharacterGroup>();
            groups.Add(string.Join(";", Flag(group.isCharacterGroupActive), (int)group.SupportFaction, (int)group.CharacterGroupBehavior, Flag(group.IsControllable),
                group.currentPositionCell.X, group.currentPositionCell.Y, group.currentPositionToGo.X, group.currentPositionToGo.Y,
                group.currentHomePoint.X, group.currentHomePoint.Y, group.typeOfZombieGroupValue, group.numberOfZombies, group.actionPoints,
                group.currentBehaviourNPC, group.currentReputation, group.hostileCounter, Flag(group.isChoppingWood), group.currentIndexOfFrontCharacter));
            characters.Add(group.GetListOfCharacters().Select(GetCharacterInSaveFormat).ToList());
            items.Add(group.GetItemsInInventory().Select(GetItemInSaveFormat).ToList());
        }
        ES2.Save(groups, "savegame.txt?tag=characterGroups");
        ES2.Save(characters, "savegame.txt?tag=characters");
        ES2.Save(items, "savegame.txt?tag=characterGroupItems");
    }

    /// <summary>
    /// "id;name;female;health;hunger;morale;xp;level;levelPoints;strength;speed;focus;endurance;
    /// intelligence;job;building;turnsInfected;infected head,torso,arms,legs;limbs;perks;equipment"
    /// with the base stats, flags as 0 or 1, lists comma-separated and the six equipment slots
    /// (weapon, second weapon, cloth, helmet, two utilities) as items, "-" for an empty one.
    /// </summary>
    string GetCharacterInSaveFormat(CharacterStats character)
    {
        bool[] infections = { character.InfectedInTheHead, character.InfectedInTheTorso, character.InfectedInTheLeftArm, character.InfectedInTheRightArm, character.InfectedInTheLeftLeg, character.InfectedInTheRightLeg };
        bool[] limbs = { character.HasLeftArm, character.HasRightArm, character.HasLeftLeg, character.HasRightLeg };
        Item[] equipment = { character.EquipmentWeaponItem, character.EquipmentWeaponSecondaryItem, character.EquipmentClothItem, character.EquipmentHelmetItem, character.EquipmentUtilityItem1, character.EquipmentUtilityItem2 };
        return string.Join(";", character.characterID, character.CharacterName, Flag(character.GetIsFemale()), character.currentHealth, character.HungryLevel,
            character.morale, character.xp, character.currentLevel, character.unspendedLevelPoint, character.GetBaseStrength(), character.GetBaseSpeed(),
            character.GetBaseFocus(), character.GetBaseEndurance(), character.GetBaseIntelligence(), (int)character.currentJob, character.GetCurrentBuildingWorking(),
            character.TurnsInfected, string.Join(",", infections.Select(Flag)), string.Join(",", limbs.Select(Flag)), string.Join(",", character.GetPerkList()),
            string.Join(",", equipment.Select(i => i == null ? "-" : GetItemInSaveFormat(i))));
    }

    /// <summary>
    /// "id:mods:quantity", the mods dot-separated.
    /// </summary>
    static string GetItemInSaveFormat(Item item)
    {
        return item.GetItemID() + ":" + string.Join(".", item.GetMods()) + ":" + item.GetQuantity();
    }

    /// <summary>
    /// The locations ("type;position;x;y;gang;respawnCounter;explored1;explored2;explored3;
    /// explored4;level;defense;pillage;wood;materials;tools;mechanicPieces;circuits;advancedTools;
    /// radio;electricFence;autoCraft;campName;buildings", each building "built.building.timeLeft.
    /// condition" comma-separated), the items stored in each, and the temp locations in their own
    /// format (TempLocation.GetObjectInSaveFormat).
    /// </summary>
    public void SaveLocationsAndTempObjectsObjects()
    {
        List<string> locations = new List<string>();
        List<List<string>> locationItems = new List<List<string>>();
        foreach (GameObject locationObject in listOfLocations)
        {
            Location location = locationObject.GetComponent<Location>();
            IEnumerable<string> buildings = Enumerable.Range(0, System.Enum.GetValues(typeof(Location.PossibleBuildingsForEncampment)).Length).Select(b =>
                Flag(location.GetHasThisBuilding(b)) + "." + location.GetIsBuildingThisBuilding(b) + "." + location.GetCurrentTimesBuildings(b) + "." + location.GetCurrentBuildingCondition(b));
            locations.Add(string.Join(";", location.GetTypeOfLocation(), location.locationPosition, location.myPointyHexPoint.X, location.myPointyHexPoint.Y,
                location.GetGroupNameAndFlagIDAssociated(), location.spawnNewGroupCounter, location.GetLocation1ExploredValue(), location.GetLocation2ExploredValue(),
                location.GetLocation3ExploredValue(), location.GetLocation4ExploredValue(), location.GetEncampmentLevel(), location.GetEncampmentDefense(),
                location.GetPillageCounter(), location.GetWoodInNumber(), location.GetConstructionMaterialsNumber(), location.GetToolsNumber(),
                location.GetMechanicPiecesNumber(), location.GetCircuitsNumber(), location.GetAdvancedToolsNumber(), Flag(location.isRadioOn),
                Flag(location.isEletricFenceOn), Flag(location.isAutoCraftOn), location.GetCampName(), string.Join(",", buildings)));
            locationItems.Add(location.GetItemsInInventory().Select(GetItemInSaveFormat).ToList());
        }
        ES2.Save(locations, "savegame.txt?tag=locations");
        ES2.Save(locationItems, "savegame.txt?tag=locationItems");
        ES2.Save(listOfTempLocations.Select(t => t.GetComponent<TempLocation>().GetObjectInSaveFormat()).ToList(), "savegame.txt?tag=tempLocations");
    }

    /// <summary>
    /// The turn, the event in progress, the supply crates out, the selected group (its index, -1
    /// for none) and the events still to come.
    /// </summary>
    public void SaveGameInfo()
    {
        ES2.Save(turnCounter, "savegame.txt?tag=turnCounter");
        ES2.Save(infoOnEvent, "savegame.txt?tag=infoOnEvent");
        ES2.Save(currentSuppliesActive, "savegame.txt?tag=currentSuppliesActive");
        ES2.Save(GetIndexOfCharacterGroupForSaving(selectedCharacterGroup), "savegame.txt?tag=selectedCharacterGroup");
        ES2.Save(possibleEventsToHappenExploring, "savegame.txt?tag=possibleEventsToHappenExploring");
        ES2.Save(possibleEventsMaxCharLimitHappenExploring, "savegame.txt?tag=possibleEventsMaxCharLimitHappenExploring");
    }

    public void SaveQuests()
    {
        ES2.Save(gameManager.GetQuests(), "savegame.txt?tag=quests");
    }

    public void SaveRainState()
    {
        ES2.Save(currentRainLevel, "savegame.txt?tag=currentRainLevel");
    }

    #endregion MapRules

}

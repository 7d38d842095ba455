using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Gamelogic.Grids;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;
using Gamelogic;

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
    public int turnToSpawnBossBrute;
    public int maxturnsEvacuationFinal1;
    public int maxturnsEvacuationFinal2;
    public int patrolMaxRange;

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

        // Gangs camp off the roads, in two opposite corners, each with its group beside the camp.
        foreach (PointyHexPoint camp in new[] { new PointyHexPoint(2, 2), new PointyHexPoint(mapWidth - 3 - (mapHeight - 3) / 2, mapHeight - 3) })
        {
            Location location = PlaceLocation(camp, 9);
            location.SetGroupNameAndFlagIDAssociated(gameManager.GeneratePossibleNPCGroupNamesAndFlagID());
            SpawnNPCGroupAccordingToGroupID(camp, location.GetGroupNameAndFlagIDAssociated());
        }

        List<PointyHexPoint> open = grid.Points.Where(p => !IsCellRoad(grid[p]) && !grid[p].IsLocation).ToList();
        open.Shuffle();
        for (int i = 0; i < 12; i++)
        {
            TempLocation tempLocation = Instantiate(tempLocationPrefab, grid[open[i]].transform.position, Quaternion.identity).GetComponent<TempLocation>();
            tempLocation.myPointyHexPoint = open[i];
            tempLocation.locationPosition = grid[open[i]].numberInGrid;
            grid[open[i]].IsLocation = true;
            tempLocation.SetTypeOfTempLocation(i % 5);
            tempLocation.SetSortingOrder(grid[open[i]].hexObject.GetComponent<SpriteRenderer>().sortingOrder + 1);
            listOfTempLocations.Add(tempLocation.gameObject);
        }

        // Trees grow on a fifth of the open ground that is left.
        foreach (PointyHexPoint point in open.Skip(12))
        {
            grid[point].hexVegetation.SetActive(Random.Range(0, 5) == 0);
        }

        GameObject playerGroup = PlaceCharacterGroup(city + PointyHexPoint.West);
        playerGroup.GetComponent<CharacterGroup>().SetFirstSurvivorPlayerGroup();
        for (int i = 0; i < 3; i++)
        {
            playerGroup.GetComponent<CharacterGroup>().AddNewCharacterBasedWithID(gameManager.GeneratePossiblePlayerCharacterID());
        }
        playerGroup.GetComponent<CharacterGroup>().UpdateCharacterSprite();

        // Hordes of each kind wander in from the edges of the map.
        for (int typeOfGroup = 0; typeOfGroup < 5; typeOfGroup++)
        {
            PointyHexPoint point = open.Skip(12).First(p => !IsCharacterGroupOn(p) && p.DistanceFrom(city) > 6);
            PlaceCharacterGroup(point).GetComponent<CharacterGroup>().SetTypeOfZombieGroup(typeOfGroup, 0);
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
        listOfLocations.Add(location.gameObject);
        return location;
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
            // Patrol and attacker groups never use ZombieCallerAbility; they always attack an
            // adjacent survivor.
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
        var thingy = Gamelogic.Grids.Algorithms.AStar(grid, thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell, endPointToGo, Gamelogic.Grids.Algorithms.Heuristics.Distance, IsCellRoad, Gamelogic.Grids.Algorithms.Heuristics.Distance);


        // A null path means no road-only route exists, so the group falls through to the off-road
        // recovery below instead of moving this turn.
        if (thingy == null)
        {
            hasReachedEndPoint = true;//IF ITS NULL, THAT MEANS THERE IS NO PATH TO WHERE IT IS GOING
        }
        else if (thingy.ToPointList().Count == 1)//IF IT HAS ARRIVED I MOVE IT TO ANOTHER DESTINATION ON THE ROAD THAT IS NOT THE ONE IT JUST REACHED
        {
            thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionToGo = GetRandomRoadEndPointExcluding(endPointToGo);
        }
        else if (thingy.ToPointList().Count > 1 && NextPointOnTheRoadIsClear(thingy.ToPointList()[1]))
        {
            thisCharacterNPC.GetComponent<CharacterGroup>().MoveZombieGroup(thingy.ToPointList()[1]);
        }
        else if (!NextPointOnTheRoadIsClear(thingy.ToPointList()[1]))
        {
            //IF SOMETHING BLOCKS THE WAY: A SURVIVOR OR ANOTHER ZOMBIE IN THE NEXT DESTINATION POINT THE ZOMBIE WILL TRY TO GO
            //TO A NEIGHBOR POINT OF THAT POINT THAT IS ALSO NEIGOHBOR TO A ROAD, OTHERWISE, HE WONT MOVE

            if (GetPointNextToRoad(thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell, thingy.ToPointList()[1], out PointyHexPoint auxEndPoint))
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
                thingy = Gamelogic.Grids.Algorithms.AStar(grid, thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell, endPoint, Gamelogic.Grids.Algorithms.Heuristics.Distance, IsCellAcessibleForNPCGroup, Gamelogic.Grids.Algorithms.Heuristics.Distance);
                if (thingy != null)
                {
                    thisCharacterNPC.GetComponent<CharacterGroup>().MoveNPCGroupTo(thingy.ToPointList()[1]);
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
                    thingy = Gamelogic.Grids.Algorithms.AStar(grid, thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell, neighbors.RandomItem(), Gamelogic.Grids.Algorithms.Heuristics.Distance, IsCellAcessibleForNPCGroup, Gamelogic.Grids.Algorithms.Heuristics.Distance);
                    if (thingy != null && thingy.ToPointList().Count > 1)
                    {
                        thisCharacterNPC.GetComponent<CharacterGroup>().MoveNPCGroupTo(thingy.ToPointList()[1]);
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
            var thingy = Gamelogic.Grids.Algorithms.AStar(grid, thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell, endPointToGo, Gamelogic.Grids.Algorithms.Heuristics.Distance, IsCellAcessibleForZombie, Gamelogic.Grids.Algorithms.Heuristics.Distance);
            if (thingy != null && thingy.ToPointList().Count > 1)
            {
                thisCharacterNPC.GetComponent<CharacterGroup>().MoveZombieGroup(thingy.ToPointList()[1]);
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
                var thingy = Gamelogic.Grids.Algorithms.AStar(grid, thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell, neighbors.RandomItem(), Gamelogic.Grids.Algorithms.Heuristics.Distance, IsCellAcessibleForZombie, Gamelogic.Grids.Algorithms.Heuristics.Distance);
                if (thingy != null && thingy.ToPointList().Count > 1)
                {
                    thisCharacterNPC.GetComponent<CharacterGroup>().MoveZombieGroup(thingy.ToPointList()[1]);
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
            var thingy = Gamelogic.Grids.Algorithms.AStar(grid, thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell, point, Gamelogic.Grids.Algorithms.Heuristics.Distance, IsCellAcessibleForNPCGroup, Gamelogic.Grids.Algorithms.Heuristics.Distance);
            if (thingy != null && thingy.ToPointList().Count > 1)
            {
                thisCharacterNPC.GetComponent<CharacterGroup>().MoveNPCGroupTo(thingy.ToPointList()[1]);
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
                var thingy = Gamelogic.Grids.Algorithms.AStar(grid, thisCharacterNPC.GetComponent<CharacterGroup>().currentPositionCell, neighbors.RandomItem(), Gamelogic.Grids.Algorithms.Heuristics.Distance, IsCellAcessibleForNPCGroup, Gamelogic.Grids.Algorithms.Heuristics.Distance);
                if (thingy != null && thingy.ToPointList().Count > 1)
                {
                    thisCharacterNPC.GetComponent<CharacterGroup>().MoveNPCGroupTo(thingy.ToPointList()[1]);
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

    #region NotYetWritten

    // Cell rules for A* and the NPC moves.
    public bool IsCellAcessibleForZombie(WalkableNodeCell cell)
    {
        throw new System.NotImplementedException();
    }

    public bool IsCellAcessibleForNPCGroup(WalkableNodeCell cell)
    {
        throw new System.NotImplementedException();
    }

    public bool IsCellAccessible(WalkableNodeCell cell)
    {
        throw new System.NotImplementedException();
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
    private bool IsSurvivorGroupNextToThisZombieGroup(GameObject thisCharacterNPC, out GameObject survivorCharacterNextToZombie)
    {
        throw new System.NotImplementedException();
    }

    private bool IsPlayerInLineOfSightOfZombie(GameObject thisCharacterNPC, out GameObject survivorInZombieSight)
    {
        throw new System.NotImplementedException();
    }

    /// <summary>
    /// Every cell around the group holds a zombie group.
    /// </summary>
    public bool IsSurvivorGroupSurroundedWithZombies(GameObject characterGroup)
    {
        return grid.GetNeighbors(characterGroup.GetComponent<CharacterGroup>().currentPositionCell).All(p => ReturnCharacterGroupIn(p) != null && ReturnCharacterGroupIn(p).GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.zombie);
    }

    public bool HasAnyZombieOrNPCSurvivorGroupOnSight(int range, GameObject characterGroup)
    {
        throw new System.NotImplementedException();
    }

    private PointyHexPoint GetRandomRoadEndPointExcluding(PointyHexPoint excludedPoint)
    {
        throw new System.NotImplementedException();
    }

    private bool NextPointOnTheRoadIsClear(PointyHexPoint point)
    {
        throw new System.NotImplementedException();
    }

    private bool GetPointNextToRoad(PointyHexPoint currentPoint, PointyHexPoint blockedPoint, out PointyHexPoint pointNextToRoad)
    {
        throw new System.NotImplementedException();
    }

    private PointyHexPoint GetNearestRoadPointOf(PointyHexPoint point)
    {
        throw new System.NotImplementedException();
    }

    private PointyHexPoint ZombieGetNearestPointFromTo(PointyHexPoint zombiePoint, PointyHexPoint survivorPoint)
    {
        throw new System.NotImplementedException();
    }

    private PointyHexPoint GetClearRandomPointForZombie(PointyHexPoint point)
    {
        throw new System.NotImplementedException();
    }

    private PointyHexPoint GetPatrolLocationRandomPoint(PointyHexPoint patrolCentre, int maxRange)
    {
        throw new System.NotImplementedException();
    }

    public PointyHexPoint GetRandomPointNearClear(PointyHexPoint point)
    {
        throw new System.NotImplementedException();
    }

    private PointyHexPoint GetPointNotInRangeOfPlayerGroup()
    {
        throw new System.NotImplementedException();
    }

    private PointyHexPoint GetAnyPlayerCharPoint()
    {
        throw new System.NotImplementedException();
    }

    public void SetZombiesHeardNoiseTo(PointyHexPoint point)
    {
        throw new System.NotImplementedException();
    }

    public void TurnAllZombiesToAttackPlayerEncampment(PointyHexPoint point)
    {
        throw new System.NotImplementedException();
    }

    // Attacks and their range checks.
    public bool HasNPCSurvivorAt2Range(GameObject characterGroup, PointyHexPoint point)
    {
        throw new System.NotImplementedException();
    }

    public bool HasNPCSurvivorMoreThan2DistanceAndLessThanMax(GameObject characterGroup, PointyHexPoint point)
    {
        throw new System.NotImplementedException();
    }

    public bool HasZombieAt2Range(GameObject characterGroup, PointyHexPoint point)
    {
        throw new System.NotImplementedException();
    }

    public bool HasZombieMoreThan2DistanceAndLessThanMax(GameObject characterGroup, PointyHexPoint point)
    {
        throw new System.NotImplementedException();
    }

    public bool SelectedGroupHasASniperOnTower()
    {
        throw new System.NotImplementedException();
    }

    public bool HasNPCSurvivorGroupIsHostile(GameObject characterGroup)
    {
        throw new System.NotImplementedException();
    }

    public bool HasNPCSurvivorWithThisID(int groupID)
    {
        throw new System.NotImplementedException();
    }

    public void AttackEnemyCharacterZombie(GameObject attackingGroup, PointyHexPoint point)
    {
        throw new System.NotImplementedException();
    }

    public void AttackRangedEnemyCharacterZombie(GameObject attackingGroup, PointyHexPoint point)
    {
        throw new System.NotImplementedException();
    }

    public void AttackEnemyNPCSurvivor(GameObject attackingGroup, PointyHexPoint point)
    {
        throw new System.NotImplementedException();
    }

    public void AttackRangedEnemyNPCSurvivor(GameObject attackingGroup, PointyHexPoint point)
    {
        throw new System.NotImplementedException();
    }

    public void AttackEnemyCharacterWithThrowable(GameObject attackingGroup, PointyHexPoint point, bool isThrowable)
    {
        throw new System.NotImplementedException();
    }

    public void AttackEnemyNPCCharacterWithThrowable(GameObject attackingGroup, PointyHexPoint point, bool isThrowable)
    {
        throw new System.NotImplementedException();
    }

    // Selection, movement and the map's markers.
    public void SelectThisGroup(GameObject characterGroup)
    {
        throw new System.NotImplementedException();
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

    public void MovePlayerCharacterGroupTo(GameObject characterGroup, PointyHexPoint point)
    {
        throw new System.NotImplementedException();
    }

    IEnumerator MovePlayerGroupsWithPointToGo(List<GameObject> listOfPlayerGroups)
    {
        throw new System.NotImplementedException();
    }

    bool HasPlayerSurvivorGroupWithPointToGo(List<GameObject> listOfPlayerGroups)
    {
        throw new System.NotImplementedException();
    }

    public void HideAllAvailableMovePoints()
    {
        foreach (PointyHexPoint point in grid.Points)
        {
            grid[point].possibleActionHex.SetActive(false);
        }
    }

    public void SetPossibleSplitJoinHexLocations()
    {
        throw new System.NotImplementedException();
    }

    /// <summary>
    /// Takes the split/join and throw markers off every cell.
    /// </summary>
    public void DisablePossibleSplitJoinHexLocations()
    {
        HideAllAvailableMovePoints();
    }

    public void SetPossibleThrowItemPoints()
    {
        throw new System.NotImplementedException();
    }

    public void EnableGrids()
    {
        throw new System.NotImplementedException();
    }

    public void DisableGrids()
    {
        throw new System.NotImplementedException();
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
                bool isInSight = IsInSightOfPlayer(group.currentPositionCell, playerGroups);
                foreach (GameObject part in new[] { group.characterBase, group.characterSprite, group.characterShadow, group.characterWeapon })
                {
                    part.SetActive(isInSight);
                }
            }
        }
    }

    bool IsInSightOfPlayer(PointyHexPoint point, List<GameObject> playerGroups)
    {
        return playerGroups.Any(g => g.GetComponent<CharacterGroup>().currentPositionCell.DistanceFrom(point) <= g.GetComponent<CharacterGroup>().sightRange);
    }

    public void ShowAllCharacterGroups()
    {
        throw new System.NotImplementedException();
    }

    public void RemoveFog()
    {
        throw new System.NotImplementedException();
    }

    // Jobs, characters and the camp.
    public void RemoveAnyCharacterJob(GameObject characterGroup)
    {
        throw new System.NotImplementedException();
    }

    void RemoveAnyCharacterFromThisJob(GameObject characterGroup, int buildingIndex)
    {
        throw new System.NotImplementedException();
    }

    int GetTotalCraftersWorkingHere(PointyHexPoint point)
    {
        throw new System.NotImplementedException();
    }

    int GetTotalCraftersMedWorkingHere(PointyHexPoint point)
    {
        throw new System.NotImplementedException();
    }

    public int GetNumberOfFarmsWorkingHere(GameObject farmTempLocation)
    {
        throw new System.NotImplementedException();
    }

    void RemoveItemInInventoryOfDeathCharactersCarryWeight()
    {
        throw new System.NotImplementedException();
    }

    void RemoveDeadCharactersFromLists()
    {
        throw new System.NotImplementedException();
    }

    void RefreshCharacterStats()
    {
        throw new System.NotImplementedException();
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

    public void SetEncampment(PointyHexPoint point)
    {
        throw new System.NotImplementedException();
    }

    public void SetPlayerCampByForce()
    {
        throw new System.NotImplementedException();
    }

    public void SetTempLocationType(int typeOfTempLocation, PointyHexPoint point)
    {
        throw new System.NotImplementedException();
    }

    public GameObject GetTempLocationAvailableForQuest()
    {
        throw new System.NotImplementedException();
    }

    // The turn, events, spawning and the end of the game.
    public void ClickOn_NextTurn()
    {
        StartCoroutine(OnNextTurnClick());
    }

    void DoNPCTurn()
    {
        throw new System.NotImplementedException();
    }

    IEnumerator WaitNumberOfFramesAccordingToGroupsAndTimeMove()
    {
        throw new System.NotImplementedException();
    }

    public void CheckForLose()
    {
        throw new System.NotImplementedException();
    }

    void CheckForRain()
    {
        throw new System.NotImplementedException();
    }

    void SetPossibleEvents()
    {
        throw new System.NotImplementedException();
    }

    void SetPossibleEventsWithMaxCharLimit()
    {
        throw new System.NotImplementedException();
    }

    void SetPlaneCrash()
    {
        throw new System.NotImplementedException();
    }

    public void GeneratePlaneCrashForSurvivorsInRescuePlane()
    {
        throw new System.NotImplementedException();
    }

    public void GenerateChopperCrashForSurvivorsInRescuePlane()
    {
        throw new System.NotImplementedException();
    }

    void GenerateSupplyCrate()
    {
        throw new System.NotImplementedException();
    }

    void CheckForZombieSpawn()
    {
        throw new System.NotImplementedException();
    }

    public void CheckForZombieSpawnAfterCalllAbility(PointyHexPoint point)
    {
        throw new System.NotImplementedException();
    }

    public void SpawnNumberOfZombies(int numberOfZombies, PointyHexPoint point)
    {
        throw new System.NotImplementedException();
    }

    public void SpawnZombieExplorerHorde(int numberOfZombies, PointyHexPoint point)
    {
        throw new System.NotImplementedException();
    }

    void SpawnZombieAttackerHorde(PointyHexPoint spawnPoint, PointyHexPoint targetPoint, int numberOfZombies)
    {
        throw new System.NotImplementedException();
    }

    public void SpawnZombiesAroundAndPointToAttackAndDistance(PointyHexPoint targetPoint, int numberOfZombies, int distance)
    {
        throw new System.NotImplementedException();
    }

    public void SpawnZombieBossBrute()
    {
        throw new System.NotImplementedException();
    }

    public void SpawnZombieBossBrute(PointyHexPoint targetPoint)
    {
        throw new System.NotImplementedException();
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

    // Saving.
    public void SaveTileObject(int numberInGrid)
    {
        throw new System.NotImplementedException();
    }

    public void SaveTileObjects()
    {
        throw new System.NotImplementedException();
    }

    public void SaveListOfCharacters()
    {
        throw new System.NotImplementedException();
    }

    public void SaveLocationsAndTempObjectsObjects()
    {
        throw new System.NotImplementedException();
    }

    public void SaveGameInfo()
    {
        throw new System.NotImplementedException();
    }

    public void SaveQuests()
    {
        throw new System.NotImplementedException();
    }

    public void SaveRainState()
    {
        throw new System.NotImplementedException();
    }

    #endregion NotYetWritten

}

using System.Collections;
using System.Collections.Generic;
using Gamelogic.Grids;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;
using Gamelogic;

public partial class MapGenerator : MonoBehaviour
{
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

}

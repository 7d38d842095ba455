/*
 * Controls one temporary location on a hex map tile: it picks the location's visuals from a
 * numeric type, keeps a counter that decides when the spot can be looted or, for a farm,
 * harvested, dims or restores its sprites with visibility, and turns its state into a save string.
 * Awake finds the shared MapGenerator and GameManager by tag, and nearly every other method
 * reaches the map cells, character groups and messages through those two references.
 * SetTypeOfTempLocation does the visual setup, and the farm and type 7 branches read
 * locationPosition and readyToBeLooted, so those should be set before it runs. RefreshTempLocation
 * advances the counter through IncrementReadyToBeLooted. The game reads readiness back through
 * IsReadyToBeLoot or ReadyToBeHarvested.
 */
using Gamelogic.Grids;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;

/// <summary>
/// Holds one location's state. typeOfTempLocation selects both its look and how its counter
/// behaves: types 0–4 and 10 count up to a loot threshold, and type 5 is a farm that grows toward a
/// harvest.
/// </summary>
public class TempLocation : MonoBehaviour
{
    public GameObject TempLocationObject;
    public GameObject TempLocationShadow;
    public GameObject TempLocationFarm;
    public GameObject TempLocationPlaneCrash;
    public GameObject TempChopperCrash;
    public GameObject TempTinyHouse;
    /// <summary>
    /// Shown by SetQuest when a nonzero quest is assigned; only RemoveQuest hides it again.
    /// </summary>
    public GameObject warningIconQuest;
    public Sprite[] TempLocationSprites;
    /// <summary>
    /// Read by index 0 to 3 as growth stages. Every farm sprite update indexes up to 3, so this
    /// array needs at least four entries.
    /// </summary>
    public Sprite[] TempLocationFarmSprites;
    /// <summary>
    /// Starts true. SetTypeOfTempLocation sets it false for types 5–9 and true for type 10.
    /// IncrementReadyToBeLooted uses it to choose between simple counting and the farm logic.
    /// </summary>
    bool canBeLooted = true;
    private bool isEncampmentExtension;

    /// <summary>
    /// Shared counter for loot readiness, farm growth and the type 7 sprite choice. It starts at
    /// 200, so a fresh lootable location passes IsReadyToBeLoot on its first check, and a fresh
    /// farm begins in growth stage 1 (200 is above 133 and below 266).
    /// </summary>
    int readyToBeLooted = 200;
    /// <summary>
    /// Harvest threshold. Dividing it by 3 gives the sprite stage bounds: 400 / 3 = 133 and 133 * 2
    /// = 266.
    /// </summary>
    int farmReadyInValue = 400;
    /// <summary>
    /// Base growth added each refresh when the farm's condition check passes, and also the amount
    /// removed when it fails.
    /// </summary>
    int farmRatePerTurn = 10;

    /// <summary>
    /// Zero means no quest. SetQuest and RemoveQuest maintain it, and ReturnEventAccordingToQuest
    /// maps it to an event number.
    /// </summary>
    private int questNumber;

    /// <summary>
    /// Sibling index of this location's cell under the MapGenerator's transform. SetFarms and
    /// SetTinyTown use it with GetChild to reach the WalkableNodeCell.
    /// </summary>
    public int locationPosition { get; set; }

    private bool asRetriveSpecial;

    /// <summary>
    /// Grid point used to find the nearby encampment and any character group standing on this tile.
    /// </summary>
    public PointyHexPoint myPointyHexPoint;
    private int typeOfTempLocation;

    private MapGenerator mapGenerator;
    private GameManager gameManager;

    public void SetIsEncampmentExtension(bool value)
    {
        isEncampmentExtension = value;
    }

    public bool CanBeLooted()
    {
        return canBeLooted;
    }

    public int GetFarmReadyValue()
    {
        return farmReadyInValue;
    }
    public int GetFarmRatePerTurnValue()
    {
        return farmRatePerTurn;
    }

    public int GetQuestNumber()
    {
        return questNumber;
    }

    /// <summary>
    /// Used to restore a saved counter. It must run before SetTypeOfTempLocation if the farm stage
    /// sprite or the type 7 sprite is meant to reflect the restored value.
    /// </summary>
    public void SetReadyToBeLooted(int value)
    {
        readyToBeLooted = value;
    }

    public int GetReadyToBeLootedValue()
    {
        return readyToBeLooted;
    }

    /// <summary>
    /// Has a side effect despite being a check. When the counter is at least 200 and the location
    /// is lootable, it resets the counter to 0 and returns true, so a second call right after
    /// returns false. For example, at 200 the first call returns true and the counter becomes 0;
    /// types 0–4 then need 200 refreshes to be ready again.
    /// </summary>
    public bool IsReadyToBeLoot()
    {
        if (readyToBeLooted >= 200)
        {
            if (canBeLooted)
            {
                readyToBeLooted = 0;
                return true;
            }
            else
            {
                return false;
            }
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Only compares the counter with the farm threshold and changes nothing. At 400 or more it
    /// returns true.
    /// </summary>
    public bool ReadyToBeHarvested()
    {
        if (readyToBeLooted >= farmReadyInValue)
        {
          return true;
        }
        return false;
    }

    /// <summary>
    /// Advances the counter once. Lootable locations simply add 1. Farms grow, or shrink, according
    /// to the nearby encampment's building condition 15, harvest automatically into a player group
    /// standing on the tile, and then refresh their stage sprite.
    /// </summary>
    public void IncrementReadyToBeLooted()
    {
        if (canBeLooted)
        {
            readyToBeLooted++;
        }
        else // IS FARM
        {
            // A farm still growing. Its step depends on the nearby encampment, so this branch
            // assumes GetEncampmentNear finds an object with a Location component.
            if (readyToBeLooted < farmReadyInValue)
            {
                int fortValue = mapGenerator.GetEncampmentNear(myPointyHexPoint).GetComponent<Location>().GetCurrentBuildingCondition(15);
                // The required level is a quarter of the maximum, using integer division. With a
                // maximum of 100, the current value must be at least 25 for the farm to grow.
                int neededValue = mapGenerator.GetEncampmentNear(myPointyHexPoint).GetComponent<Location>().GetBuildingCondition(15) / 4;

                if (fortValue < neededValue)
                {
                    // The check failed, so the farm loses growth and is clamped at 0. For example,
                    // 5 - 10 = -5 becomes 0. NoWaterAnimation then plays the icon tween.
                    readyToBeLooted -= farmRatePerTurn;
                    if (readyToBeLooted <= 0)
                    {
                        readyToBeLooted = 0;
                    }
                    NoWaterAnimation();
                }
                else
                {
                    // Growth is the base rate plus the number of farms working this location. With
                    // 2 workers, 390 becomes 390 + 10 + 2 = 402, which reaches the threshold below
                    // in the same refresh.
                    readyToBeLooted += farmRatePerTurn + mapGenerator.GetNumberOfFarmsWorkingHere(gameObject);
                }              

                // Harvest happens in the same refresh that the threshold is reached. It needs a
                // player group on the tile with room in its inventory. Otherwise the counter stays
                // at or above 400.
                if (readyToBeLooted >= farmReadyInValue)
                {
                    if (mapGenerator.HasPlayerSurvivorGroup(myPointyHexPoint))
                    {
                        // Check if is inventory full
                        if (!mapGenerator.ReturnCharacterGroupIn(myPointyHexPoint).GetComponent<CharacterGroup>().InventoryIsFull())
                        {
                            //grab new Food
                            int foodID = mapGenerator.ReturnCharacterGroupIn(myPointyHexPoint).GetComponent<CharacterGroup>().GiveRandomFarmedFood();

                            // Resetting to 0 starts the growth cycle again and puts the sprite
                            // back to stage 0 below.
                            readyToBeLooted = 0;

                            gameManager.SetMessageFarmProducedFood();

                            mapGenerator.ReturnCharacterGroupIn(myPointyHexPoint).GetComponent<CharacterGroup>().GrabFarmedFoodAnimation(foodID);

                            gameManager.itemFoundSound.Play();
                        }
                        else
                        {
                            // The counter is not reset, so the farm stays full, and the next
                            // refresh takes the outer else branch and tries again.
                            gameManager.SetMessageInventoryIsFullCantHarvest();
                        }
                    }
                }
            }
            else
            {
                // The farm is already full, so it no longer grows. Each refresh only retries the
                // harvest, with the same inventory checks and effects as the branch above.
                if (mapGenerator.HasPlayerSurvivorGroup(myPointyHexPoint))
                {
                    // Check if is inventory full
                    if (!mapGenerator.ReturnCharacterGroupIn(myPointyHexPoint).GetComponent<CharacterGroup>().InventoryIsFull())
                    {
                        //grab new Food
                        int foodID = mapGenerator.ReturnCharacterGroupIn(myPointyHexPoint).GetComponent<CharacterGroup>().GiveRandomFarmedFood();

                        readyToBeLooted = 0;

                        gameManager.SetMessageFarmProducedFood();

                        mapGenerator.ReturnCharacterGroupIn(myPointyHexPoint).GetComponent<CharacterGroup>().GrabFarmedFoodAnimation(foodID);

                        gameManager.itemFoundSound.Play();
                    }
                    else
                    {
                        gameManager.SetMessageInventoryIsFullCantHarvest();
                    }
                }
            }

            // Chooses the stage sprite from the counter. With a threshold of 400, the stages are
            // 0–133 for sprite 0, 134–265 for sprite 1, 266–399 for sprite 2, and 400 or more for
            // sprite 3. The ranges do not overlap, so exactly one branch applies.
            if (readyToBeLooted <= farmReadyInValue /3)
            {
                TempLocationFarm.GetComponent<SpriteRenderer>().sprite = TempLocationFarmSprites[0];
            }

            if (readyToBeLooted > farmReadyInValue / 3 && readyToBeLooted < (farmReadyInValue / 3) * 2)
            {
                TempLocationFarm.GetComponent<SpriteRenderer>().sprite = TempLocationFarmSprites[1];
            }

            if (readyToBeLooted >= (farmReadyInValue / 3) * 2 && readyToBeLooted < farmReadyInValue)
            {
                TempLocationFarm.GetComponent<SpriteRenderer>().sprite = TempLocationFarmSprites[2];
            }

            if (readyToBeLooted >= farmReadyInValue)
            {
                TempLocationFarm.GetComponent<SpriteRenderer>().sprite = TempLocationFarmSprites[3];
            }
        }
    }

    /// <summary>
    /// Type 5 is the farm type. SetTypeOfTempLocation gives it the farm visuals and makes it
    /// non-lootable.
    /// </summary>
    public bool IsFarm()
    {
        if (typeOfTempLocation == 5)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public int GetTypeOfTempLocation()
    {
        return typeOfTempLocation;
    }

    /// <summary>
    /// The tagged objects must already exist when this component awakes. Every later use of
    /// mapGenerator or gameManager depends on these lookups.
    /// </summary>
    void Awake()
    {
        mapGenerator = GameObject.FindGameObjectWithTag("generator").GetComponent<MapGenerator>();
        gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
    }

    /// <summary>
    /// Only types 0–5 and 10 advance their counter. Types 6–9, and any other value, are left
    /// unchanged on refresh.
    /// </summary>
    public void RefreshTempLocation()
    {
        switch (typeOfTempLocation)
        {
            case 0:
                IncrementReadyToBeLooted();
                break;
            case 1:
                IncrementReadyToBeLooted();
                break;
            case 2:
                IncrementReadyToBeLooted();
                break;
            case 3:
                IncrementReadyToBeLooted();
                break;
            case 4:
                IncrementReadyToBeLooted();
                break;
            case 5:
                IncrementReadyToBeLooted();
                break;
            case 10:
                IncrementReadyToBeLooted();
                break;
        }
    }

    /// <summary>
    /// Layers the parts relative to the given order: the shadow one below, the farm six below, and
    /// in each tiny house pair the even child at the order and the odd child one above. It expects
    /// TempTinyHouse to have at least six children. The plane and chopper crash objects are not
    /// touched here.
    /// </summary>
    public void SetSortingOrder(int sortingOrder)
    {
        TempLocationObject.GetComponent<SpriteRenderer>().sortingOrder = sortingOrder;
        TempLocationShadow.GetComponent<SpriteRenderer>().sortingOrder = sortingOrder - 1;

        TempLocationFarm.GetComponent<SpriteRenderer>().sortingOrder = sortingOrder - 6;

        TempTinyHouse.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = sortingOrder;
        TempTinyHouse.transform.GetChild(1).GetComponent<SpriteRenderer>().sortingOrder = sortingOrder + 1;

        TempTinyHouse.transform.GetChild(2).GetComponent<SpriteRenderer>().sortingOrder = sortingOrder;
        TempTinyHouse.transform.GetChild(3).GetComponent<SpriteRenderer>().sortingOrder = sortingOrder + 1;

        TempTinyHouse.transform.GetChild(4).GetComponent<SpriteRenderer>().sortingOrder = sortingOrder;
        TempTinyHouse.transform.GetChild(5).GetComponent<SpriteRenderer>().sortingOrder = sortingOrder + 1;
    }

    /// <summary>
    /// Stores the type and builds its visuals. Several branches read other state: farms use
    /// locationPosition and readyToBeLooted, the crash types copy TempLocationObject's current
    /// sorting order, and type 7 reads the counter. Those values therefore need to be set first.
    /// </summary>
    public void SetTypeOfTempLocation(int typeToSet)
    {
        typeOfTempLocation = typeToSet;

        switch (typeOfTempLocation)
        {
            case 0:
                TempLocationObject.GetComponent<SpriteRenderer>().sprite = TempLocationSprites[typeOfTempLocation];
                // Random.Range with integer arguments excludes the maximum, so the offset is x
                // from -30 to 29 and y from -10 to 39. The shadow then follows 8 units below.
                TempLocationObject.transform.localPosition = new Vector3(Random.Range(-30, 30), Random.Range(-10, 40), 0);
                TempLocationShadow.transform.localPosition = TempLocationObject.transform.localPosition + new Vector3(0, -8, 0);
                break;
            case 1:
                TempLocationObject.GetComponent<SpriteRenderer>().sprite = TempLocationSprites[typeOfTempLocation];
                TempLocationObject.transform.localPosition = new Vector3(Random.Range(-30, 30), Random.Range(-10, 40), 0);
                TempLocationShadow.transform.localPosition = TempLocationObject.transform.localPosition + new Vector3(0, -8, 0);

                break;
            case 2:
                TempLocationObject.GetComponent<SpriteRenderer>().sprite = TempLocationSprites[typeOfTempLocation];
                TempLocationObject.transform.localPosition = new Vector3(Random.Range(-30, 30), Random.Range(-10, 40), 0);
                TempLocationShadow.transform.localPosition = TempLocationObject.transform.localPosition + new Vector3(0, -8, 0);

                break;
            case 3:
                TempLocationObject.GetComponent<SpriteRenderer>().sprite = TempLocationSprites[typeOfTempLocation];
                TempLocationObject.transform.localPosition = new Vector3(Random.Range(-30, 30), Random.Range(-10, 40), 0);
                TempLocationShadow.transform.localPosition = TempLocationObject.transform.localPosition + new Vector3(0, -8, 0);

                break;
            case 4:
                TempLocationObject.GetComponent<SpriteRenderer>().sprite = TempLocationSprites[typeOfTempLocation];
                // Type 4 sits at a fixed centered position, and its shadow is hidden here.
                TempLocationObject.transform.localPosition = new Vector3(0, 17.5f, 0);
                TempLocationShadow.SetActive(false);

                break;
            case 5:
                SetFarms();
                // Farms are drawn by TempLocationFarm, so the generic object and its shadow are
                // hidden. Setting canBeLooted to false sends refreshes into the farm branch of
                // IncrementReadyToBeLooted.
                TempLocationObject.SetActive(false);
                TempLocationShadow.SetActive(false);
                canBeLooted = false;
                break;
            case 6:
                SetPlaneCrash();
                TempLocationObject.SetActive(false);
                TempLocationShadow.SetActive(false);
                canBeLooted = false;
                break;
            case 7:
                TempLocationObject.transform.localPosition = new Vector3(0, 20, 0);
                // Type 7 encodes its look in the counter: a value of exactly 1 selects sprite 5,
                // and any other value selects sprite 6. UpdateSateliteTower repeats this choice
                // for later changes.
                if (readyToBeLooted == 1)
                {
                    TempLocationObject.GetComponent<SpriteRenderer>().sprite = TempLocationSprites[5];
                }
                else
                {
                    TempLocationObject.GetComponent<SpriteRenderer>().sprite = TempLocationSprites[6];
                }
                TempLocationShadow.SetActive(false);
                canBeLooted = false;
                break;
            case 8:
                TempLocationObject.transform.localPosition = new Vector3(0, 20, 0);
                TempLocationShadow.transform.localPosition = TempLocationObject.transform.localPosition + new Vector3(0, -8, 0);
                TempLocationObject.GetComponent<SpriteRenderer>().sprite = TempLocationSprites[7];
                canBeLooted = false;
                break;
            case 9:
                SetChopperCrash();
                TempLocationObject.SetActive(false);
                TempLocationShadow.SetActive(false);
                canBeLooted = false;
                break;
            case 10:
                SetTinyTown();
                TempLocationObject.SetActive(false);
                TempLocationShadow.SetActive(false);
                // Type 10 hides the generic object like the other composite types, but stays
                // lootable, so its refreshes count up by 1.
                canBeLooted = true;
                break;
            default:
                break;
        }

        // Flip sprie
        if (Random.Range(0, 2) == 0)
        {
            // The random flip runs for every type, even when TempLocationObject has just been
            // hidden. Types 0–3 therefore get both a random position and a random facing.
            TempLocationObject.GetComponent<SpriteRenderer>().flipX = true;
        }
        else
        {
            TempLocationObject.GetComponent<SpriteRenderer>().flipX = false;
        }
    }

    /// <summary>
    /// Re-applies the type 7 sprite rule after the counter changes: a value of 1 gives sprite 5,
    /// and anything else gives sprite 6.
    /// </summary>
    public void UpdateSateliteTower()
    {
        if (readyToBeLooted == 1)
        {
            TempLocationObject.GetComponent<SpriteRenderer>().sprite = TempLocationSprites[5];
        }
        else
        {
            TempLocationObject.GetComponent<SpriteRenderer>().sprite = TempLocationSprites[6];
        }
    }

    /// <summary>
    /// Tints whichever renderers the type uses with the generator's out-of-sight color. Types 0–4
    /// and 8 also hide their shadow. Tiny towns tint the parent and all six children, shown or not.
    /// </summary>
    public void LocationOutOfSight()
    {
        switch (typeOfTempLocation)
        {
            case 0:
                TempLocationObject.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
                TempLocationShadow.SetActive(false);
                break;
            case 1:
                TempLocationObject.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
                TempLocationShadow.SetActive(false);
                break;
            case 2:
                TempLocationObject.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
                TempLocationShadow.SetActive(false);
                break;
            case 3:
                TempLocationObject.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
                TempLocationShadow.SetActive(false);
                break;
            case 4:
                TempLocationObject.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
                TempLocationShadow.SetActive(false);
                break;
            case 5:
                TempLocationFarm.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
                break;
            case 6:
                TempLocationPlaneCrash.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
                break;
            case 7:
                TempLocationObject.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
                break;
            case 8:
                TempLocationObject.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
                TempLocationShadow.SetActive(false);
                break;
            case 9:
                TempChopperCrash.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
                break;
            case 10:
                TempTinyHouse.GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
                TempTinyHouse.transform.GetChild(0).GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
                TempTinyHouse.transform.GetChild(1).GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
                TempTinyHouse.transform.GetChild(2).GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
                TempTinyHouse.transform.GetChild(3).GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
                TempTinyHouse.transform.GetChild(4).GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
                TempTinyHouse.transform.GetChild(5).GetComponent<SpriteRenderer>().color = mapGenerator.outOfSightValue;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Mirrors LocationOutOfSight. It resets the same renderers to opaque white and re-enables the
    /// shadow for types 0–4 and 8.
    /// </summary>
    public void LocationInSight()
    {
        switch (typeOfTempLocation)
        {
            case 0:
                TempLocationObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1);
                TempLocationShadow.SetActive(true);
                break;
            case 1:
                TempLocationObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1);
                TempLocationShadow.SetActive(true);
                break;
            case 2:
                TempLocationObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1);
                TempLocationShadow.SetActive(true);
                break;
            case 3:
                TempLocationObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1);
                TempLocationShadow.SetActive(true);
                break;
            case 4:
                TempLocationObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1);
                TempLocationShadow.SetActive(true);
                break;
            case 5:
                TempLocationFarm.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1);
                break;
            case 6:
                TempLocationPlaneCrash.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1);
                break;
            case 7:
                TempLocationObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1);
                break;
            case 8:
                TempLocationObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1);
                TempLocationShadow.SetActive(true);
                break;
            case 9:
                TempChopperCrash.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1);
                break;
            case 10:
                TempTinyHouse.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1);
                TempTinyHouse.transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1);
                TempTinyHouse.transform.GetChild(1).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1);
                TempTinyHouse.transform.GetChild(2).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1);
                TempTinyHouse.transform.GetChild(3).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1);
                TempTinyHouse.transform.GetChild(4).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1);
                TempTinyHouse.transform.GetChild(5).GetComponent<SpriteRenderer>().color = new Color(1, 1, 1);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Writes four semicolon-separated fields: type, position, counter and quest. A farm at cell 42
    /// with counter 130 and no quest becomes "5;42;130;0".
    /// </summary>
    public string GetObjectInSaveFormat()
    {
        string locationData = typeOfTempLocation + ";" + locationPosition + ";" + readyToBeLooted+ ";"+ questNumber;

        return locationData;
    }
    
    /// <summary>
    /// Turns the tile into a field. It hides the cell's hex object, that object's child 7 and the
    /// four grass objects, then shows the farm with the stage sprite matching the current counter,
    /// using the same 133/266/400 bounds as IncrementReadyToBeLooted.
    /// </summary>
    public void SetFarms()
    {
        mapGenerator.transform.GetChild(locationPosition).GetComponent<WalkableNodeCell>().hexObject.SetActive(false);
        mapGenerator.transform.GetChild(locationPosition).GetComponent<WalkableNodeCell>().hexObject.transform.GetChild(7).gameObject.SetActive(false);
        mapGenerator.transform.GetChild(locationPosition).GetComponent<WalkableNodeCell>().grass1.SetActive(false);
        mapGenerator.transform.GetChild(locationPosition).GetComponent<WalkableNodeCell>().grass2.SetActive(false);
        mapGenerator.transform.GetChild(locationPosition).GetComponent<WalkableNodeCell>().grass3.SetActive(false);
        mapGenerator.transform.GetChild(locationPosition).GetComponent<WalkableNodeCell>().grass4.SetActive(false);

        // Sprite 0 is set first, and the stage checks below then replace it with the sprite for
        // the current counter.
        TempLocationFarm.GetComponent<SpriteRenderer>().sprite = TempLocationFarmSprites[0];
        TempLocationFarm.SetActive(true);

        if (readyToBeLooted <= farmReadyInValue / 3)
        {
            TempLocationFarm.GetComponent<SpriteRenderer>().sprite = TempLocationFarmSprites[0];
        }

        if (readyToBeLooted > farmReadyInValue / 3 && readyToBeLooted < (farmReadyInValue / 3) * 2)
        {
            TempLocationFarm.GetComponent<SpriteRenderer>().sprite = TempLocationFarmSprites[1];
        }

        if (readyToBeLooted >= (farmReadyInValue / 3) * 2 && readyToBeLooted < farmReadyInValue)
        {
            TempLocationFarm.GetComponent<SpriteRenderer>().sprite = TempLocationFarmSprites[2];
        }

        if (readyToBeLooted >= farmReadyInValue)
        {
            TempLocationFarm.GetComponent<SpriteRenderer>().sprite = TempLocationFarmSprites[3];
        }
    }

    /// <summary>
    /// Starts the coroutine by its string name.
    /// </summary>
    void NoWaterAnimation()
    {
        StartCoroutine("NoWaterIconAnimation");
    }

    /// <summary>
    /// Plays the warning on the farm's first child: any earlier tweens on it are cancelled, its
    /// color and scale are reset, and it grows to 1.25 while fading to transparent over one second.
    /// It is hidden once LeanTween reports no tween left on it.
    /// </summary>
    IEnumerator NoWaterIconAnimation()
    {
        StopCoroutine(NoWaterIconAnimation());

        // Cancelling first lets a repeated trigger restart from full opacity instead of stacking
        // on a half-finished fade.
        LeanTween.cancel(TempLocationFarm.transform.GetChild(0).gameObject);

        TempLocationFarm.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        TempLocationFarm.transform.GetChild(0).gameObject.transform.localScale = new Vector3(1, 1, 1);
        TempLocationFarm.transform.GetChild(0).gameObject.SetActive(true);
        LeanTween.scale(TempLocationFarm.transform.GetChild(0).gameObject, new Vector3(1.25f, 1.25f, 1.25f), 1);
        LeanTween.alpha(TempLocationFarm.transform.GetChild(0).gameObject, 0, 1f);

        yield return new WaitUntil(() => !LeanTween.isTweening(TempLocationFarm.transform.GetChild(0).gameObject));

        TempLocationFarm.transform.GetChild(0).gameObject.SetActive(false);
    }

    /// <summary>
    /// Shows the crash object, puts it at the generic object's sorting order and puts its first
    /// child one above, so the result depends on any sorting order set earlier.
    /// </summary>
    void SetPlaneCrash()
    {
        TempLocationPlaneCrash.SetActive(true);

        TempLocationPlaneCrash.GetComponent<SpriteRenderer>().sortingOrder = TempLocationObject.GetComponent<SpriteRenderer>().sortingOrder;
        TempLocationPlaneCrash.transform.GetChild(0).GetComponent<Renderer>().sortingOrder = TempLocationObject.GetComponent<SpriteRenderer>().sortingOrder + 1;
    }

    /// <summary>
    /// Same layering as SetPlaneCrash, applied to the chopper crash object and its first child.
    /// </summary>
    void SetChopperCrash()
    {
        TempChopperCrash.SetActive(true);

        TempChopperCrash.GetComponent<SpriteRenderer>().sortingOrder = TempLocationObject.GetComponent<SpriteRenderer>().sortingOrder;
        TempChopperCrash.transform.GetChild(0).GetComponent<Renderer>().sortingOrder = TempLocationObject.GetComponent<SpriteRenderer>().sortingOrder + 1;
    }

    /// <summary>
    /// Shows the tiny house and picks the child pair that matches the road sprite on this cell:
    /// road sprite 0 gives children 0 and 1, sprite 1 gives 2 and 3, and sprite 2 gives 4 and 5. If
    /// the road matches none of these, no pair is activated.
    /// </summary>
    void SetTinyTown()
    {
        TempTinyHouse.SetActive(true);

        if (mapGenerator.transform.GetChild(locationPosition).GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite == mapGenerator.roadsSprites[0])
        {
            TempTinyHouse.transform.GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = TempLocationObject.GetComponent<SpriteRenderer>().sortingOrder;
            TempTinyHouse.transform.GetChild(1).GetComponent<SpriteRenderer>().sortingOrder = TempLocationObject.GetComponent<SpriteRenderer>().sortingOrder + 1;
            // Child 1 has a renderer child of its own, drawn at the same level as child 1.
            TempTinyHouse.transform.GetChild(1).GetChild(0).GetComponent<SpriteRenderer>().sortingOrder = TempLocationObject.GetComponent<SpriteRenderer>().sortingOrder + 1;


            TempTinyHouse.transform.GetChild(0).gameObject.SetActive(true);
            TempTinyHouse.transform.GetChild(1).gameObject.SetActive(true);
        }

        if (mapGenerator.transform.GetChild(locationPosition).GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite == mapGenerator.roadsSprites[1])
        {
            TempTinyHouse.transform.GetChild(2).GetComponent<SpriteRenderer>().sortingOrder = TempLocationObject.GetComponent<SpriteRenderer>().sortingOrder;
            TempTinyHouse.transform.GetChild(3).GetComponent<SpriteRenderer>().sortingOrder = TempLocationObject.GetComponent<SpriteRenderer>().sortingOrder + 1;

            TempTinyHouse.transform.GetChild(2).gameObject.SetActive(true);
            TempTinyHouse.transform.GetChild(3).gameObject.SetActive(true);
        }

        if (mapGenerator.transform.GetChild(locationPosition).GetComponent<WalkableNodeCell>().road.GetComponent<SpriteRenderer>().sprite == mapGenerator.roadsSprites[2])
        {
            TempTinyHouse.transform.GetChild(4).GetComponent<SpriteRenderer>().sortingOrder = TempLocationObject.GetComponent<SpriteRenderer>().sortingOrder;
            TempTinyHouse.transform.GetChild(5).GetComponent<SpriteRenderer>().sortingOrder = TempLocationObject.GetComponent<SpriteRenderer>().sortingOrder + 1;

            TempTinyHouse.transform.GetChild(4).gameObject.SetActive(true);
            TempTinyHouse.transform.GetChild(5).gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// A nonzero number shows the warning icon. Passing 0 stores it but leaves the icon as it was,
    /// because only RemoveQuest hides the icon.
    /// </summary>
    public void SetQuest(int questNumberNew)
    {
        questNumber = questNumberNew;

        if (questNumber != 0)
        {
            warningIconQuest.SetActive(true);
        }
    }

    public void RemoveQuest()
    {
        questNumber = 0;
        warningIconQuest.SetActive(false);
    }

    /// <summary>
    /// Quests 1 to 4 map to events 21 to 24. Any other value, including 0 for no quest, falls back
    /// to 21.
    /// </summary>
    public int ReturnEventAccordingToQuest()
    {
        switch (questNumber)
        {
            case 1:
                return 21;
            case 2:
                return 22;
            case 3:
                return 23;
            case 4:
                return 24;
            default:
                return 21;
        }

    }
}

using UnityEngine;

/// <summary>
/// One hex of MapGenerator's grid: its ground sprites, fog, occupancy, placed mine and the effects
/// played on it.
/// </summary>
public class WalkableNodeCell : MonoBehaviour
{
    public GameObject hexObject;
    public GameObject hexVegetation;
    public GameObject road;
    public GameObject grass1;
    public GameObject grass2;
    public GameObject grass3;
    public GameObject grass4;
    public GameObject fogHex;
    public GameObject TargetHexPosition;
    // Marks the cell as one the selected group can move to, split or join on, or throw at.
    public GameObject possibleActionHex;

    public GameObject proxMine;
    public GameObject GrenadeExplosionEffect;
    public GameObject MolotovExplosionEffect;
    public GameObject razeEffect;

    /// <summary>
    /// Index of this cell among MapGenerator's children, the number its saved tile is stored under.
    /// </summary>
    public int numberInGrid;

    public bool IsOcupied;
    public bool IsLocation;
    public bool hasProxMine;

    /// <summary>
    /// Plays the explosion of a group killed on this cell: 0 a common zombie, 1 a screamer, 2 a
    /// brute, 3 a survivor gang.
    /// </summary>
    public void ExplosionCharacter(int typeOfExplosion)
    {
        throw new System.NotImplementedException();
    }

    /// <summary>
    /// Sets up the player's encampment on this cell at the given level; building one sets level 0.
    /// </summary>
    public void SetPlayerEncampmentLevel(int level)
    {
        throw new System.NotImplementedException();
    }
}

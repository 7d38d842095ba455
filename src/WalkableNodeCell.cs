using System.Linq;
using Gamelogic.Grids;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// One hex of MapGenerator's grid: its ground sprites, fog, occupancy, placed mine and the effects
/// played on it.
/// </summary>
public class WalkableNodeCell : MonoBehaviour, IPointerClickHandler, IPointerEnterHandler, IPointerExitHandler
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
    /// Child i is the explosion ExplosionCharacter(i) plays.
    /// </summary>
    public GameObject explosionCharacterEffects;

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
        explosionCharacterEffects.transform.GetChild(typeOfExplosion).gameObject.SetActive(true);
    }

    /// <summary>
    /// A click on the cell is handed to GameManager.OnClick_MapCell with the cell's point.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        MapGenerator mapGenerator = GameObject.FindGameObjectWithTag("generator").GetComponent<MapGenerator>();
        mapGenerator.gameManager.OnClick_MapCell(PointOf(mapGenerator));
    }

    /// <summary>
    /// Pointing at a horde in sight shows its information in the group panel, as a selected group's
    /// shows there; leaving it shows the selected group's again. Nothing changes while a menu is open.
    /// </summary>
    public void OnPointerEnter(PointerEventData eventData)
    {
        MapGenerator mapGenerator = GameObject.FindGameObjectWithTag("generator").GetComponent<MapGenerator>();
        GameObject horde = HordeInSight(mapGenerator);
        if (horde != null)
        {
            mapGenerator.gameManager.SetShowZombieCharacterInfo(horde);
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        MapGenerator mapGenerator = GameObject.FindGameObjectWithTag("generator").GetComponent<MapGenerator>();
        if (HordeInSight(mapGenerator) != null && mapGenerator.selectedCharacterGroup != null)
        {
            mapGenerator.gameManager.ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
        }
    }

    // The grid point this cell stands on.
    PointyHexPoint PointOf(MapGenerator mapGenerator) => mapGenerator.GetGrid().Points.First(p => mapGenerator.GetGrid()[p] == this);

    GameObject HordeInSight(MapGenerator mapGenerator)
    {
        GameObject characterGroup = mapGenerator.ReturnCharacterGroupIn(PointOf(mapGenerator));
        bool isShown = characterGroup != null && characterGroup.GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.Faction.zombie &&
            characterGroup.GetComponent<CharacterGroup>().characterSprite.activeSelf && !mapGenerator.gameManager.HasAnyMenuOpen();
        return isShown ? characterGroup : null;
    }

    /// <summary>
    /// Sets up the player's encampment on this cell at the given level; building one sets level 0.
    /// On a cell with no location yet, MapGenerator.SetEncampment places the camp first (and sets
    /// it up through this method).
    /// </summary>
    public void SetPlayerEncampmentLevel(int level)
    {
        MapGenerator mapGenerator = GameObject.FindGameObjectWithTag("generator").GetComponent<MapGenerator>();
        PointyHexPoint point = PointOf(mapGenerator);
        if (!mapGenerator.HasAnyLocation(point))
        {
            mapGenerator.SetEncampment(point);
        }
        mapGenerator.GetLocationWithThePoint(point).GetComponent<Location>().SetEncampmentLevel(level);
    }
}

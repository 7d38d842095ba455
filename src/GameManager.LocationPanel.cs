/*
 * Runs the location panel UI. It shows which of six loot icons apply to a location type, tints
 * some of them, and lists the selected group's exploring characters on cards under the zone they
 * work in. It also shows each zone's explored percentage and lets the player assign, restore or
 * withdraw explorers. The shared state is mapGenerator.selectedCharacterGroup, auxCurrentLocation,
 * the five area objects (LocationAreaType1–4 and LocationAreaAction) and selectedLocationDropZone.
 * Zone numbers 0–3 map to LocationAreaType1–4 and 4 maps to LocationAreaAction, both when cards
 * are placed and when the drop zone is highlighted. Methods that change a character's job call
 * ShowAndRefreshCharacterGroupInfo and then RefreshLocationPanel, which rebuilds every card from
 * scratch.
 */
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Turns children 0–5 of locationLoots on or off according to the location type, so
    /// locationLoots needs at least six children. Each case sets the active state of all six, so
    /// the visible set does not depend on an earlier call. Colours work differently: only cases 4,
    /// 5, 6 and 9 write an Image colour, and no case writes it back, so a colour set here stays on
    /// that child in later calls. A typeOfLocation outside 0–18 matches no case and leaves every
    /// icon as it was.
    /// </summary>
    void SetLootTypeLocation(GameObject locationLoots, int typeOfLocation)
    {
        // Each case is a fixed on/off pattern over icons 0–5. For example, type 3 turns on 0, 1
        // and 2 and turns off 3, 4 and 5.
        switch (typeOfLocation)
        {
            // Cleaning type
            case 0:
                locationLoots.transform.GetChild(0).gameObject.SetActive(false);
                locationLoots.transform.GetChild(1).gameObject.SetActive(true);
                locationLoots.transform.GetChild(2).gameObject.SetActive(true);
                locationLoots.transform.GetChild(3).gameObject.SetActive(false);
                locationLoots.transform.GetChild(4).gameObject.SetActive(false);
                locationLoots.transform.GetChild(5).gameObject.SetActive(true);
                break;
            // Base-Camp type
            case 1:
                locationLoots.transform.GetChild(0).gameObject.SetActive(false);
                locationLoots.transform.GetChild(1).gameObject.SetActive(false);
                locationLoots.transform.GetChild(2).gameObject.SetActive(false);
                locationLoots.transform.GetChild(3).gameObject.SetActive(true);
                locationLoots.transform.GetChild(4).gameObject.SetActive(false);
                locationLoots.transform.GetChild(5).gameObject.SetActive(false);
                break;
            // Home type
            case 2:
                locationLoots.transform.GetChild(0).gameObject.SetActive(false);
                locationLoots.transform.GetChild(1).gameObject.SetActive(true);
                locationLoots.transform.GetChild(2).gameObject.SetActive(false);
                locationLoots.transform.GetChild(3).gameObject.SetActive(false);
                locationLoots.transform.GetChild(4).gameObject.SetActive(true);
                locationLoots.transform.GetChild(5).gameObject.SetActive(true);
                break;
            // Hospital type
            case 3:
                locationLoots.transform.GetChild(0).gameObject.SetActive(true);
                locationLoots.transform.GetChild(1).gameObject.SetActive(true);
                locationLoots.transform.GetChild(2).gameObject.SetActive(true);
                locationLoots.transform.GetChild(3).gameObject.SetActive(false);
                locationLoots.transform.GetChild(4).gameObject.SetActive(false);
                locationLoots.transform.GetChild(5).gameObject.SetActive(false);
                break;
            // Warehouse type
            case 4:
                locationLoots.transform.GetChild(0).gameObject.SetActive(false);
                locationLoots.transform.GetChild(1).gameObject.SetActive(false);
                locationLoots.transform.GetChild(2).gameObject.SetActive(true);
                // Greys icon 2 to RGB 0.65 each. Case 5 uses the same icon with a darker 0.25
                // grey.
                locationLoots.transform.GetChild(2).GetComponent<Image>().color = new Color(0.65f, 0.65f, 0.65f);
                locationLoots.transform.GetChild(3).gameObject.SetActive(false);
                locationLoots.transform.GetChild(4).gameObject.SetActive(true);
                locationLoots.transform.GetChild(5).gameObject.SetActive(true);
                break;
            // Supermarket type
            case 5:
                locationLoots.transform.GetChild(0).gameObject.SetActive(false);
                locationLoots.transform.GetChild(1).gameObject.SetActive(true);
                locationLoots.transform.GetChild(2).gameObject.SetActive(true);
                // Darker tint (0.25 per channel) on the same icon 2 that case 4 tints at 0.65.
                // Whichever of the two ran last decides its colour.
                locationLoots.transform.GetChild(2).GetComponent<Image>().color = new Color(0.25f, 0.25f, 0.25f);
                locationLoots.transform.GetChild(3).gameObject.SetActive(false);
                locationLoots.transform.GetChild(4).gameObject.SetActive(false);
                locationLoots.transform.GetChild(5).gameObject.SetActive(true);
                break;
            // Office type
            case 6:
                locationLoots.transform.GetChild(0).gameObject.SetActive(true);
                // This is the only case that tints icon 0.
                locationLoots.transform.GetChild(0).GetComponent<Image>().color = new Color(0.65f, 0.65f, 0.65f);
                locationLoots.transform.GetChild(1).gameObject.SetActive(true);
                locationLoots.transform.GetChild(2).gameObject.SetActive(true);
                locationLoots.transform.GetChild(3).gameObject.SetActive(false);
                locationLoots.transform.GetChild(4).gameObject.SetActive(false);
                locationLoots.transform.GetChild(5).gameObject.SetActive(true);
                break;
            // Bunker type
            case 7:
                locationLoots.transform.GetChild(0).gameObject.SetActive(true);
                locationLoots.transform.GetChild(1).gameObject.SetActive(false);
                locationLoots.transform.GetChild(2).gameObject.SetActive(false);
                locationLoots.transform.GetChild(3).gameObject.SetActive(false);
                locationLoots.transform.GetChild(4).gameObject.SetActive(false);
                locationLoots.transform.GetChild(5).gameObject.SetActive(false);
                break;
            // Dwelling type
            case 8:
                locationLoots.transform.GetChild(0).gameObject.SetActive(false);
                locationLoots.transform.GetChild(1).gameObject.SetActive(true);
                locationLoots.transform.GetChild(2).gameObject.SetActive(true);
                locationLoots.transform.GetChild(3).gameObject.SetActive(false);
                locationLoots.transform.GetChild(4).gameObject.SetActive(false);
                locationLoots.transform.GetChild(5).gameObject.SetActive(false);
                break;
            // Checkpoint os Junction
            case 9:
                // Shows icons 3 and 4 and tints icon 3 dark. Case 10 shows icon 3 alone and sets
                // no colour, so it keeps whatever tint icon 3 last had.
                locationLoots.transform.GetChild(0).gameObject.SetActive(false);
                locationLoots.transform.GetChild(1).gameObject.SetActive(false);
                locationLoots.transform.GetChild(2).gameObject.SetActive(false);
                locationLoots.transform.GetChild(3).gameObject.SetActive(true);
                locationLoots.transform.GetChild(3).GetComponent<Image>().color = new Color(0.25f, 0.25f, 0.25f);
                locationLoots.transform.GetChild(4).gameObject.SetActive(true);
                locationLoots.transform.GetChild(5).gameObject.SetActive(false);
                break;
            // Roadblock os Junction
            case 10:
                locationLoots.transform.GetChild(0).gameObject.SetActive(false);
                locationLoots.transform.GetChild(1).gameObject.SetActive(false);
                locationLoots.transform.GetChild(2).gameObject.SetActive(false);
                locationLoots.transform.GetChild(3).gameObject.SetActive(true);
                locationLoots.transform.GetChild(4).gameObject.SetActive(false);
                locationLoots.transform.GetChild(5).gameObject.SetActive(false);
                break;
            // Checkpoint leading to center
            case 11:
                // Icon 4 is the only icon shown for this type.
                locationLoots.transform.GetChild(0).gameObject.SetActive(false);
                locationLoots.transform.GetChild(1).gameObject.SetActive(false);
                locationLoots.transform.GetChild(2).gameObject.SetActive(false);
                locationLoots.transform.GetChild(3).gameObject.SetActive(false);
                locationLoots.transform.GetChild(4).gameObject.SetActive(true);
                locationLoots.transform.GetChild(5).gameObject.SetActive(false);
                break;
            // Hotel
            case 12:
                locationLoots.transform.GetChild(0).gameObject.SetActive(false);
                locationLoots.transform.GetChild(1).gameObject.SetActive(true);
                locationLoots.transform.GetChild(2).gameObject.SetActive(true);
                locationLoots.transform.GetChild(3).gameObject.SetActive(false);
                locationLoots.transform.GetChild(4).gameObject.SetActive(false);
                locationLoots.transform.GetChild(5).gameObject.SetActive(false);
                break;
            // Police
            case 13:
                locationLoots.transform.GetChild(0).gameObject.SetActive(false);
                locationLoots.transform.GetChild(1).gameObject.SetActive(true);
                locationLoots.transform.GetChild(2).gameObject.SetActive(false);
                locationLoots.transform.GetChild(3).gameObject.SetActive(true);
                locationLoots.transform.GetChild(4).gameObject.SetActive(false);
                locationLoots.transform.GetChild(5).gameObject.SetActive(false);
                break;
            // Junk store
            case 14:
                locationLoots.transform.GetChild(0).gameObject.SetActive(false);
                locationLoots.transform.GetChild(1).gameObject.SetActive(false);
                locationLoots.transform.GetChild(2).gameObject.SetActive(true);
                locationLoots.transform.GetChild(3).gameObject.SetActive(false);
                locationLoots.transform.GetChild(4).gameObject.SetActive(false);
                locationLoots.transform.GetChild(5).gameObject.SetActive(false);
                break;
            // Church
            case 15:
                locationLoots.transform.GetChild(0).gameObject.SetActive(false);
                locationLoots.transform.GetChild(1).gameObject.SetActive(true);
                locationLoots.transform.GetChild(2).gameObject.SetActive(false);
                locationLoots.transform.GetChild(3).gameObject.SetActive(false);
                locationLoots.transform.GetChild(4).gameObject.SetActive(true);
                locationLoots.transform.GetChild(5).gameObject.SetActive(false);
                break;
            // Looted Supermarket type
            case 16:
                locationLoots.transform.GetChild(0).gameObject.SetActive(false);
                locationLoots.transform.GetChild(1).gameObject.SetActive(false);
                locationLoots.transform.GetChild(2).gameObject.SetActive(true);
                locationLoots.transform.GetChild(3).gameObject.SetActive(false);
                locationLoots.transform.GetChild(4).gameObject.SetActive(false);
                locationLoots.transform.GetChild(5).gameObject.SetActive(false);
                break;
            // Gun store
            case 17:
                locationLoots.transform.GetChild(0).gameObject.SetActive(false);
                locationLoots.transform.GetChild(1).gameObject.SetActive(true);
                locationLoots.transform.GetChild(2).gameObject.SetActive(true);
                locationLoots.transform.GetChild(3).gameObject.SetActive(false);
                locationLoots.transform.GetChild(4).gameObject.SetActive(false);
                locationLoots.transform.GetChild(5).gameObject.SetActive(true);
                break;
            // Quarantine
            case 18:
                // Only icons 0 and 4 are shown.
                locationLoots.transform.GetChild(0).gameObject.SetActive(true);
                locationLoots.transform.GetChild(1).gameObject.SetActive(false);
                locationLoots.transform.GetChild(2).gameObject.SetActive(false);
                locationLoots.transform.GetChild(3).gameObject.SetActive(false);
                locationLoots.transform.GetChild(4).gameObject.SetActive(true);
                locationLoots.transform.GetChild(5).gameObject.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// When closing Location Panel
    /// </summary>
    public void OnClick_CloseEnterLocation()
    {
        // Only plays the click sound and hides the panel and its tutorial tooltips. Cards, the
        // selected drop zone and character jobs are left unchanged.
        soundClickSelect.Play();
        LocationPanel.SetActive(false);
        TooltipsTutorialLocation.SetActive(false);
    }

    #region BUTTON MOUSE DOWN/UP
    /// <summary>
    /// Child 1 of the button is its pressed overlay. It is shown on mouse down and hidden on mouse
    /// up.
    /// </summary>
    public void OnMouseDown_Button(GameObject thisButtonObject)
    {
        thisButtonObject.transform.GetChild(1).gameObject.SetActive(true);
    }

    /// <summary>
    /// Hides the pressed overlay that OnMouseDown_Button showed. If a press ends without this call,
    /// the overlay stays visible.
    /// </summary>
    public void OnMouseUp_Button(GameObject thisButtonObject)
    {
        thisButtonObject.transform.GetChild(1).gameObject.SetActive(false);
    }

    /// <summary>
    /// Child 0 is the hover overlay. It is separate from the pressed overlay (child 1), so both can
    /// be visible together while the pointer is over a held button.
    /// </summary>
    public void OnMouseEnter_Button(GameObject thisButtonObject)
    {
        thisButtonObject.transform.GetChild(0).gameObject.SetActive(true);
    }

    public void OnMouseExit_Button(GameObject thisButtonObject)
    {
        // Expects the same button layout as the other three handlers: at least two children, with
        // hover at index 0.
        thisButtonObject.transform.GetChild(0).gameObject.SetActive(false);
    }
    #endregion

    /// <summary>
    /// Refresh Location zones panels info
    /// </summary>
    public void RefreshLocationPanel()
    {
        // Holds the four explored values, which are clamped below before being displayed.
        float newLocationZone1;
        float newLocationZone2;
        float newLocationZone3;
        float newLocationZone4;
        string exploreString;

        // Deactivates every card under child 4 of each area first. SetAssignCharacterToExploreThis
        // fills the first inactive card it finds, so without this clearing step cards from an
        // earlier refresh would stay and the same character could appear twice.
        for (int i = 0; i < LocationAreaType1.transform.GetChild(4).childCount; i++)
        {
            LocationAreaType1.transform.GetChild(4).GetChild(i).gameObject.SetActive(false);
        }
        for (int i = 0; i < LocationAreaType2.transform.GetChild(4).childCount; i++)
        {
            LocationAreaType2.transform.GetChild(4).GetChild(i).gameObject.SetActive(false);
        }
        for (int i = 0; i < LocationAreaType3.transform.GetChild(4).childCount; i++)
        {
            LocationAreaType3.transform.GetChild(4).GetChild(i).gameObject.SetActive(false);
        }
        for (int i = 0; i < LocationAreaType4.transform.GetChild(4).childCount; i++)
        {
            LocationAreaType4.transform.GetChild(4).GetChild(i).gameObject.SetActive(false);
        }
        // The action area's cards are cleared even when that area is hidden.
        for (int i = 0; i < LocationAreaAction.transform.GetChild(4).childCount; i++)
        {
            LocationAreaAction.transform.GetChild(4).GetChild(i).gameObject.SetActive(false);
        }

        // Gives one card to each character in the selected group whose job is exploring. Only the
        // zone number picks the area; the character's location index is not checked here. A zone
        // outside 0–4, such as the -1 set on withdrawal, matches no branch, and that character
        // gets no card.
        for (int i = 0; i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count; i++)
        {
            // If is exploring an area
            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentJob == CharacterStats.Job.exploring)
            {
                // BASIC LOOT
                if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].GetCurrentLocationZoneExploring() == 0)
                {
                    // Zone 0 places the card in LocationAreaType1.
                    SetAssignCharacterToExploreThis(LocationAreaType1.transform.GetChild(4).gameObject, mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i]);
                }
                // MID LOOT
                if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].GetCurrentLocationZoneExploring() == 1)
                {
                    SetAssignCharacterToExploreThis(LocationAreaType2.transform.GetChild(4).gameObject, mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i]);
                }
                // HIGH LOOT
                if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].GetCurrentLocationZoneExploring() == 2)
                {
                    SetAssignCharacterToExploreThis(LocationAreaType3.transform.GetChild(4).gameObject, mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i]);
                }
                // VERY HIGH LOOT
                if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].GetCurrentLocationZoneExploring() == 3)
                {
                    SetAssignCharacterToExploreThis(LocationAreaType4.transform.GetChild(4).gameObject, mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i]);
                }
                // EXPLORE LOGIC
                if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].GetCurrentLocationZoneExploring() == 4)
                {
                    // Zone 4 places the card in the action area, not in one of the four loot
                    // areas.
                    SetAssignCharacterToExploreThis(LocationAreaAction.transform.GetChild(4).gameObject, mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i]);
                }
            }
        }

        // REFRESH LOOTZONES INDEXES
        newLocationZone1 = auxCurrentLocation.GetComponent<Location>().GetLocation1ExploredValue();
        // All four values come from the location currently shown in the panel
        // (auxCurrentLocation).
        newLocationZone2 = auxCurrentLocation.GetComponent<Location>().GetLocation2ExploredValue();
        newLocationZone3 = auxCurrentLocation.GetComponent<Location>().GetLocation3ExploredValue();
        newLocationZone4 = auxCurrentLocation.GetComponent<Location>().GetLocation4ExploredValue();

        // Refresh text
        exploreString = "Explored:";
        // English is the default prefix. Only Chinese, Spanish and Portuguese replace it.
        if (GetLanguage() == Language.Chinese)
        {
            exploreString = "已探索：";
        }
        else if (GetLanguage() == Language.Spanish)
        {
            exploreString = "Explorado: ";
        }
        else if (GetLanguage() == Language.Portuguese)
        {
            exploreString = "Explorado: ";
        }

        // Values are clamped only from above. A value over 100 shows as 100, and a negative value
        // would be shown as it is.
        if (newLocationZone1 > 100)
        {
            newLocationZone1 = 100;
        }
        if (newLocationZone2 > 100)
        {
            newLocationZone2 = 100;
        }
        if (newLocationZone3 > 100)
        {
            newLocationZone3 = 100;
        }
        if (newLocationZone4 > 100)
        {
            newLocationZone4 = 100;
        }

        // Formats with one decimal using "F1". For example, 42.36 becomes "Explored:42.4%", and a
        // raw 137.25 clamped to 100 becomes "Explored:100.0%". The decimal separator follows the
        // current culture.
        LocationAreaType1.transform.GetChild(2).GetComponent<Text>().text = exploreString + newLocationZone1.ToString("F1") + "%";
        LocationAreaType2.transform.GetChild(2).GetComponent<Text>().text = exploreString + newLocationZone2.ToString("F1") + "%";
        LocationAreaType3.transform.GetChild(2).GetComponent<Text>().text = exploreString + newLocationZone3.ToString("F1") + "%";
        LocationAreaType4.transform.GetChild(2).GetComponent<Text>().text = exploreString + newLocationZone4.ToString("F1") + "%";

        // The action area is shown or hidden only when the location is a gas station. For any
        // other type, this method leaves its active state as it was.
        if(auxCurrentLocation.GetComponent<Location>().GetTypeOfLocation() == (int)LocationTypes.LocationTypes.gasstation)
        {
            // If Find Father quest done AND End Game question not complete
            if (GetQuests()[2] == 100 && GetQuests()[3] == 0)
            {
                // The area is activated before it is refreshed with the endGame action zone, so
                // the refresh acts on a visible area.
                LocationAreaAction.SetActive(true);
                RefreshLocationActionArea((int)LocationActionZones.LocationActionZones.endGame);
            }
            else
                LocationAreaAction.SetActive(false);
        }
    }

    /// <summary>
    /// Puts the character on the first inactive card in the given card list. If every card is
    /// already active, the character is silently left without a card. It relies on
    /// RefreshLocationPanel having cleared the list first.
    /// </summary>
    void SetAssignCharacterToExploreThis(GameObject LocationTypeAreaListOfCards, CharacterStats thisChar)
    {
        // Agregarle ya con información dentro de la tarjeta el personaje
        string cleaningString = "Cleaning";
        // Chooses the label written on the card when the character's zone type is cleaning.
        if (language == Language.Chinese)
        {
            cleaningString = "Cleaning";
        }
        else if (language == Language.Spanish)
        {
            cleaningString = "Limpiando";
        }
        else if (language == Language.Portuguese)
        {
            cleaningString = "Limpando";
        }

        //agregar tarjeta en algún espacio vacío que tenga
        for (int k = 0; k < LocationTypeAreaListOfCards.transform.childCount; k++)
        {
            // Entrará cuando encuentre una tarjeta disponible!
            if (!LocationTypeAreaListOfCards.transform.GetChild(k).gameObject.activeSelf)
            {
                LocationTypeAreaListOfCards.transform.GetChild(k).gameObject.SetActive(true);
                // Writes child 1's text only for the cleaning zone type. For any other type, the
                // text on a reused card is not written here.
                if (thisChar.GetLocationZoneType() == (int)LocationActionZones.LocationActionZones.cleaning)
                {
                    LocationTypeAreaListOfCards.transform.GetChild(k).transform.GetChild(1).GetComponent<Text>().text = cleaningString;
                }
                // Child 0 of the card receives the portrait for this characterID.
                SetCorrectPortrait(thisChar.characterID, LocationTypeAreaListOfCards.transform.GetChild(k).GetChild(0).gameObject);
                // Set to know what is the index of this character that is put into a card
                LocationTypeAreaListOfCards.transform.GetChild(k).GetComponent<LocationZoneCard>().indexOfCharacterCard = thisChar.characterID;
                // Stops after the first free card, so each call fills at most one card.
                break;
            }
        }
    }

    /// <summary>
    /// Turns an id into a list position with GetCharacterWithId. A result of -1 means the character
    /// was not found; in that case no character is changed, but the panel is still refreshed.
    /// </summary>
    public void PressLocationRemoveCharacterFromExploring(int idOfCharacter)
    {
        int indexOfCharacter = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetCharacterWithId(idOfCharacter);
        if (indexOfCharacter != -1)
        {
            // Sets the job to none and sets type, location index and zone to -1. With zone -1,
            // RefreshLocationPanel gives the character no card.
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacter].currentJob = CharacterStats.Job.none;
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacter].SetTypeOfLocationExploring(-1);
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacter].SetIndexOfCurrentLocation(-1);
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacter].SetCurrentLocationZoneExploring(-1);

            //REFRESH EVERYTHING CHARACTER CARD
            ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
        }

        // Runs after the job change, so the character's card disappears from its zone in the same
        // click.
        RefreshLocationPanel();
    }

    /// <summary>
    /// Puts explorers back where they last worked, but only those whose last location index equals
    /// the current location. For example, with last indices 5, 5 and 2 and current location 5, the
    /// first two resume their saved zone and type and become exploring. The third keeps its current
    /// job and fields.
    /// </summary>
    public void PressLastLayoutExplore()
    {
        for (int i = 0; i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count; i++)
        {
            if(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].LastIndexOfCurrentLocation == mapGenerator.ReturnLocationIndex())
            {
                // Zone, type and location index are restored from the Last* fields before the job
                // is set to exploring, so all fields are in place before any refresh reads them.
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].SetCurrentLocationZoneExploring(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].LastLocationZoneExploring);
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].SetTypeOfLocationExploring(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].LastTypeOfLocationExploring);
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].SetIndexOfCurrentLocation(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].LastIndexOfCurrentLocation);
                // Sets exploring even if the saved zone is outside 0–4. RefreshLocationPanel would
                // then count the character as exploring but give it no card.
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentJob = CharacterStats.Job.exploring;

                //REFRESH EVERYTHING CHARACTER CARD
                ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
            }
        }

        //REFRESH EVERYTHING CHARACTER CARD
        ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);

        // Rebuilds the cards after the jobs change, so restored explorers appear under their
        // zones.
        RefreshLocationPanel();
    }

    /// <summary>
    /// Stores the selected zone and shows the highlight (child 5) only on the matching area: 0–3
    /// for LocationAreaType1–4 and 4 for the action area. A value outside 0–4 is still stored, but
    /// no highlight changes.
    /// </summary>
    public void SelectLocationDropZone(int locationDropZoneSelected)
    {
        selectedLocationDropZone = locationDropZoneSelected;

        if (locationDropZoneSelected == 0)
        {
            LocationAreaType1.transform.GetChild(5).gameObject.SetActive(true);
            LocationAreaType2.transform.GetChild(5).gameObject.SetActive(false);
            LocationAreaType3.transform.GetChild(5).gameObject.SetActive(false);
            LocationAreaType4.transform.GetChild(5).gameObject.SetActive(false);
            LocationAreaAction.transform.GetChild(5).gameObject.SetActive(false);
        }
        if (locationDropZoneSelected == 1)
        {
            LocationAreaType2.transform.GetChild(5).gameObject.SetActive(true);
            LocationAreaType1.transform.GetChild(5).gameObject.SetActive(false);
            LocationAreaType3.transform.GetChild(5).gameObject.SetActive(false);
            LocationAreaType4.transform.GetChild(5).gameObject.SetActive(false);
            LocationAreaAction.transform.GetChild(5).gameObject.SetActive(false);
        }
        if (locationDropZoneSelected == 2)
        {
            LocationAreaType3.transform.GetChild(5).gameObject.SetActive(true);
            LocationAreaType2.transform.GetChild(5).gameObject.SetActive(false);
            LocationAreaType1.transform.GetChild(5).gameObject.SetActive(false);
            LocationAreaType4.transform.GetChild(5).gameObject.SetActive(false);
            LocationAreaAction.transform.GetChild(5).gameObject.SetActive(false);
        }
        if (locationDropZoneSelected == 3)
        {
            LocationAreaType4.transform.GetChild(5).gameObject.SetActive(true);
            LocationAreaType2.transform.GetChild(5).gameObject.SetActive(false);
            LocationAreaType3.transform.GetChild(5).gameObject.SetActive(false);
            LocationAreaType1.transform.GetChild(5).gameObject.SetActive(false);
            LocationAreaAction.transform.GetChild(5).gameObject.SetActive(false);
        }
        // Zone 4 highlights the action area and clears the highlight on all four loot areas.
        if (locationDropZoneSelected == 4)
        {
            LocationAreaType4.transform.GetChild(5).gameObject.SetActive(false);
            LocationAreaType2.transform.GetChild(5).gameObject.SetActive(false);
            LocationAreaType3.transform.GetChild(5).gameObject.SetActive(false);
            LocationAreaType1.transform.GetChild(5).gameObject.SetActive(false);
            LocationAreaAction.transform.GetChild(5).gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// If isCharacterSetToExplore returns true for this list position, the character starts
    /// exploring the current location in the zone picked in its dropdown. Otherwise its job is set
    /// back to none.
    /// </summary>
    void SetCharacterToExplore(int indexOfCharacter)
    {
        if (isCharacterSetToExplore(indexOfCharacter))
        {   // Set the job we're going to do in this location
            // The dropdown value is shifted down by one. Entry 0 gives zone -1 (no card), entry 1
            // gives zone 0 (LocationAreaType1), and entry 5 gives zone 4 (action area). The
            // default of 1 from GetCurrentDropdownValue therefore gives zone 0.
            int currentDropdownValue = GetCurrentDropdownValue(indexOfCharacter) - 1;

            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacter].SetCurrentLocationZoneExploring(currentDropdownValue);
            // The location type is read from mapGenerator's list at ReturnLocationIndex, and that
            // same index is stored as the character's location.
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacter].SetTypeOfLocationExploring(mapGenerator.GetListOfLocations()[mapGenerator.ReturnLocationIndex()].GetComponent<Location>().GetTypeOfLocation());
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacter].SetIndexOfCurrentLocation(mapGenerator.ReturnLocationIndex());
            // The job is set last, after zone, type and location index are filled in, and then the
            // group's cards are redrawn.
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacter].currentJob = CharacterStats.Job.exploring;

            // REFRESH EVERYTHING CHARACTER CARD IN CORRECT GROUP
            ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
        }
        else
        {
            // Only the job is reset. The zone, type and location index stay as they were, unlike
            // PressLocationRemoveCharacterFromExploring, which sets all three to -1.
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacter].currentJob = CharacterStats.Job.none;
            // REFRESH EVERYTHING CHARACTER CARD IN CORRECT GROUP
            ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
        }
    }

    /// <summary>
    /// Each location type has its own dropdown at a fixed child index (2–9) in the character's row
    /// of LocationCharacterList. Rows are addressed by the same index as the group's character
    /// list. The returned value still includes the entry at index 0, which SetCharacterToExplore
    /// removes by subtracting one.
    /// </summary>
    public int GetCurrentDropdownValue(int indexOfCharacter)
    {
        // The switch uses the panel's location (auxCurrentLocation) to pick which dropdown to
        // read.
        switch (auxCurrentLocation.GetComponent<Location>().GetTypeOfLocation())
        {
            case (int)LocationTypes.LocationTypes.cleaning:
                return LocationCharacterList.transform.GetChild(indexOfCharacter).GetChild(2).GetComponent<Dropdown>().value;
            case (int)LocationTypes.LocationTypes.basecamp:
                return LocationCharacterList.transform.GetChild(indexOfCharacter).GetChild(3).GetComponent<Dropdown>().value;
            case (int)LocationTypes.LocationTypes.home:
                return LocationCharacterList.transform.GetChild(indexOfCharacter).GetChild(4).GetComponent<Dropdown>().value;
            case (int)LocationTypes.LocationTypes.hospital:
                return LocationCharacterList.transform.GetChild(indexOfCharacter).GetChild(5).GetComponent<Dropdown>().value;
            case (int)LocationTypes.LocationTypes.warehouse:
                return LocationCharacterList.transform.GetChild(indexOfCharacter).GetChild(6).GetComponent<Dropdown>().value;
            case (int)LocationTypes.LocationTypes.supermarket:
                return LocationCharacterList.transform.GetChild(indexOfCharacter).GetChild(7).GetComponent<Dropdown>().value;
            case (int)LocationTypes.LocationTypes.office:
                return LocationCharacterList.transform.GetChild(indexOfCharacter).GetChild(8).GetComponent<Dropdown>().value;
            case (int)LocationTypes.LocationTypes.junk:
                return LocationCharacterList.transform.GetChild(indexOfCharacter).GetChild(9).GetComponent<Dropdown>().value;
            // Types with no dropdown here return 1, which SetCharacterToExplore turns into zone 0.
            default:
                return 1;
        }
    }
}

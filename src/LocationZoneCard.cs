using UnityEngine;

public class LocationZoneCard : MonoBehaviour
{
    // Holds the characterID of the survivor on this card, despite its name.
    public int indexOfCharacterCard;
}

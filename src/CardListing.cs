using UnityEngine;

/// <summary>
/// A character card of the selected group's listing.
/// </summary>
public class CardListing : MonoBehaviour
{
    // The flashing sign (WarningSign) over the card.
    public GameObject warningSign;

    /// <summary>
    /// Shows the card's warning (the character is infected).
    /// </summary>
    public void SetWarning()
    {
        warningSign.SetActive(true);
    }

    public void DisableWarning()
    {
        warningSign.SetActive(false);
    }
}

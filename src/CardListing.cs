using UnityEngine;

/// <summary>
/// A character card of the selected group's listing.
/// </summary>
public class CardListing : MonoBehaviour
{
    /// <summary>
    /// Shows the card's warning (the character is infected).
    /// </summary>
    public void SetWarning()
    {
        throw new System.NotImplementedException();
    }

    public void DisableWarning()
    {
        throw new System.NotImplementedException();
    }
}

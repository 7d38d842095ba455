using UnityEngine;

/// <summary>
/// Makes the next turn button blink while a player group has no action points left.
/// </summary>
public class NextTurnColor : MonoBehaviour
{
    public void StartBlink()
    {
        throw new System.NotImplementedException();
    }

    public void StopBlink()
    {
        throw new System.NotImplementedException();
    }
}

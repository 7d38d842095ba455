/// <summary>
/// Makes the next turn button blink while a player group has no action points left.
/// </summary>
public class NextTurnColor : ColorFlash
{
    public void StartBlink()
    {
        StartFlashingColor();
    }

    public void StopBlink()
    {
        StopFlashingColor();
    }
}

using UnityEngine;

/// <summary>
/// Keeps a tooltip beside the mouse pointer, offset by distanceX and distanceY.
/// </summary>
public class FollowMouse : MonoBehaviour
{
    public float distanceX;
    public float distanceY;

    public void SetValues(float distanceX, float distanceY)
    {
        this.distanceX = distanceX;
        this.distanceY = distanceY;
    }
}

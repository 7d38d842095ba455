using UnityEngine;

public class LocationInfo : MonoBehaviour
{
    // The locationPosition of the location this row shows.
    public int indexOfLocation;
}

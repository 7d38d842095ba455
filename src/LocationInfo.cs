using UnityEngine;
using UnityEngine.EventSystems;

public class LocationInfo : MonoBehaviour, IPointerClickHandler
{
    // The locationPosition of the location this row shows.
    public int indexOfLocation;

    /// <summary>
    /// Brings the camera over the location, as SelectHomePoint does for the camp.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        MapGenerator mapGenerator = GameObject.FindGameObjectWithTag("generator").GetComponent<MapGenerator>();
        Camera.main.GetComponent<CameraRTS>().target.transform.position = mapGenerator.transform.GetChild(indexOfLocation).transform.position + new Vector3(0f, 60f, 0f);
    }
}

using UnityEngine;
using UnityEngine.EventSystems;

public class NPCGroupsInfo : MonoBehaviour, IPointerClickHandler
{
    // The index in MapGenerator.listOfCharacterGroups of the group this row shows.
    public int indexOfGroup;

    /// <summary>
    /// Brings the camera over the group, as a notification's click does.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        MapGenerator mapGenerator = GameObject.FindGameObjectWithTag("generator").GetComponent<MapGenerator>();
        Camera.main.GetComponent<CameraRTS>().target.transform.position = mapGenerator.listOfCharacterGroups[indexOfGroup].transform.position + new Vector3(0, 60, 0);
    }
}

using UnityEngine;

public class CameraRTS : MonoBehaviour
{
    // The object the camera follows; callers move it to the point the view should show.
    public GameObject target;
}

using UnityEngine;

/// <summary>
/// The map camera. The game points it by moving its target; each frame the camera's object moves
/// onto the target, keeping its own depth.
/// </summary>
public class CameraRTS : MonoBehaviour
{
    // The object the camera follows; callers move it to the point the view should show.
    public GameObject target;

    void Update()
    {
        transform.position = new Vector3(target.transform.position.x, target.transform.position.y, transform.position.z);
    }
}

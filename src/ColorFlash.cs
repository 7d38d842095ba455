using UnityEngine;

public class ColorFlash : MonoBehaviour
{
    public void StartFlashingColor()
    {
        throw new System.NotImplementedException();
    }

    public void StopFlashingColor()
    {
        throw new System.NotImplementedException();
    }
}

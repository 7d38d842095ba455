using UnityEngine;

public class FlashingScript : MonoBehaviour
{
    public void StopAnimation()
    {
        throw new System.NotImplementedException();
    }
}

using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Flashes the image on and off from the moment it is shown, until StopAnimation.
/// </summary>
public class FlashingScript : MonoBehaviour
{
    void OnEnable()
    {
        StartCoroutine("Flash");
    }

    public void StopAnimation()
    {
        StopCoroutine("Flash");
        GetComponent<Image>().enabled = true;
    }

    IEnumerator Flash()
    {
        while (true)
        {
            GetComponent<Image>().enabled = !GetComponent<Image>().enabled;
            yield return new WaitForSecondsRealtime(0.5f);
        }
    }
}

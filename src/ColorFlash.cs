using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Flashes the image's colour, as the quests button does while a quest is new and the next turn
/// button while a group has no action points left.
/// </summary>
public class ColorFlash : MonoBehaviour
{
    public Color flashColor = new Color(1f, 0.85f, 0.2f);

    public void StartFlashingColor()
    {
        StopCoroutine("Flash");
        StartCoroutine("Flash");
    }

    public void StopFlashingColor()
    {
        StopCoroutine("Flash");
        GetComponent<Image>().color = Color.white;
    }

    IEnumerator Flash()
    {
        while (true)
        {
            GetComponent<Image>().color = flashColor;
            yield return new WaitForSecondsRealtime(0.4f);
            GetComponent<Image>().color = Color.white;
            yield return new WaitForSecondsRealtime(0.4f);
        }
    }
}

/*
 * Flashes this object's Image while it is enabled: shown for 1 second, hidden for 0.5, repeating.
 * It uses real seconds, so a paused or scaled Time.timeScale does not slow it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WarningSign : MonoBehaviour
{

    void OnEnable() {
        StartCoroutine("StartFlashing");
    }

    void OnDisable() {
        StopCoroutine("StartFlashing");
    }

    private IEnumerator StartFlashing() {
        this.GetComponent<Image>().enabled = true;
        yield return new WaitForSecondsRealtime(1.0f);
        this.GetComponent<Image>().enabled = false;
        yield return new WaitForSecondsRealtime(0.5f);
        StartCoroutine("StartFlashing");
    }
}

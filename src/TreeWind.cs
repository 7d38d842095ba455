/*
 * Sways this object around its local z axis in a repeating wind cycle, driven by a coroutine and
 * LeanTween. StartAnimation starts the cycle, and StopAnimation ends it after the current cycle
 * finishes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TreeWind : MonoBehaviour
{
    bool isRunningAnimation;
    float maxInclination = 1.75f;
    bool setToFinish;

    public void StartAnimation() {
        setToFinish = false;
        // The running flag stops a second loop from starting. If StartAnimation is called while a
        // stop is pending, it only clears the stop flag, so the current loop carries on.
        if(isRunningAnimation == false) {
            StartCoroutine("StartWing");
        }
    }

    public void StopAnimation() {
        setToFinish = true;
    }

    private IEnumerator StartWing() {
        isRunningAnimation = true;
        // One cycle waits 0.1 to 5 seconds, tilts to 1.75 degrees over 1.5 s, ping-pongs to -1.75
        // with a loop count of 2, settles at 0 over 1 s, then rests 2 s. Each WaitUntil waits for
        // every tween on this object to end.
        yield return new WaitForSeconds(Random.Range(0.1f, 5f));
        LeanTween.rotateLocal(this.gameObject, new Vector3(0, 0, maxInclination), 1.5f);
        yield return new WaitUntil(() => LeanTween.isTweening(this.gameObject) == false);
        LeanTween.rotateLocal(this.gameObject, new Vector3(0, 0, -maxInclination), 1.5f).setLoopPingPong(2);
        yield return new WaitUntil(() => LeanTween.isTweening(this.gameObject) == false);
        LeanTween.rotateLocal(this.gameObject, new Vector3(0, 0, 0), 1f);
        yield return new WaitUntil(() => LeanTween.isTweening(this.gameObject) == false);
        yield return new WaitForSeconds(2.0f);
        isRunningAnimation = false;
        if(setToFinish == false) {
            StartCoroutine("StartWing");
        }
    }
}

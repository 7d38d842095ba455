/*
 * Loops a chopping swing of an axe sprite beside its parent character group, facing the same way
 * as the group's character sprite. OnEnable mirrors the sprite, sets a 20-degree starting tilt and
 * starts a coroutine for that side. Each coroutine tweens a swing, plays the chop sound only for
 * the selected group, pauses, then restarts itself. OnDisable cancels the tweens and coroutines,
 * so the next enable starts fresh.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class WoodAxeScript : MonoBehaviour
{
    MapGenerator mapGenerator;
    private void Awake() {
        mapGenerator = GameObject.FindGameObjectWithTag("generator").GetComponent<MapGenerator>();
    }

    private void OnEnable() {
        // The direction is read once per enable; flipping the character later keeps the old
        // direction until the axe is re-enabled. The parent must have a CharacterGroup.
        if(this.transform.parent.GetComponent<CharacterGroup>().characterSprite.GetComponent<SpriteRenderer>().flipX == true) {
            this.GetComponent<SpriteRenderer>().flipX = true;
            // AngleAxis normalizes its axis, so (0,0,20) gives +20 degrees about z, and (0,0,-20)
            // below gives -20 degrees.
            Quaternion rotation = Quaternion.AngleAxis(20f, new Vector3(0, 0, 20));
            transform.localRotation = rotation;
            StartCoroutine("StartChoppingToLeft");
            
        }
        else {
            this.GetComponent<SpriteRenderer>().flipX = false;
            Quaternion rotation = Quaternion.AngleAxis(20f, new Vector3(0, 0, -20));
            transform.localRotation = rotation;
            StartCoroutine("StartChoppingToRight");
        }
    }

    IEnumerator StartChoppingToRight() {
        LeanTween.rotateLocal(this.gameObject, new Vector3(0, 0, -80), 0.3f).setEaseInOutCirc().setLoopPingPong(1);
        if(mapGenerator.selectedCharacterGroup != null) {
            if(mapGenerator.selectedCharacterGroup.Equals(this.transform.parent.gameObject)) {
                this.GetComponent<AudioSource>().Play();
            }
        }
        yield return new WaitUntil(() => LeanTween.isTweening(this.gameObject) == false);
        // A realtime wait, so the 0.5 s pause between swings ignores Time.timeScale.
        yield return new WaitForSecondsRealtime(0.5f);
        StartCoroutine("StartChoppingToRight");
    }

    IEnumerator StartChoppingToLeft() {
        LeanTween.rotateLocal(this.gameObject, new Vector3(0, 0, 80), 0.3f).setEaseInOutCirc().setLoopPingPong(1);
        if (mapGenerator.selectedCharacterGroup != null) {
            if (mapGenerator.selectedCharacterGroup.Equals(this.transform.parent.gameObject)) {
                this.GetComponent<AudioSource>().Play();
            }
        }
        yield return new WaitUntil(() => LeanTween.isTweening(this.gameObject) == false);
        yield return new WaitForSecondsRealtime(0.5f);
        StartCoroutine("StartChoppingToLeft");
    }

    private void OnDisable() {
        LeanTween.cancel(this.gameObject);
        StopAllCoroutines();
    }
}

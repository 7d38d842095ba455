using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Gamelogic;
using Gamelogic.Grids;

public partial class CharacterGroup : MonoBehaviour
{
    /// <summary>
    /// Only the listed IDs switch on an effect. Any other ID, such as 3005 or 3006, shows no hit
    /// effect.
    /// </summary>
    void SetFireArmHit(int weaponID)
    {
        // The hundreds digit separates the variants (plain 30xx, silenced 31xx, dual 32xx). All
        // variants of a base weapon share its effect.
        switch (weaponID)
        {
            case 3000: //9mm pistol
                firearmHitEffectSingle.SetActive(true);
                break;
            case 3100: //Silenced 9mm pistol
                firearmHitEffectSingle.SetActive(true);
                break;
            case 3200: //Double Pistol 9mm
                firearmHitEffectSingle.SetActive(true);
                break;
            case 3001: //Glock 17
                firearmHitEffectRapidMultiShots.SetActive(true);
                break;
            case 3101: //Silenced Glock 17
                firearmHitEffectRapidMultiShots.SetActive(true);
                break;
            case 3201: //Dual Wield Glock 17
                firearmHitEffectRapidMultiShots.SetActive(true);
                break;
            case 3002: //MP5
                firearmHitEffectMultiShots.SetActive(true);
                break;
            case 3102: //Silenced MP5
                firearmHitEffectMultiShots.SetActive(true);
                break;
            case 3202: //Dual Wield MP5
                firearmHitEffectMultiShots.SetActive(true);
                break;
            case 3003: //P90
                firearmHitEffectRapidMultiShots.SetActive(true);
                break;
            case 3103: //Silenced P90
                firearmHitEffectRapidMultiShots.SetActive(true);
                break;
            case 3203: //Dual Wield P90
                firearmHitEffectRapidMultiShots.SetActive(true);
                break;
            case 3004: //AK-47
                firearmHitEffectRapidMultiShots.SetActive(true);
                break;
        }
    }

    void SetMeleeWeapon()
    {
        // A controllable group shows the front character's weapon. Any other group uses its first
        // character.
        if (IsControllable)
        {
            SetMeleeWeaponSound(listOfCharacters[currentIndexOfFrontCharacter]);
            // Weapon types other than 0 and 1 leave the current sprite unchanged. The sound still
            // plays.
            if (listOfCharacters[currentIndexOfFrontCharacter].GetTypeOfWeapon() == 0)
            {
                //unarmed
                characterWeapon.GetComponent<SpriteRenderer>().sprite = gameManager.unarmedInGameSprites[0];

            }
            if (listOfCharacters[currentIndexOfFrontCharacter].GetTypeOfWeapon() == 1)
            {
                //melee
                characterWeapon.GetComponent<SpriteRenderer>().sprite = gameManager.meleeWeaponsInGameSprites[GetIndexAccordingToWeaponID(listOfCharacters[currentIndexOfFrontCharacter].EquipmentWeaponItem.GetItemID())];

            }
        }
        else
        {

            SetMeleeWeaponSound(listOfCharacters[0]);
            if (listOfCharacters[0].GetTypeOfWeapon() == 0)
            {
                //unarmed
                characterWeapon.GetComponent<SpriteRenderer>().sprite = gameManager.unarmedInGameSprites[0];

            }
            if (listOfCharacters[0].GetTypeOfWeapon() == 1)
            {
                //melee
                characterWeapon.GetComponent<SpriteRenderer>().sprite = gameManager.meleeWeaponsInGameSprites[GetIndexAccordingToWeaponID(listOfCharacters[0].EquipmentWeaponItem.GetItemID())];
            }
        }
    }

    void SetMeleeWeaponSound(CharacterStats character)
    {
        // This stays true only when none of the checks below matched, and then the generic melee
        // sound plays. The checks are independent, so more than one match would play more than one
        // sound.
        bool hasSpecialSound = true;

        if (character.EquippedWithKnive())
        {
            hasSpecialSound = false;
            sound_meleeKnive.Play();
        }

        if (character.EquippedWithAxe())
        {
            hasSpecialSound = false;
            sound_meleeAxe.Play();
        }

        if (character.EquippedWithKatana())
        {
            hasSpecialSound = false;
            sounds_katana.RandomItem().Play();
        }

        if (character.EquippedWithGuitar())
        {
            hasSpecialSound = false;
            sound_meleeGuitar.Play();
        }

        if (hasSpecialSound)
        {
            sound_melee.Play();
        }
    }

    /// <summary>
    /// This always plays the generic melee sound and shows the unarmed sprite, whatever is
    /// equipped.
    /// </summary>
    void SetUnnamedWeapon()
    {
        sound_melee.Play();
        characterWeapon.GetComponent<SpriteRenderer>().sprite = gameManager.unarmedInGameSprites[0];
    }

    public void SetMine()
    {
        // The mine is shown and flagged on the cell this group stands on.
        mapGenerator.GetGrid()[currentPositionCell].GetComponent<WalkableNodeCell>().proxMine.SetActive(true);
        mapGenerator.GetGrid()[currentPositionCell].GetComponent<WalkableNodeCell>().hasProxMine = true;

        // One mine is taken from the group before the info panel refreshes, so the panel shows the
        // new count.
        Remove1ProxMine();

        gameManager.ShowAndRefreshCharacterGroupInfo(this.gameObject);

        // The tile is saved by its grid number after the flag is set, so the stored state includes
        // the mine.
        mapGenerator.SaveTileObject(mapGenerator.GetGrid()[currentPositionCell].GetComponent<WalkableNodeCell>().numberInGrid);

        SetMineSetMessageOnChar();
    }

    void SetThrowableItemWeapon(int weaponID, PointyHexPoint thisPoint)
    {

        // Only IDs 101 and 102 set a sprite. Any other ID is thrown with whatever sprite was last
        // assigned and triggers no explosion.
        if (weaponID == 101)
        {
            //Grenade
            characterTrowableItem.GetComponent<SpriteRenderer>().sprite = throwableItemsSprites[0];
        }
        if (weaponID == 102)
        {
            //Molotov
            characterTrowableItem.GetComponent<SpriteRenderer>().sprite = throwableItemsSprites[1];
        }
        // The landing point sits 30 units above the cell's pivot, so the item lands visually on
        // the tile rather than at its base.
        Vector3 targetLocation = mapGenerator.GetGrid()[thisPoint].transform.position + new Vector3(0, 30, 0);
        StartCoroutine(ThrowHEat(targetLocation, thisPoint, weaponID));
    }
    IEnumerator ThrowHEat(Vector3 targetLocation, PointyHexPoint thisPoint, int weaponID)
    {
        //throw item
        characterTrowableItem.transform.localPosition = new Vector2(0, 0);

        int distanceToTarget = mapGenerator.RealDistanceFromPoints(currentPositionCell, thisPoint);
        //throw animation
        if (weaponID == 101)
        {
            //throw grenade sound
            gameManager.grenadeThrowSound.Play();
        }
        if (weaponID == 102)
        {
            //throw molotov sound
            gameManager.molotovThrowSound.Play();
        }


        characterTrowableItem.SetActive(true);

        // There are four control points: start, two lifted mid points and the target. The factor 3
        // passed to both helpers shapes how high the arc bows.
        LTBezierPath path = new LTBezierPath(new Vector3[]{
        characterTrowableItem.transform.position,
        GetFirstBezierPoint(characterTrowableItem.transform.position,targetLocation,3),
        GetSecondBezierPoint(characterTrowableItem.transform.position,targetLocation,3),
        targetLocation});
        // Flight time grows with hex distance at 0.12 s per hex, so a 5-hex throw takes 0.6 s. A
        // distance of 0 gives a zero-length tween.
        LeanTween.move(characterTrowableItem, path.pts, 0.12f * distanceToTarget).setOrientToPath2d(false);


        //wait until animation is finished
        yield return new WaitUntil(() => !LeanTween.isTweening(characterTrowableItem));

        if (weaponID == 101)
        {
            gameManager.grenadeExplosionSound.Play();
            mapGenerator.GetGrid()[thisPoint].GetComponent<WalkableNodeCell>().GrenadeExplosionEffect.SetActive(true);
            gameManager.PunchCamera();
        }
        if (weaponID == 102)
        {
            gameManager.molotovExplosionSound.Play();
            mapGenerator.GetGrid()[thisPoint].GetComponent<WalkableNodeCell>().MolotovExplosionEffect.SetActive(true);
        }

        // The item is hidden only after the cell effect has been switched on, so the two never
        // show together before impact.
        characterTrowableItem.SetActive(false);

        //wait to finish
        yield return new WaitForSeconds(0.5f);
    }

    void SetFireArmWeapon(Item itemWeapon, int characterIndex)
    {
        if (IsControllable)
        {
            // The weapon sound is skipped when the front character had no ammo. The sprite is
            // still updated.
            if (!frontCharacterDidNotHadAmmo)
                SetSoundWeapon(itemWeapon);

            // The sprite comes from the firearm table using the shared index mapping. The silenced
            // check below may overwrite it.
            characterWeapon.GetComponent<SpriteRenderer>().sprite = gameManager.firearmWeaponsInGameSprites[GetIndexAccordingToWeaponID(itemWeapon.GetItemID())];

            //Silenced
            if (itemWeapon.GetMods()[2] == 1)
            {
                if (itemWeapon.GetItemID() == 3000)
                    characterWeapon.GetComponent<SpriteRenderer>().sprite = gameManager.silencedFirearmsInGameSprites[0];
                if (itemWeapon.GetItemID() == 3003)
                    characterWeapon.GetComponent<SpriteRenderer>().sprite = gameManager.silencedFirearmsInGameSprites[1];
            }
        }
        else
        {
            //Only scan for first element as all charactes share the same weapon
            //sound
            SetSoundWeapon(itemWeapon);

            characterWeapon.GetComponent<SpriteRenderer>().sprite = gameManager.firearmWeaponsInGameSprites[GetIndexAccordingToWeaponID(itemWeapon.GetItemID())];

            //Silenced
            if (itemWeapon.GetMods()[2] == 1)
            {
                if (itemWeapon.GetItemID() == 3000)
                    characterWeapon.GetComponent<SpriteRenderer>().sprite = gameManager.silencedFirearmsInGameSprites[0];
                if (itemWeapon.GetItemID() == 3003)
                    characterWeapon.GetComponent<SpriteRenderer>().sprite = gameManager.silencedFirearmsInGameSprites[1];
            }
        }
    }
    int GetIndexAccordingToWeaponID(int weaponID)
    {
        // Melee and firearm IDs reuse the same index range 0 to 6. The caller decides which sprite
        // array the index goes into, so the same index picks different sprites in each table.
        switch (weaponID)
        {
            //Unarmed: no weapon 

            //Melee
            case 2000: //Knive
                return 0;
            case 2001: //Katana
                return 1;
            case 2002: //Bat
                return 2;
            case 2003: //Axe
                return 3;
            case 2004: //Guitar
                return 4;
            case 2005: //SuperSledge
                return 5;
            case 2006: //FireAxe
                return 6;

            //Fire arm
            case 3000: //9mm pistol
                return 0;
            case 3001: //Glock 17
                return 1;
            case 3002: //MP5
                return 2;
            case 3003: //P90
                return 3;
            case 3004: //AK-47
                return 4;
            case 3005: //Shotgun
                return 5;
            case 3006: //x75 Sniper
                return 6;
            default:
                // Any ID not listed, including unarmed, maps to index 0. An unknown weapon
                // therefore shows the first sprite of whichever table is indexed.
                return 0;

        }
    }

    public void GetHitByMelee(GameObject thisAttackCharacterGroup)
    {
        //one character
        if (IsControllable)
        {
            // The direction of the tilt depends on which side the attacker stands relative to this
            // group.
            bool isMoveLeftOrRight = IsMoveLeftOrRight(currentPositionCell, thisAttackCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell);

            // If a hit reaction is still running, a new one is skipped, so repeated hits do not
            // stack rotations on the sprite.
            if (!LeanTween.isTweening(characterSprite))
            {
                if (isMoveLeftOrRight)
                {
                    // An angle of 0 gives the identity rotation. This clears any leftover tilt
                    // before the new tween.
                    characterSprite.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                    // The tilt goes to -6 degrees and back in 0.15 s each way. The sprite, base
                    // and shadow get identical tweens so they stay aligned.
                    LeanTween.rotateLocal(characterSprite, new Vector3(0, 0, -6), 0.15f).setLoopPingPong(1);
                    characterBase.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                    LeanTween.rotateLocal(characterBase, new Vector3(0, 0, -6), 0.15f).setLoopPingPong(1);
                    characterShadow.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                    LeanTween.rotateLocal(characterShadow, new Vector3(0, 0, -6), 0.15f).setLoopPingPong(1);
                }
                else
                {
                    characterSprite.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                    LeanTween.rotateLocal(characterSprite, new Vector3(0, 0, 6), 0.15f).setLoopPingPong(1);
                    characterBase.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                    LeanTween.rotateLocal(characterBase, new Vector3(0, 0, 6), 0.15f).setLoopPingPong(1);
                    characterShadow.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                    LeanTween.rotateLocal(characterShadow, new Vector3(0, 0, 6), 0.15f).setLoopPingPong(1);
                }
            }
        }
        else
        {
            bool isMoveLeftOrRight = IsMoveLeftOrRight(currentPositionCell, thisAttackCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell);

            if (!LeanTween.isTweening(characterSprite))
            {
                if (isMoveLeftOrRight)
                {
                    characterSprite.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                    LeanTween.rotateLocal(characterSprite, new Vector3(0, 0, -6), 0.15f).setLoopPingPong(1);
                    characterBase.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                    LeanTween.rotateLocal(characterBase, new Vector3(0, 0, -6), 0.15f).setLoopPingPong(1);
                    characterShadow.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                    LeanTween.rotateLocal(characterShadow, new Vector3(0, 0, -6), 0.15f).setLoopPingPong(1);
                }
                else
                {
                    characterSprite.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                    LeanTween.rotateLocal(characterSprite, new Vector3(0, 0, 6), 0.15f).setLoopPingPong(1);
                    characterBase.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                    LeanTween.rotateLocal(characterBase, new Vector3(0, 0, 6), 0.15f).setLoopPingPong(1);
                    characterShadow.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                    LeanTween.rotateLocal(characterShadow, new Vector3(0, 0, 6), 0.15f).setLoopPingPong(1);
                }
            }
        }
    }

    /// <summary>
    /// This returns 0 to 5 clockwise, starting at NorthEast. The values are used as switch cases
    /// for the weapon placement offsets.
    /// </summary>
    int GetDirectionOfTheMovementBetweenTwoPoins(PointyHexPoint pointA, PointyHexPoint pointB)
    {
        if ((pointA + PointyHexPoint.NorthEast).Equals(pointB))
        {
            return 0;
        }

        if ((pointA + PointyHexPoint.East).Equals(pointB))
        {
            return 1;
        }

        if ((pointA + PointyHexPoint.SouthEast).Equals(pointB))
        {
            return 2;
        }

        if ((pointA + PointyHexPoint.SouthWest).Equals(pointB))
        {
            return 3;
        }

        if ((pointA + PointyHexPoint.West).Equals(pointB))
        {
            return 4;
        }

        if ((pointA + PointyHexPoint.NorthWest).Equals(pointB))
        {
            return 5;
        }

        // A target that is not an adjacent hex also returns 0, the same value as NorthEast.
        return 0;
    }

    IEnumerator SurvivorAttackAnimation(bool isMoveLeftOrRight, GameObject targetCharacterGroup)
    {
        // This blocks further actions until the animation coroutine sets it back to true at the
        // end.
        canAction = false;

        int distanceOrigin = GetDirectionOfTheMovementBetweenTwoPoins(currentPositionCell, targetCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell);

        // The offsets are mirrored in x between the east side (0 to 2) and the west side (3 to 5).
        // Values outside 0 to 5 leave the weapon where it was.
        switch (distanceOrigin)
        {
            case 0:
                characterWeapon.transform.localPosition = new Vector3(27.3f, 33.6f, 0f);
                break;
            case 1:
                characterWeapon.transform.localPosition = new Vector3(25.7f, 2.9f, 0f);
                break;
            case 2:
                characterWeapon.transform.localPosition = new Vector3(27.3f, -33.4f, 0f);
                break;
            case 3:
                characterWeapon.transform.localPosition = new Vector3(-27.3f, -33.4f, 0f);
                break;
            case 4:
                characterWeapon.transform.localPosition = new Vector3(-25.7f, 2.9f, 0f);
                break;
            case 5:
                characterWeapon.transform.localPosition = new Vector3(-27.3f, 33.6f, 0f);
                break;
        }

        characterWeapon.GetComponent<SpriteRenderer>().enabled = true;
        characterWeapon.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        characterWeapon.transform.localScale = new Vector3(1, 1, 1);

        // A non-controllable group is read from its first character only. A controllable one uses
        // the character currently in front.
        int weaponType = 0;
        if (!IsControllable)
        {
            weaponType = listOfCharacters[0].GetTypeOfWeapon();
        }
        else
        {
            weaponType = listOfCharacters[currentIndexOfFrontCharacter].GetTypeOfWeapon();
        }

        // Type 0 is unarmed and uses a fading, growing tinted sprite instead of a swung weapon.
        if (weaponType == 0)
        {
            //unarmed uses a totally different type of atack
            if (isMoveLeftOrRight)
            {
                // This fixed tint is applied before the fade, so the alpha tween starts from full
                // opacity.
                characterWeapon.GetComponent<SpriteRenderer>().color = new Color(189.0f / 255.0f, 144.0f / 255.0f, 124.0f / 255.0f);
                LeanTween.alpha(characterWeapon, 0, 0.4f);
                LeanTween.scale(characterWeapon, new Vector3(1.35f, 1.35f, 1f), 0.4f).setEaseInCubic();

                characterSprite.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                LeanTween.rotateLocal(characterSprite, new Vector3(0, 0, 4), 0.2f).setLoopPingPong(1);
                characterBase.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                LeanTween.rotateLocal(characterBase, new Vector3(0, 0, 4), 0.2f).setLoopPingPong(1);
                characterShadow.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                LeanTween.rotateLocal(characterShadow, new Vector3(0, 0, 4), 0.2f).setLoopPingPong(1);
            }
            else
            {
                characterWeapon.GetComponent<SpriteRenderer>().color = new Color(189.0f / 255.0f, 144.0f / 255.0f, 124.0f / 255.0f);
                LeanTween.alpha(characterWeapon, 0, 0.4f);
                LeanTween.scale(characterWeapon, new Vector3(1.35f, 1.35f, 1f), 0.4f).setEaseInCubic();

                characterSprite.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                LeanTween.rotateLocal(characterSprite, new Vector3(0, 0, -4), 0.2f).setLoopPingPong(1);
                characterBase.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                LeanTween.rotateLocal(characterBase, new Vector3(0, 0, -4), 0.2f).setLoopPingPong(1);
                characterShadow.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                LeanTween.rotateLocal(characterShadow, new Vector3(0, 0, -4), 0.2f).setLoopPingPong(1);
            }
        }
        else
        {
            if (isMoveLeftOrRight)
            {
                // The weapon starts angled at -20 and swings to 60. The ping-pong brings it back,
                // so the swing lasts 0.25 s each way, 0.5 s in all.
                characterWeapon.transform.localRotation = Quaternion.AngleAxis(-20, new Vector3(0, 0, 20));

                LeanTween.rotateLocal(characterWeapon, new Vector3(0, 0, 60), 0.25f).setLoopPingPong(1).setEaseInOutCirc();

                characterSprite.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                LeanTween.rotateLocal(characterSprite, new Vector3(0, 0, 4), 0.2f).setLoopPingPong(1);
                characterBase.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                LeanTween.rotateLocal(characterBase, new Vector3(0, 0, 4), 0.2f).setLoopPingPong(1);
                characterShadow.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                LeanTween.rotateLocal(characterShadow, new Vector3(0, 0, 4), 0.2f).setLoopPingPong(1);
            }
            else
            {
                // This mirrors the left or right case: it starts at 20 and swings to -60.
                characterWeapon.transform.localRotation = Quaternion.AngleAxis(20, new Vector3(0, 0, 20));

                LeanTween.rotateLocal(characterWeapon, new Vector3(0, 0, -60), 0.25f).setLoopPingPong(1).setEaseInOutCirc();

                characterSprite.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                LeanTween.rotateLocal(characterSprite, new Vector3(0, 0, -4), 0.2f).setLoopPingPong(1);
                characterBase.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                LeanTween.rotateLocal(characterBase, new Vector3(0, 0, -4), 0.2f).setLoopPingPong(1);
                characterShadow.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                LeanTween.rotateLocal(characterShadow, new Vector3(0, 0, -4), 0.2f).setLoopPingPong(1);
            }
        }
        //wait to finish
        yield return new WaitUntil(() => !LeanTween.isTweening(characterWeapon));
        // This pause uses real time, so it is not affected by Time.timeScale.
        yield return new WaitForSecondsRealtime(00.1f);
        // The weapon sprite is hidden again, so it is visible only while attacking.
        characterWeapon.GetComponent<SpriteRenderer>().enabled = false;
        canAction = true;
    }

    /// <summary>
    /// This is the same flow as the unarmed branch of the attack animation, but it does not check
    /// the weapon type.
    /// </summary>
    IEnumerator SurvivorAttackAnimationUnarmed(bool isMoveLeftOrRight, GameObject targetCharacterGroup)
    {
        canAction = false;

        int distanceOrigin = GetDirectionOfTheMovementBetweenTwoPoins(currentPositionCell, targetCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell);

        switch (distanceOrigin)
        {
            case 0:
                characterWeapon.transform.localPosition = new Vector3(27.3f, 33.6f, 0f);
                break;
            case 1:
                characterWeapon.transform.localPosition = new Vector3(25.7f, 2.9f, 0f);
                break;
            case 2:
                characterWeapon.transform.localPosition = new Vector3(27.3f, -33.4f, 0f);
                break;
            case 3:
                characterWeapon.transform.localPosition = new Vector3(-27.3f, -33.4f, 0f);
                break;
            case 4:
                characterWeapon.transform.localPosition = new Vector3(-25.7f, 2.9f, 0f);
                break;
            case 5:
                characterWeapon.transform.localPosition = new Vector3(-27.3f, 33.6f, 0f);
                break;
        }

        characterWeapon.GetComponent<SpriteRenderer>().enabled = true;
        characterWeapon.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        characterWeapon.transform.localScale = new Vector3(1, 1, 1);
        if (isMoveLeftOrRight)
        {

            characterWeapon.GetComponent<SpriteRenderer>().color = new Color(189.0f / 255.0f, 144.0f / 255.0f, 124.0f / 255.0f);
            LeanTween.alpha(characterWeapon, 0, 0.4f);
            LeanTween.scale(characterWeapon, new Vector3(1.35f, 1.35f, 1f), 0.4f).setEaseInCubic();

            characterSprite.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
            LeanTween.rotateLocal(characterSprite, new Vector3(0, 0, 4), 0.2f).setLoopPingPong(1);
            characterBase.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
            LeanTween.rotateLocal(characterBase, new Vector3(0, 0, 4), 0.2f).setLoopPingPong(1);
            characterShadow.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
            LeanTween.rotateLocal(characterShadow, new Vector3(0, 0, 4), 0.2f).setLoopPingPong(1);
        }
        else
        {
            characterWeapon.GetComponent<SpriteRenderer>().color = new Color(189.0f / 255.0f, 144.0f / 255.0f, 124.0f / 255.0f);
            LeanTween.alpha(characterWeapon, 0, 0.4f);
            LeanTween.scale(characterWeapon, new Vector3(1.35f, 1.35f, 1f), 0.4f).setEaseInCubic();

            characterSprite.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
            LeanTween.rotateLocal(characterSprite, new Vector3(0, 0, -4), 0.2f).setLoopPingPong(1);
            characterBase.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
            LeanTween.rotateLocal(characterBase, new Vector3(0, 0, -4), 0.2f).setLoopPingPong(1);
            characterShadow.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
            LeanTween.rotateLocal(characterShadow, new Vector3(0, 0, -4), 0.2f).setLoopPingPong(1);
        }
        //wait to finish
        yield return new WaitUntil(() => !LeanTween.isTweening(characterWeapon));
        // Real-time pause, as in the armed animation, before the weapon sprite is hidden and
        // actions are allowed again.
        yield return new WaitForSecondsRealtime(00.1f);
        characterWeapon.GetComponent<SpriteRenderer>().enabled = false;
        canAction = true;
    }
}

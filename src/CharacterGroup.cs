using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Gamelogic;
using Gamelogic.Grids;
using TMPro;

public partial class CharacterGroup : MonoBehaviour
{
    /// <summary>
    /// How a group moves and acts on the map. Zombie hordes use migration, explorer, patrol and
    /// attacker; NPC survivor gangs use defender, raider and scavange.
    /// </summary>
    public enum GroupBehavior { migration, explorer, patrol, attacker, defender, raider, scavange }

    /// <summary>
    /// Who the group belongs to: the player's survivors, zombies, NPC survivor gangs or NPC
    /// support groups.
    /// </summary>
    public enum Faction { survivor, zombie, npcSurvivor, npcSupport }

    /// <summary>
    /// Callers compare SupportFaction (a Faction) with Factions.HU, so HU is a Faction constant
    /// rather than a member of a separate enum: HU is the human, player-side faction.
    /// </summary>
    public static class Factions
    {
        public const Faction HU = Faction.survivor;
    }

    /// <summary>
    /// Callers compare SupportFaction (a Faction) with SupportFactionName.playerEncampment, so this
    /// is a Faction constant too: the player's own survivors.
    /// </summary>
    public static class SupportFactionName
    {
        public const Faction playerEncampment = Faction.survivor;
    }

    /// <summary>
    /// currentGroupState holds one of these as an int; SetGroupState also takes other numbers.
    /// </summary>
    public enum GroupState { generic }

    /// <summary>
    /// What an NPC survivor gang is doing now. currentBehaviourNPC holds it as an int, and code
    /// also sets the plain numbers 3 (scavenger retreat) and 4 (raider retreat).
    /// </summary>
    public enum NPCSurvivorCurrentBehaviour { W_WANDER, W_RAIDING, W_SCAVANGING }

    public GameManager gameManager;
    public MapGenerator mapGenerator;
    // How far, in cells, a group sees around it.
    public int sightRange = 3;

    public Faction SupportFaction;
    public GroupBehavior CharacterGroupBehavior;
    public bool IsControllable;
    public bool isCharacterGroupActive;

    /// <summary>
    /// Survivors, NPC gang members or zombies of this group. Player survivors stay in the list at
    /// zero health; dead zombies are removed from it.
    /// </summary>
    public List<CharacterStats> listOfCharacters = new List<CharacterStats>();
    public List<Item> itemsInInventory = new List<Item>();
    public int currentIndexOfFrontCharacter;
    public bool frontCharacterDidNotHadAmmo;

    public PointyHexPoint currentPositionCell;
    public PointyHexPoint currentPositionToGo;
    public PointyHexPoint currentHomePoint;
    public PointyHexPoint pointWithSound;
    public bool hasHeardSound;
    public bool hasMadeNoise;

    public int actionPoints;
    public bool canAction = true;
    public bool isGuardMode;
    public bool isChoppingWood;

    /// <summary>
    /// Zombie groups: the horde size. NPC survivor gangs: the gang's flag and name ID.
    /// </summary>
    public int numberOfZombies;
    /// <summary>
    /// Zombie groups: 0 common, 1 explorer, 2 patrol, 3 attacker, 4 screamer, 5 brute. NPC
    /// survivor gangs: 6.
    /// </summary>
    public int typeOfZombieGroupValue;
    public bool willRewardItems;

    public int currentBehaviourNPC;
    public int currentGroupState;
    public int currentReputation;
    public List<int> currentTradeDeals = new List<int>();
    public int turnsUntilNewDeal;
    /// <summary>
    /// Turns until an NPC gang talks to the player again. ResetHostileCounter sets it.
    /// </summary>
    public int hostileCounter;

    public GameObject characterSprite;
    public GameObject characterBase;
    public GameObject characterShadow;
    public GameObject characterWeapon;
    public GameObject characterTrowableItem;
    public GameObject characterTextDamage;
    public GameObject characterWarningSign;
    public GameObject characterWoodAxe;
    public GameObject characterGroupSelection;
    public GameObject characterGroupInfoUI;
    public GameObject characterGroupPlayerInfoUI;
    public GameObject characterBossUI;
    public GameObject characterNpcSurvivorUI;
    public GameObject zombieCallerEffect;
    public GameObject firearmHitEffectSingle;
    public GameObject firearmHitEffectMultiShots;
    public GameObject firearmHitEffectRapidMultiShots;

    /// <summary>
    /// 0 grenade, 1 molotov.
    /// </summary>
    public Sprite[] throwableItemsSprites;
    public Sprite[] typeOfPopulationSprites;

    public AudioSource sound_melee;
    public AudioSource sound_meleeKnive;
    public AudioSource sound_meleeAxe;
    public AudioSource sound_meleeGuitar;
    public AudioSource[] sounds_katana;
    public AudioSource sound_zombieCall;

    /// <summary>
    /// Only the listed IDs switch on an effect. Any other ID, such as 3005 or 3006, shows no hit
    /// effect.
    /// </summary>
    void Awake()
    {
        gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
        mapGenerator = GameObject.FindGameObjectWithTag("generator").GetComponent<MapGenerator>();
    }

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

    #region Item IDs used by the inventory helpers
    const int ammoItemID = 100;
    const int grenadeItemID = 101;
    const int molotovItemID = 102;
    const int proxMineItemID = 104;
    const int encampmentItemID = 1000;
    const int woodItemID = 1001;
    const int constructionMaterialsItemID = 1002;
    const int circuitsItemID = 1003;
    const int mechanicPiecesItemID = 1004;
    const int toolsItemID = 1005;
    const int advancedToolsItemID = 1006;
    const int advancedRadioTransmitterItemID = 1007;
    const int militaryCodesItemID = 1008;
    const int satelliteDishItemID = 1009;
    const int zResearchInformationItemID = 1010;
    const int firstAidKitItemID = 6001;
    const int medicBagItemID = 6010;
    const int butcherPerkID = 11;
    const int politicianPerkID = 61;
    /// <summary>
    /// The hunger icon on the character cards appears at this level or below.
    /// </summary>
    const int hungerWarningLevel = 40;
    #endregion

    #region Characters
    public List<CharacterStats> GetListOfCharacters()
    {
        return listOfCharacters;
    }

    /// <summary>
    /// A new list of the characters with health above zero, so callers can shuffle it without
    /// changing the group's order.
    /// </summary>
    public List<CharacterStats> ListOfAliveCharacters()
    {
        List<CharacterStats> aliveCharacters = new List<CharacterStats>();
        for (int i = 0; i < listOfCharacters.Count; i++)
        {
            if (listOfCharacters[i].currentHealth > 0)
            {
                aliveCharacters.Add(listOfCharacters[i]);
            }
        }
        return aliveCharacters;
    }

    public int GetNumberOfAliveCharacters()
    {
        return ListOfAliveCharacters().Count;
    }

    /// <summary>
    /// Returns null when nobody is alive.
    /// </summary>
    public CharacterStats GetRandomAliveCharacter()
    {
        List<CharacterStats> aliveCharacters = ListOfAliveCharacters();
        if (aliveCharacters.Count == 0)
        {
            return null;
        }
        return aliveCharacters.RandomItem();
    }

    /// <summary>
    /// Index in listOfCharacters of a random character with health above zero, or -1 when nobody
    /// is alive.
    /// </summary>
    public int ReturnRandomAliveCharIndex()
    {
        List<int> aliveIndices = new List<int>();
        for (int i = 0; i < listOfCharacters.Count; i++)
        {
            if (listOfCharacters[i].currentHealth > 0)
            {
                aliveIndices.Add(i);
            }
        }
        if (aliveIndices.Count == 0)
        {
            return -1;
        }
        return aliveIndices.RandomItem();
    }

    /// <summary>
    /// Index of the character in listOfCharacters, or -1 when it is not in this group. Used to
    /// map a character from a filtered copy back to its place in the group.
    /// </summary>
    int GetCorrectCharacterIndex(CharacterStats character)
    {
        return listOfCharacters.IndexOf(character);
    }

    /// <summary>
    /// Index of the character with this characterID, or -1 when there is none.
    /// </summary>
    public int GetCharacterWithId(int characterID)
    {
        for (int i = 0; i < listOfCharacters.Count; i++)
        {
            if (listOfCharacters[i].characterID == characterID)
            {
                return i;
            }
        }
        return -1;
    }

    public int GetIDOfFrontCharacter()
    {
        return listOfCharacters[currentIndexOfFrontCharacter].characterID;
    }

    public int GetTotalHealthOfAllGroupCombined()
    {
        int totalHealth = 0;
        for (int i = 0; i < listOfCharacters.Count; i++)
        {
            if (listOfCharacters[i].currentHealth > 0)
            {
                totalHealth += listOfCharacters[i].currentHealth;
            }
        }
        return totalHealth;
    }

    /// <summary>
    /// Sum of one stat over the characters alive: 0 strength, 1 speed, 2 focus, 3 endurance, 4
    /// intelligence. Any other number gives 0.
    /// </summary>
    public int GetTotalStat(int stat)
    {
        int total = 0;
        List<CharacterStats> aliveCharacters = ListOfAliveCharacters();
        for (int i = 0; i < aliveCharacters.Count; i++)
        {
            switch (stat)
            {
                case 0:
                    total += aliveCharacters[i].GetStrengh();
                    break;
                case 1:
                    total += aliveCharacters[i].GetSpeed();
                    break;
                case 2:
                    total += aliveCharacters[i].GetFocus();
                    break;
                case 3:
                    total += aliveCharacters[i].GetEndurance();
                    break;
                case 4:
                    total += aliveCharacters[i].GetIntelligence();
                    break;
            }
        }
        return total;
    }

    public bool HasAtLeastOneCharWithIntelligence(int intelligence)
    {
        List<CharacterStats> aliveCharacters = ListOfAliveCharacters();
        for (int i = 0; i < aliveCharacters.Count; i++)
        {
            if (aliveCharacters[i].GetIntelligence() >= intelligence)
            {
                return true;
            }
        }
        return false;
    }

    public int GetGroupIntelligence()
    {
        throw new System.NotImplementedException();
    }

    public bool HasAnInfectedCharacter()
    {
        List<CharacterStats> aliveCharacters = ListOfAliveCharacters();
        for (int i = 0; i < aliveCharacters.Count; i++)
        {
            if (aliveCharacters[i].IsCharacterInfected())
            {
                return true;
            }
        }
        return false;
    }

    public bool HasCharacterWithHunger()
    {
        return GetRandomCharacterWithHunger() != -1;
    }

    /// <summary>
    /// Index of a random living character at the hunger warning level or below, or -1 when there is
    /// none.
    /// </summary>
    public int GetRandomCharacterWithHunger()
    {
        List<int> hungryIndices = new List<int>();
        for (int i = 0; i < listOfCharacters.Count; i++)
        {
            if (listOfCharacters[i].currentHealth > 0 && listOfCharacters[i].HungryLevel <= hungerWarningLevel)
            {
                hungryIndices.Add(i);
            }
        }
        if (hungryIndices.Count == 0)
        {
            return -1;
        }
        return hungryIndices.RandomItem();
    }

    public bool HasButcherPerkSomeone()
    {
        return GetPosOfCharacterWithPerk(butcherPerkID) != -1;
    }

    public bool HasPolitician()
    {
        return GetPosOfCharacterWithPerk(politicianPerkID) != -1;
    }

    /// <summary>
    /// Index of the first living politician, or -1 when there is none.
    /// </summary>
    public int GetPoliticianPos()
    {
        return GetPosOfCharacterWithPerk(politicianPerkID);
    }

    /// <summary>
    /// Index of the first living character whose perk list holds this perk, or -1.
    /// </summary>
    int GetPosOfCharacterWithPerk(int perkID)
    {
        for (int i = 0; i < listOfCharacters.Count; i++)
        {
            if (listOfCharacters[i].currentHealth > 0 && listOfCharacters[i].GetPerkList().Contains(perkID))
            {
                return i;
            }
        }
        return -1;
    }

    public bool HasAtLeastOneCharWithZImmunitySkill()
    {
        throw new System.NotImplementedException();
    }

    public bool HasDoctor()
    {
        throw new System.NotImplementedException();
    }

    public bool HasArchitect()
    {
        throw new System.NotImplementedException();
    }

    public bool HasPsychologist()
    {
        throw new System.NotImplementedException();
    }

    public bool HasPolice()
    {
        throw new System.NotImplementedException();
    }

    public bool HasPriest()
    {
        throw new System.NotImplementedException();
    }

    public int GetPriestPos()
    {
        throw new System.NotImplementedException();
    }

    public bool HasPhilosopher()
    {
        throw new System.NotImplementedException();
    }

    public int GetPhilosopherPos()
    {
        throw new System.NotImplementedException();
    }

    bool CharacterIsFullPolice(CharacterStats character)
    {
        throw new System.NotImplementedException();
    }

    bool CharacterIsFullMilitary(CharacterStats character)
    {
        throw new System.NotImplementedException();
    }

    /// <summary>
    /// A new survivor for this group; the ID picks the survivor's portrait and pieces sprites.
    /// Type 1 is the badly hurt survivor of the plane crash (event 103), who joins with a fifth of
    /// the health.
    /// </summary>
    public void AddNewCharacterBasedWithID(int characterID, int typeOfCharacter = 0)
    {
        CharacterStats character = new CharacterStats(gameManager.GetGameDifficulty(), false);
        character.characterID = characterID;
        if (typeOfCharacter == 1)
        {
            character.currentHealth = character.GetMaxHealth() / 5;
        }
        listOfCharacters.Add(character);
    }

    public void AddNewAmputatedCharacterBasedWithID(int characterID)
    {
        throw new System.NotImplementedException();
    }

    public void AddNewNPCSurvivor()
    {
        throw new System.NotImplementedException();
    }

    /// <summary>
    /// A gang starts with three to six members made at its difficulty.
    /// </summary>
    void GenerateSurvivorsForNPCSurvivorGroup(int difficultyOfGroup)
    {
        listOfCharacters.Clear();
        int members = Random.Range(3, 7);
        for (int i = 0; i < members; i++)
        {
            listOfCharacters.Add(new CharacterStats(difficultyOfGroup, true));
        }
    }

    public void CharactersTakeRandomDamage()
    {
        throw new System.NotImplementedException();
    }

    public void InfectCharacter(int characterIndex, int bodyPart)
    {
        throw new System.NotImplementedException();
    }

    public void CheckIfPersonNeedsToBeFeed(int characterIndex)
    {
        throw new System.NotImplementedException();
    }

    public void MakePoliticianEat(int characterIndex)
    {
        throw new System.NotImplementedException();
    }

    public void SendEquipedItemsToInventory(CharacterStats character)
    {
        throw new System.NotImplementedException();
    }
    #endregion

    #region Jobs
    /// <summary>
    /// Living characters with the building job on this building.
    /// </summary>
    public int GetNumberOfCharactersBuildBuilding(int buildingIndex)
    {
        int count = 0;
        for (int i = 0; i < listOfCharacters.Count; i++)
        {
            if (listOfCharacters[i].currentHealth > 0 &&
                listOfCharacters[i].currentJob == CharacterStats.Job.building &&
                listOfCharacters[i].GetCurrentBuildingWorking() == buildingIndex)
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// Living characters with the crafting job. GetNumberOfCraftingWorkersReal counts everyone
    /// with the job, whatever their health.
    /// </summary>
    public int GetNumberOfCraftingWorkers()
    {
        return CountCharactersWithJob(CharacterStats.Job.crafting, true);
    }

    public int GetNumberOfCraftingWorkersReal()
    {
        return CountCharactersWithJob(CharacterStats.Job.crafting, false);
    }

    /// <summary>
    /// Medicine is made with the producing job. Living characters only; the Real count takes
    /// everyone with the job.
    /// </summary>
    public int GetNumberOfMedCraftingWorkers()
    {
        return CountCharactersWithJob(CharacterStats.Job.producing, true);
    }

    public int GetNumberOfMedCraftingWorkersReal()
    {
        return CountCharactersWithJob(CharacterStats.Job.producing, false);
    }

    public int GetNumberOfWatcherTower()
    {
        return CountCharactersWithJob(CharacterStats.Job.watching, false);
    }

    public int GetNumberOfSurvivorsRecovering()
    {
        return CountCharactersWithJob(CharacterStats.Job.resting, false);
    }

    int CountCharactersWithJob(CharacterStats.Job job, bool onlyAlive)
    {
        int count = 0;
        for (int i = 0; i < listOfCharacters.Count; i++)
        {
            if (listOfCharacters[i].currentJob == job && (!onlyAlive || listOfCharacters[i].currentHealth > 0))
            {
                count++;
            }
        }
        return count;
    }

    public int GetNumberOfFarmersNoSkill()
    {
        throw new System.NotImplementedException();
    }

    /// <summary>
    /// Everyone crafting goes back to no job.
    /// </summary>
    public void RemoveAllCraftingJob()
    {
        for (int i = 0; i < listOfCharacters.Count; i++)
        {
            if (listOfCharacters[i].currentJob == CharacterStats.Job.crafting)
            {
                listOfCharacters[i].currentJob = CharacterStats.Job.none;
            }
        }
    }

    /// <summary>
    /// Everyone producing medicine goes back to no job.
    /// </summary>
    public void RemoveAllCraftingMedJob()
    {
        for (int i = 0; i < listOfCharacters.Count; i++)
        {
            if (listOfCharacters[i].currentJob == CharacterStats.Job.producing)
            {
                listOfCharacters[i].currentJob = CharacterStats.Job.none;
            }
        }
    }

    public bool IsCharacterExploringCity(int characterIndex)
    {
        throw new System.NotImplementedException();
    }

    public bool IsCharacterExploringMilitaryBase(int characterIndex)
    {
        throw new System.NotImplementedException();
    }

    public bool IsCharacterExploringResearchCenter(int characterIndex)
    {
        throw new System.NotImplementedException();
    }

    public bool IsCharacterInPossibleEventLocations(int characterIndex)
    {
        throw new System.NotImplementedException();
    }

    public void CollectWoodAccordingToNumberOfCharacters()
    {
        throw new System.NotImplementedException();
    }

    public void SetCollectingWood()
    {
        throw new System.NotImplementedException();
    }
    #endregion

    #region Inventory
    public List<Item> GetItemsInInventory()
    {
        return itemsInInventory;
    }

    /// <summary>
    /// Number of items carried now.
    /// </summary>
    public int GetCurrentMaxCarryValue()
    {
        return itemsInInventory.Count;
    }

    /// <summary>
    /// Sum of every character's carry value, dead ones included. The inventory panel blocks the
    /// dead characters' share.
    /// </summary>
    public int GetMaxCarryValue()
    {
        int maxCarry = 0;
        for (int i = 0; i < listOfCharacters.Count; i++)
        {
            maxCarry += listOfCharacters[i].GetCarryValueOfCharacter();
        }
        return maxCarry;
    }

    /// <summary>
    /// "current/max", for example "7/12".
    /// </summary>
    public string GetCarryValuesFormattedString()
    {
        return GetCurrentMaxCarryValue() + "/" + GetMaxCarryValue();
    }

    public bool InventoryIsFull()
    {
        return GetCurrentMaxCarryValue() >= GetMaxCarryValue();
    }

    public void ClearInventory()
    {
        itemsInInventory.Clear();
    }

    public void SortInventoryBy(int typeOfItem)
    {
        throw new System.NotImplementedException();
    }

    int CountItemsWithId(int itemID)
    {
        int count = 0;
        for (int i = 0; i < itemsInInventory.Count; i++)
        {
            if (itemsInInventory[i].GetItemID() == itemID)
            {
                count++;
            }
        }
        return count;
    }

    bool HasItemWithId(int itemID)
    {
        return CountItemsWithId(itemID) > 0;
    }

    /// <summary>
    /// Removes the first item with this ID. Returns false when there is none.
    /// </summary>
    bool RemoveOneItemWithId(int itemID)
    {
        for (int i = 0; i < itemsInInventory.Count; i++)
        {
            if (itemsInInventory[i].GetItemID() == itemID)
            {
                itemsInInventory.RemoveAt(i);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Removes every item with this ID.
    /// </summary>
    public void RemoveItemsWithId(int itemID)
    {
        itemsInInventory.RemoveAll(item => item.GetItemID() == itemID);
    }

    /// <summary>
    /// Removes the items at these inventory indices. The indices refer to the inventory before any
    /// removal; duplicates and indices out of range are ignored.
    /// </summary>
    public void RemoveItemsWithId(List<int> inventoryIndices)
    {
        List<int> sortedIndices = new List<int>(inventoryIndices);
        sortedIndices.Sort();
        int lastRemoved = -1;
        for (int i = sortedIndices.Count - 1; i >= 0; i--)
        {
            int index = sortedIndices[i];
            if (index == lastRemoved || index < 0 || index >= itemsInInventory.Count)
            {
                continue;
            }
            itemsInInventory.RemoveAt(index);
            lastRemoved = index;
        }
    }

    /// <summary>
    /// True when every one of these inventory indices holds wood.
    /// </summary>
    public bool IndexAreJustWood(List<int> inventoryIndices)
    {
        for (int i = 0; i < inventoryIndices.Count; i++)
        {
            if (itemsInInventory[inventoryIndices[i]].GetItemID() != woodItemID)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Ammo (item 100) is a stack: a round is available while any stack has quantity left.
    /// </summary>
    public bool HasAtLeastOneAmmo()
    {
        for (int i = 0; i < itemsInInventory.Count; i++)
        {
            if (itemsInInventory[i].GetItemID() == ammoItemID && itemsInInventory[i].GetQuantity() > 0)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Takes one round from the first ammo stack with quantity left, and drops the stack once it
    /// is empty.
    /// </summary>
    void Remove1Ammo()
    {
        for (int i = 0; i < itemsInInventory.Count; i++)
        {
            if (itemsInInventory[i].GetItemID() == ammoItemID && itemsInInventory[i].GetQuantity() > 0)
            {
                itemsInInventory[i].InsertQuantity(-1);
                if (itemsInInventory[i].GetQuantity() <= 0)
                {
                    itemsInInventory.RemoveAt(i);
                }
                return;
            }
        }
    }

    public bool HasAnyThrowableItem()
    {
        return HasGrenades() || HasMolotov();
    }

    public bool HasGrenades()
    {
        return HasItemWithId(grenadeItemID);
    }

    public int GetNumberOfGrenades()
    {
        return CountItemsWithId(grenadeItemID);
    }

    public bool HasMolotov()
    {
        return HasItemWithId(molotovItemID);
    }

    public int GetNumberOfMolotov()
    {
        return CountItemsWithId(molotovItemID);
    }

    public bool HasAnyProxMine()
    {
        return HasItemWithId(proxMineItemID);
    }

    void Remove1ProxMine()
    {
        RemoveOneItemWithId(proxMineItemID);
    }

    public bool HasFirstAidKit()
    {
        return HasItemWithId(firstAidKitItemID);
    }

    public void RemoveFirstAidKit()
    {
        RemoveOneItemWithId(firstAidKitItemID);
    }

    public bool HasMedicBag()
    {
        return HasItemWithId(medicBagItemID);
    }

    /// <summary>
    /// The doctor's bag is the medic bag, item 6010.
    /// </summary>
    bool HasDoctorBag()
    {
        return HasItemWithId(medicBagItemID);
    }

    public void RemoveAMedicBag()
    {
        RemoveOneItemWithId(medicBagItemID);
    }

    public bool HasTheResearchInformation()
    {
        return HasItemWithId(zResearchInformationItemID);
    }

    /// <summary>
    /// Removes one survival tent (item 1000), the item that builds an encampment.
    /// </summary>
    public void RemoveEncampmentItemFromInventory()
    {
        RemoveOneItemWithId(encampmentItemID);
    }

    public int GetWoodInNumber()
    {
        return CountItemsWithId(woodItemID);
    }

    public int GetConstructionMaterialsNumber()
    {
        return CountItemsWithId(constructionMaterialsItemID);
    }

    public int GetToolsNumber()
    {
        return CountItemsWithId(toolsItemID);
    }

    public int GetMechanicPiecesNumber()
    {
        return CountItemsWithId(mechanicPiecesItemID);
    }

    public int GetCircuitsNumber()
    {
        return CountItemsWithId(circuitsItemID);
    }

    public int GetAdvancedToolsNumber()
    {
        return CountItemsWithId(advancedToolsItemID);
    }

    public bool HasAtLeastMaterials(int amount)
    {
        return GetConstructionMaterialsNumber() >= amount;
    }

    public bool HasAtLeastCircuits(int amount)
    {
        return GetCircuitsNumber() >= amount;
    }

    /// <summary>
    /// Removes up to the given number of each resource, in the argument order Location uses:
    /// wood, construction materials, tools, mechanic pieces, circuits, advanced tools.
    /// </summary>
    public void SpendResources(int wood, int materials, int tools, int mechanicPieces, int circuits, int advancedTools)
    {
        RemoveItemsWithIdUpTo(woodItemID, wood);
        RemoveItemsWithIdUpTo(constructionMaterialsItemID, materials);
        RemoveItemsWithIdUpTo(toolsItemID, tools);
        RemoveItemsWithIdUpTo(mechanicPiecesItemID, mechanicPieces);
        RemoveItemsWithIdUpTo(circuitsItemID, circuits);
        RemoveItemsWithIdUpTo(advancedToolsItemID, advancedTools);
    }

    void RemoveItemsWithIdUpTo(int itemID, int amount)
    {
        for (int i = 0; i < amount; i++)
        {
            if (!RemoveOneItemWithId(itemID))
            {
                return;
            }
        }
    }

    /// <summary>
    /// Adds one new item with this ID, without checking for room.
    /// </summary>
    public void GiveItemToGroupAccordingToID(int itemID)
    {
        itemsInInventory.Add(new Item(itemID));
    }

    public void GiveAdvancedRadioTransmitter()
    {
        GiveItemToGroupAccordingToID(advancedRadioTransmitterItemID);
    }

    public void GiveMilitaryCodes()
    {
        GiveItemToGroupAccordingToID(militaryCodesItemID);
    }

    public void GiveSatelliteDish()
    {
        GiveItemToGroupAccordingToID(satelliteDishItemID);
    }

    public void GiveZResearchInformation()
    {
        GiveItemToGroupAccordingToID(zResearchInformationItemID);
    }

    public void GiveItemToGroupAccordingToLocation(int survivorNumber)
    {
        throw new System.NotImplementedException();
    }

    public void GiveRandomItem()
    {
        throw new System.NotImplementedException();
    }

    public void GiveRandomMeleeWeapon()
    {
        throw new System.NotImplementedException();
    }

    public void GiveRandomCloth()
    {
        throw new System.NotImplementedException();
    }

    public void GiveRandomAcessory()
    {
        throw new System.NotImplementedException();
    }

    public void GiveRandomMedical()
    {
        throw new System.NotImplementedException();
    }

    public void GiveRandomLimitedResources()
    {
        throw new System.NotImplementedException();
    }

    public void GiveRandomFood()
    {
        throw new System.NotImplementedException();
    }

    /// <summary>
    /// Returns the ID of the food given.
    /// </summary>
    public int GiveRandomFarmedFood()
    {
        throw new System.NotImplementedException();
    }

    public void GivePoliceArmoryWeapon()
    {
        throw new System.NotImplementedException();
    }

    public void GiveMilitaryGradeWeapon()
    {
        throw new System.NotImplementedException();
    }

    public void GiveRaidItems(int encampmentLevel)
    {
        throw new System.NotImplementedException();
    }

    public void GiveRaidResources(int encampmentLevel)
    {
        throw new System.NotImplementedException();
    }

    public void GetRandomResourcesFromRob()
    {
        throw new System.NotImplementedException();
    }

    public void GetRandomSuppliesFromRob()
    {
        throw new System.NotImplementedException();
    }
    #endregion

    #region Attack
    /// <summary>
    /// Living characters with a firearm equipped. Whether each may attack (isEnableToAttack) is
    /// left to the caller.
    /// </summary>
    List<CharacterStats> GetListOfCharactersWithFirearmsEquiped()
    {
        List<CharacterStats> charactersWithFirearms = new List<CharacterStats>();
        for (int i = 0; i < listOfCharacters.Count; i++)
        {
            if (listOfCharacters[i].currentHealth > 0 && listOfCharacters[i].EquipmentWeaponItem != null &&
                listOfCharacters[i].EquipmentWeaponItem.IsFirearm())
            {
                charactersWithFirearms.Add(listOfCharacters[i]);
            }
        }
        return charactersWithFirearms;
    }

    public bool HasCharactersWithFirearms()
    {
        return GetListOfCharactersWithFirearmsEquiped().Count > 0;
    }

    public bool HasAtLeast1FireArmCharacterEnable()
    {
        List<CharacterStats> charactersWithFirearms = GetListOfCharactersWithFirearmsEquiped();
        for (int i = 0; i < charactersWithFirearms.Count; i++)
        {
            if (charactersWithFirearms[i].isEnableToAttack)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Sum of the minimum damage of the characters alive.
    /// </summary>
    public int GetMinTotalAttack()
    {
        int total = 0;
        List<CharacterStats> aliveCharacters = ListOfAliveCharacters();
        for (int i = 0; i < aliveCharacters.Count; i++)
        {
            total += aliveCharacters[i].GetMinDamage();
        }
        return total;
    }

    /// <summary>
    /// Sum of the maximum damage of the characters alive.
    /// </summary>
    public int GetMaxTotalAttack()
    {
        int total = 0;
        List<CharacterStats> aliveCharacters = ListOfAliveCharacters();
        for (int i = 0; i < aliveCharacters.Count; i++)
        {
            total += aliveCharacters[i].GetMaxDamage();
        }
        return total;
    }

    /// <summary>
    /// Sum of the minimum damage of the living characters with a firearm equipped.
    /// </summary>
    public int GetMinTotalFireArmAttack()
    {
        int total = 0;
        List<CharacterStats> charactersWithFirearms = GetListOfCharactersWithFirearmsEquiped();
        for (int i = 0; i < charactersWithFirearms.Count; i++)
        {
            total += charactersWithFirearms[i].GetMinDamage();
        }
        return total;
    }

    /// <summary>
    /// Sum of the maximum damage of the living characters with a firearm equipped.
    /// </summary>
    public int GetMaxTotalFireArmAttack()
    {
        int total = 0;
        List<CharacterStats> charactersWithFirearms = GetListOfCharactersWithFirearmsEquiped();
        for (int i = 0; i < charactersWithFirearms.Count; i++)
        {
            total += charactersWithFirearms[i].GetMaxDamage();
        }
        return total;
    }

    /// <summary>
    /// The group's attack as its panel shows it: halfway between its least and its most damage.
    /// </summary>
    public int GetPowerAttack()
    {
        return (GetMinTotalAttack() + GetMaxTotalAttack()) / 2;
    }

    int GetAttackFromCharacterList(List<CharacterStats> attackingCharacters, int characterIndex)
    {
        throw new System.NotImplementedException();
    }

    bool IsAFirearmAttack(List<CharacterStats> attackingCharacters, int characterIndex)
    {
        throw new System.NotImplementedException();
    }

    public void AttackCharacterSurvivorGroup(GameObject targetCharacterGroup)
    {
        throw new System.NotImplementedException();
    }

    void ZombieGroupAttackEncampmentDefenses(GameObject encampment, GameObject attackingCharacterGroup)
    {
        throw new System.NotImplementedException();
    }

    IEnumerator ZombieAttackAnimation(bool isMoveLeftOrRight, PointyHexPoint thisTarget)
    {
        throw new System.NotImplementedException();
    }

    bool IsMoveLeftOrRight(PointyHexPoint pointA, PointyHexPoint pointB)
    {
        throw new System.NotImplementedException();
    }

    Vector3 GetFirstBezierPoint(Vector3 startPoint, Vector3 endPoint, int heightFactor)
    {
        throw new System.NotImplementedException();
    }

    Vector3 GetSecondBezierPoint(Vector3 startPoint, Vector3 endPoint, int heightFactor)
    {
        throw new System.NotImplementedException();
    }

    void SetSoundWeapon(Item itemWeapon)
    {
        throw new System.NotImplementedException();
    }

    void PlayZombieBruteAttackSound()
    {
        throw new System.NotImplementedException();
    }

    void PlayZombieDeathByFire()
    {
        throw new System.NotImplementedException();
    }
    #endregion

    #region Turn, state and NPC gangs
    public void SetActionPoints(int newActionPoints)
    {
        actionPoints = newActionPoints;
    }

    public void ResetActionPoints()
    {
        throw new System.NotImplementedException();
    }

    public void AllowCanAction()
    {
        canAction = true;
    }

    public void SetGroupState(int groupState)
    {
        currentGroupState = groupState;
    }

    /// <summary>
    /// Adds the change to the reputation. There is no clamp, so it can drop below 0.
    /// </summary>
    public void SetReputation(int reputationChange)
    {
        currentReputation += reputationChange;
    }

    public List<int> GetCurrentTradeDeals()
    {
        return currentTradeDeals;
    }

    public int GetTurnUntilNewDeal()
    {
        return turnsUntilNewDeal;
    }

    public void ResetHostileCounter(int turns)
    {
        hostileCounter = turns;
    }

    /// <summary>
    /// Zero or less means the gang can talk again.
    /// </summary>
    public int GetCounterUntilCanTalkAgain()
    {
        return hostileCounter;
    }

    /// <summary>
    /// The group is on its way to a cell it has not reached yet.
    /// </summary>
    public bool HasPointToGo()
    {
        return !currentPositionToGo.Equals(currentPositionCell);
    }

    bool hasAtLeastOneClearPointNearby()
    {
        throw new System.NotImplementedException();
    }

    public void MoveZombieGroup(PointyHexPoint pointToGo)
    {
        throw new System.NotImplementedException();
    }

    public void MoveNPCGroupTo(PointyHexPoint pointToGo)
    {
        throw new System.NotImplementedException();
    }

    public void CreateCharacterGroup(List<CharacterStats> charactersOfNewGroup)
    {
        throw new System.NotImplementedException();
    }

    public void DisableCharacterGroup()
    {
        throw new System.NotImplementedException();
    }

    void FadeOutCharacterGroup()
    {
        throw new System.NotImplementedException();
    }
    #endregion

    #region Visuals, UI and sound
    /// <summary>
    /// Shows the weapon of the character in front (a zombie group shows none) and the group's
    /// panel over it.
    /// </summary>
    public void UpdateCharacterAfterMove()
    {
        if (SupportFaction == Faction.zombie || ListOfAliveCharacters().Count == 0)
        {
            characterWeapon.SetActive(false);
            return;
        }
        CharacterStats front = listOfCharacters[IsControllable && currentIndexOfFrontCharacter < listOfCharacters.Count ? currentIndexOfFrontCharacter : 0];
        characterWeapon.SetActive(true);
        switch (front.GetTypeOfWeapon())
        {
            case 1:
                characterWeapon.GetComponent<SpriteRenderer>().sprite = gameManager.meleeWeaponsInGameSprites[GetIndexAccordingToWeaponID(front.EquipmentWeaponItem.GetItemID())];
                break;
            case 2:
                characterWeapon.GetComponent<SpriteRenderer>().sprite = gameManager.firearmWeaponsInGameSprites[GetIndexAccordingToWeaponID(front.EquipmentWeaponItem.GetItemID())];
                break;
            default:
                characterWeapon.GetComponent<SpriteRenderer>().sprite = gameManager.unarmedInGameSprites[0];
                break;
        }
    }

    /// <summary>
    /// Writes the action points left on the player group's own panel on the map.
    /// </summary>
    public void RefreshActionPointsUI()
    {
        characterGroupPlayerInfoUI.transform.GetChild(0).GetComponent<TextMeshPro>().text = actionPoints + "";
    }

    /// <summary>
    /// Draws the group over the hex it stands on: shadow, base, body, then weapon.
    /// </summary>
    public void SetSortingLayer(int sortingOrder)
    {
        characterShadow.GetComponent<SpriteRenderer>().sortingOrder = sortingOrder + 1;
        characterBase.GetComponent<SpriteRenderer>().sortingOrder = sortingOrder + 2;
        characterSprite.GetComponent<SpriteRenderer>().sortingOrder = sortingOrder + 3;
        characterWeapon.GetComponent<SpriteRenderer>().sortingOrder = sortingOrder + 4;
    }

    /// <summary>
    /// Clears the fog from the cells within sightRange of the group.
    /// </summary>
    public void SetLineOfSight()
    {
        foreach (PointyHexPoint point in mapGenerator.GetGrid().Points)
        {
            if (point.DistanceFrom(currentPositionCell) <= sightRange)
            {
                mapGenerator.GetGrid()[point].fogHex.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Marks the group on the map as the selected one.
    /// </summary>
    public void SetSelectCharacter()
    {
        characterGroupSelection.SetActive(true);
    }

    public void SetHitEffectOnPortraitsOfCharacters()
    {
        throw new System.NotImplementedException();
    }

    public void SetVolumeSounds(float volume)
    {
        foreach (AudioSource sound in new[] { sound_melee, sound_meleeKnive, sound_meleeAxe, sound_meleeGuitar, sound_zombieCall })
        {
            sound.volume = volume;
        }
        foreach (AudioSource sound in sounds_katana)
        {
            sound.volume = volume;
        }
    }

    public void GrabFarmedFoodAnimation(int foodID)
    {
        throw new System.NotImplementedException();
    }

    void SetMineSetMessageOnChar()
    {
        throw new System.NotImplementedException();
    }

    public void SetNotificationAfterKillingZombieGroup(int typeOfItemGiven)
    {
        throw new System.NotImplementedException();
    }

    public void SetRandomExploringMessageEvent()
    {
        throw new System.NotImplementedException();
    }

    void SetRetreatMessage()
    {
        throw new System.NotImplementedException();
    }
    #endregion
}

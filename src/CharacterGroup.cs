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
    /// Health of each character when the portraits were last checked, to tell who was hurt since.
    /// </summary>
    Dictionary<CharacterStats, int> healthOnPortraits = new Dictionary<CharacterStats, int>();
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
    /// Shots by firearm, in the order of GetIndexAccordingToWeaponID (0 pistol to 6 sniper).
    /// </summary>
    public AudioSource[] sounds_firearms;
    public AudioSource sound_silencedShot;
    public AudioSource sound_zombieBruteAttack;
    public AudioSource sound_zombieDeathByFire;

    void Awake()
    {
        gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
        mapGenerator = GameObject.FindGameObjectWithTag("generator").GetComponent<MapGenerator>();
    }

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

    public void SetThrowableItemWeapon(int weaponID, PointyHexPoint thisPoint)
    {

        // Only IDs 101 and 102 set a sprite. Any other ID is thrown with whatever sprite was last
        // assigned and triggers no explosion.
        if (weaponID == grenadeItemID)
        {
            //Grenade
            characterTrowableItem.GetComponent<SpriteRenderer>().sprite = throwableItemsSprites[0];
        }
        if (weaponID == molotovItemID)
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
        if (weaponID == grenadeItemID)
        {
            //throw grenade sound
            gameManager.grenadeThrowSound.Play();
        }
        if (weaponID == molotovItemID)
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

        if (weaponID == grenadeItemID)
        {
            gameManager.grenadeExplosionSound.Play();
            mapGenerator.GetGrid()[thisPoint].GetComponent<WalkableNodeCell>().GrenadeExplosionEffect.SetActive(true);
            gameManager.PunchCamera();
        }
        if (weaponID == molotovItemID)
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

    /// <summary>
    /// The player's attack on the target as it shows: the character in front (in a ranged attack,
    /// the first with a firearm) swings its weapon, or fires its firearm with the hit on the target;
    /// one whose firearm had no ammo strikes bare-handed.
    /// </summary>
    public void SetSurvivorAttackAnimation(GameObject targetCharacterGroup, bool isRangedAttack)
    {
        CharacterStats attacker = isRangedAttack ? GetListOfCharactersWithFirearmsEquiped()[0] : listOfCharacters[currentIndexOfFrontCharacter];
        bool isMoveLeftOrRight = IsMoveLeftOrRight(currentPositionCell, targetCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell);
        characterSprite.GetComponent<SpriteRenderer>().flipX = isMoveLeftOrRight;
        characterWeapon.GetComponent<SpriteRenderer>().flipX = isMoveLeftOrRight;
        if (attacker.GetTypeOfWeapon() != 2)
        {
            SetMeleeWeapon();
            StartCoroutine(SurvivorAttackAnimation(isMoveLeftOrRight, targetCharacterGroup));
        }
        else if (frontCharacterDidNotHadAmmo && !isRangedAttack)
        {
            SetUnnamedWeapon();
            StartCoroutine(SurvivorAttackAnimationUnarmed(isMoveLeftOrRight, targetCharacterGroup));
        }
        else
        {
            SetFireArmWeapon(attacker.EquipmentWeaponItem, GetCorrectCharacterIndex(attacker));
            targetCharacterGroup.GetComponent<CharacterGroup>().SetFireArmHit(attacker.EquipmentWeaponItem.GetItemID());
            StartCoroutine(SurvivorAttackAnimation(isMoveLeftOrRight, targetCharacterGroup));
        }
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
    const int neuronolItemID = 6002, zVirusImmunityItemID = 6011, zVirusItemID = 6012;
    const int butcherPerkID = 11;
    const int evasionPerkID = 7;
    const int drugAddictPerkID = 14;
    const int virusExpertPerkID = 18;
    const int immuneToVirusPerkID = 23;
    /// <summary>
    /// Profession perks, 50 to 66 in the order of professionNameList0 to 16.
    /// </summary>
    const int doctorPerkID = 50;
    const int policePerkID = 51;
    const int soldierPerkID = 52;
    const int priestPerkID = 53;
    const int philosopherPerkID = 54;
    const int psychologistPerkID = 55;
    const int politicianPerkID = 61;
    const int farmerPerkID = 62;
    /// <summary>
    /// The architect takes profession 65, professionNameList15.
    /// </summary>
    const int architectPerkID = 65;
    const int painkillerItemID = 6003;
    const int policeVestItemID = 4003;
    const int militaryHelmetItemID = 5003;
    /// <summary>
    /// Player groups start each turn with this many action points, as the gangs do.
    /// </summary>
    const int actionPointsPerTurn = 2;
    /// <summary>
    /// Auto feeding gives food once hunger falls into the band the option names: hungry (200 or
    /// less), very hungry (100) or starving (40), the bands of the character's stats panel.
    /// </summary>
    static readonly int[] autoFeedLevels = { 200, 100, 40 };
    const int fullHungerLevel = 400;
    /// <summary>
    /// A common zombie's health: a defence that kills a number of zombies deals a brute that many
    /// times this.
    /// </summary>
    const int zombieHealth = 6;
    /// <summary>
    /// The hunger icon on the character cards appears at this level or below.
    /// </summary>
    const int hungerWarningLevel = 40;

    const int firstAccessoryItemID = 5000;
    const int lastAccessoryItemID = 5028;
    /// <summary>
    /// Kinds of items, as the loot notices number them.
    /// </summary>
    const int meleeKind = 0, clothKind = 1, accessoryKind = 2, medicalKind = 3, resourceKind = 4, foodKind = 5, firearmKind = 6;
    static readonly int[] meleeWeaponItemIDs = { 2000, 2001, 2002, 2003, 2004, 2005, 2006 };
    static readonly int[] clothItemIDs = { 4000, 4001, 4002, 4003, 4004, 4005, 4006, 4007, 4008, 4009, 4010 };
    static readonly int[] medicalItemIDs = { firstAidKitItemID, neuronolItemID, painkillerItemID };
    /// <summary>
    /// The resources other than wood, which groups chop themselves.
    /// </summary>
    static readonly int[] limitedResourceItemIDs = { constructionMaterialsItemID, circuitsItemID, mechanicPiecesItemID, toolsItemID, advancedToolsItemID };
    static readonly int[] resourceItemIDs = { woodItemID, constructionMaterialsItemID, circuitsItemID, mechanicPiecesItemID, toolsItemID, advancedToolsItemID };
    static readonly int[] cannedFoodItemIDs = { 6000, 6004, 6005 };
    static readonly int[] farmedFoodItemIDs = { 6006, 6007, 6008, 6009 };
    static readonly int[] policeArmoryWeaponItemIDs = { 3000, 3001, 3002 };
    static readonly int[] militaryGradeWeaponItemIDs = { 3003, 3004, 3005 };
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

    /// <summary>
    /// The intelligence of the smartest living character, who leads the group's intelligence
    /// checks (a roll of 0 to 9 under it succeeds). 0 when nobody is alive.
    /// </summary>
    public int GetGroupIntelligence()
    {
        int intelligence = 0;
        List<CharacterStats> aliveCharacters = ListOfAliveCharacters();
        for (int i = 0; i < aliveCharacters.Count; i++)
        {
            intelligence = Mathf.Max(intelligence, aliveCharacters[i].GetIntelligence());
        }
        return intelligence;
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

    /// <summary>
    /// A living virus expert (perk 18), who knows how to make the Z virus immunity.
    /// </summary>
    public bool HasAtLeastOneCharWithZImmunitySkill()
    {
        return GetPosOfCharacterWithPerk(virusExpertPerkID) != -1;
    }

    public bool HasDoctor()
    {
        return GetPosOfCharacterWithPerk(doctorPerkID) != -1;
    }

    public bool HasArchitect()
    {
        return GetPosOfCharacterWithPerk(architectPerkID) != -1;
    }

    public bool HasPsychologist()
    {
        return GetPosOfCharacterWithPerk(psychologistPerkID) != -1;
    }

    public bool HasPolice()
    {
        return GetPosOfCharacterWithPerk(policePerkID) != -1;
    }

    public bool HasPriest()
    {
        return GetPosOfCharacterWithPerk(priestPerkID) != -1;
    }

    public int GetPriestPos()
    {
        return GetPosOfCharacterWithPerk(priestPerkID);
    }

    public bool HasPhilosopher()
    {
        return GetPosOfCharacterWithPerk(philosopherPerkID) != -1;
    }

    public int GetPhilosopherPos()
    {
        return GetPosOfCharacterWithPerk(philosopherPerkID);
    }

    /// <summary>
    /// A police officer in the police vest (4003, or its upgrades 4103 and 4203). The code gives no
    /// rule for a full uniform, so profession and vest make it.
    /// </summary>
    bool CharacterIsFullPolice(CharacterStats character)
    {
        return character.GetPerkList().Contains(policePerkID) &&
            character.EquipmentClothItem != null && character.EquipmentClothItem.GetItemID() % 100 == policeVestItemID % 100 &&
            character.EquipmentClothItem.GetItemID() / 1000 == policeVestItemID / 1000;
    }

    /// <summary>
    /// A soldier in the military helmet (5003): as for the police, profession and uniform.
    /// </summary>
    bool CharacterIsFullMilitary(CharacterStats character)
    {
        return character.GetPerkList().Contains(soldierPerkID) &&
            character.EquipmentHelmetItem != null && character.EquipmentHelmetItem.GetItemID() == militaryHelmetItemID;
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

    /// <summary>
    /// The stranger saved by an amputation joins without one arm or leg, picked at random.
    /// </summary>
    public void AddNewAmputatedCharacterBasedWithID(int characterID)
    {
        AddNewCharacterBasedWithID(characterID);
        CharacterStats character = listOfCharacters[listOfCharacters.Count - 1];
        switch (Random.Range(0, 4))
        {
            case 0:
                character.HasLeftArm = false;
                break;
            case 1:
                character.HasRightArm = false;
                break;
            case 2:
                character.HasLeftLeg = false;
                break;
            default:
                character.HasRightLeg = false;
                break;
        }
    }

    /// <summary>
    /// One more gang member, made at the game's difficulty.
    /// </summary>
    public void AddNewNPCSurvivor()
    {
        listOfCharacters.Add(new CharacterStats(gameManager.GetGameDifficulty(), true));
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

    /// <summary>
    /// Every living character takes 1 to 4 damage; the code gives no amounts.
    /// </summary>
    public void CharactersTakeRandomDamage()
    {
        for (int i = 0; i < listOfCharacters.Count; i++)
        {
            if (listOfCharacters[i].currentHealth > 0)
            {
                listOfCharacters[i].GetHit(Random.Range(1, 5));
            }
        }
    }

    /// <summary>
    /// A bite on a body part: 0 head, 1 torso, 2 left arm, 3 right arm, 4 left leg, 5 right leg, the
    /// order of the injection panel's buttons. A character immune to the virus (perk 23) is only
    /// told so. The infection's turn count is left as it is, so a second bite does not reset it.
    /// </summary>
    public void InfectCharacter(int characterIndex, int bodyPart)
    {
        CharacterStats character = listOfCharacters[characterIndex];
        if (character.GetPerkList().Contains(immuneToVirusPerkID))
        {
            gameManager.SetMessageisImuneToVirus(characterIndex, character);
            return;
        }
        switch (bodyPart)
        {
            case 0:
                character.InfectedInTheHead = true;
                break;
            case 1:
                character.InfectedInTheTorso = true;
                break;
            case 2:
                character.InfectedInTheLeftArm = true;
                break;
            case 3:
                character.InfectedInTheRightArm = true;
                break;
            case 4:
                character.InfectedInTheLeftLeg = true;
                break;
            case 5:
                character.InfectedInTheRightLeg = true;
                break;
        }
        characterWarningSign.SetActive(true);
        gameManager.SetMessageWasInfected(characterIndex, character);
        gameManager.SetNotificationWasInfected(gameObject, character.CharacterName, character.GetIsFemale(), characterIndex);
        gameManager.GetSoundWhenBittenByZombie();
    }

    /// <summary>
    /// Auto feeding: a living character as hungry as the option names eats one food item of the
    /// inventory, if there is any.
    /// </summary>
    public void CheckIfPersonNeedsToBeFeed(int characterIndex)
    {
        CharacterStats character = listOfCharacters[characterIndex];
        if (character.currentHealth > 0 && character.HungryLevel <= autoFeedLevels[gameManager.GetAutoFeedTrigger()])
        {
            EatFood(character);
        }
    }

    /// <summary>
    /// The politician helps himself to the group's food, hungry or not, and says so.
    /// </summary>
    public void MakePoliticianEat(int characterIndex)
    {
        if (EatFood(listOfCharacters[characterIndex]))
        {
            gameManager.SetPoliticianEatSpeech(characterIndex);
        }
    }

    /// <summary>
    /// Everything the character wears goes to the group's inventory, room or not.
    /// </summary>
    public void SendEquipedItemsToInventory(CharacterStats character)
    {
        Item[] equipment = { character.EquipmentWeaponItem, character.EquipmentWeaponSecondaryItem, character.EquipmentClothItem,
            character.EquipmentHelmetItem, character.EquipmentUtilityItem1, character.EquipmentUtilityItem2 };
        for (int i = 0; i < equipment.Length; i++)
        {
            if (equipment[i] != null)
            {
                itemsInInventory.Add(equipment[i]);
            }
        }
        character.EquipmentWeaponItem = null;
        character.EquipmentWeaponSecondaryItem = null;
        character.EquipmentClothItem = null;
        character.EquipmentHelmetItem = null;
        character.EquipmentUtilityItem1 = null;
        character.EquipmentUtilityItem2 = null;
        character.RefreshStats();
    }

    /// <summary>
    /// The character eats the first food item of the inventory and is full again; false when there
    /// is no food. The code gives no amount per food, so one item fills the character.
    /// </summary>
    bool EatFood(CharacterStats character)
    {
        for (int i = 0; i < itemsInInventory.Count; i++)
        {
            if (itemsInInventory[i].IsFood())
            {
                int foodID = itemsInInventory[i].GetItemID();
                itemsInInventory.RemoveAt(i);
                character.HungryLevel = fullHungerLevel;
                gameManager.SetMessageItemConsumed(foodID);
                gameManager.SetConsumeItemSound(foodID);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The character eats or takes the inventory item as its tooltip tells: food fills the
    /// character as the auto feeding does, and the item restores its HP, the medic bag's (6010,
    /// only with a doctor in the group) to everyone and Neuronol's (6002) as action points; the
    /// Z virus immunity (6011) makes the character immune and the Z virus (6012) opens the
    /// injection panel.
    /// </summary>
    public void UseItem(int characterIndex, int itemIndex)
    {
        Item item = itemsInInventory[itemIndex];
        if (item.GetItemID() == medicBagItemID && !HasDoctor())
        {
            gameManager.SetMessageOnlyMedicCanConsume();
            return;
        }
        itemsInInventory.RemoveAt(itemIndex);
        if (item.IsFood())
            listOfCharacters[characterIndex].HungryLevel = fullHungerLevel;
        if (item.GetItemID() == medicBagItemID)
            RestoreHP(item.GetHpRestore());
        else if (item.GetItemID() == neuronolItemID)
            actionPoints += item.GetHpRestore();
        else
            RestoreHP(characterIndex, item.GetHpRestore());
        if (item.GetItemID() == zVirusImmunityItemID)
            listOfCharacters[characterIndex].GetPerkList().Add(immuneToVirusPerkID);
        if (item.GetItemID() == zVirusItemID)
            gameManager.OpenInjectZVirusPanel();
        gameManager.SetMessageItemConsumed(item.GetItemID());
        gameManager.SetConsumeItemSound(item.GetItemID());
    }

    /// <summary>
    /// Gathers every ammo stack (item 100) of the inventory into the one at itemIndex. The code
    /// gives no stack limit, so one stack takes all the rounds.
    /// </summary>
    public void GroupAmmo(int itemIndex)
    {
        Item stack = itemsInInventory[itemIndex];
        for (int i = itemsInInventory.Count - 1; i >= 0; i--)
        {
            if (itemsInInventory[i] != stack && itemsInInventory[i].GetItemID() == ammoItemID)
            {
                stack.InsertQuantity(itemsInInventory[i].GetQuantity());
                itemsInInventory.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// The group's in-game weapon once the weapon of the character in front changed: bare hands,
    /// the melee weapon or the firearm, with its sound.
    /// </summary>
    public void ShowInGameWeapon()
    {
        CharacterStats front = listOfCharacters[currentIndexOfFrontCharacter];
        if (front.GetTypeOfWeapon() == 0)
            SetUnnamedWeapon();
        if (front.GetTypeOfWeapon() == 1)
            SetMeleeWeapon();
        if (front.GetTypeOfWeapon() == 2)
            SetFireArmWeapon(front.EquipmentWeaponItem, currentIndexOfFrontCharacter);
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

    /// <summary>
    /// Characters on the farms who are not farmers by profession (perk 62). Farmers by profession
    /// take no slot of the four.
    /// </summary>
    public int GetNumberOfFarmersNoSkill()
    {
        int count = 0;
        for (int i = 0; i < listOfCharacters.Count; i++)
        {
            if (listOfCharacters[i].currentJob == CharacterStats.Job.farming && !listOfCharacters[i].GetPerkList().Contains(farmerPerkID))
            {
                count++;
            }
        }
        return count;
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
        return IsCharacterExploringLocationOfType(characterIndex, 0);
    }

    public bool IsCharacterExploringMilitaryBase(int characterIndex)
    {
        return IsCharacterExploringLocationOfType(characterIndex, 4);
    }

    public bool IsCharacterExploringResearchCenter(int characterIndex)
    {
        return IsCharacterExploringLocationOfType(characterIndex, 3);
    }

    /// <summary>
    /// Exploring events happen in the locations that are not encampments, the player's or a gang's.
    /// </summary>
    public bool IsCharacterInPossibleEventLocations(int characterIndex)
    {
        return listOfCharacters[characterIndex].currentJob == CharacterStats.Job.exploring &&
            mapGenerator.IsCharacterInLocationButNotAnyEncampment(gameObject);
    }

    /// <summary>
    /// The character explores the location of this type the group stands on.
    /// </summary>
    bool IsCharacterExploringLocationOfType(int characterIndex, int typeOfLocation)
    {
        GameObject location = mapGenerator.GetLocationWithThePoint(currentPositionCell);
        return listOfCharacters[characterIndex].currentJob == CharacterStats.Job.exploring &&
            location != null && location.GetComponent<Location>().GetTypeOfLocation() == typeOfLocation;
    }

    /// <summary>
    /// A turn of chopping: one wood for each living lumberer, as long as there is room.
    /// </summary>
    public void CollectWoodAccordingToNumberOfCharacters()
    {
        int lumberers = 0;
        for (int i = 0; i < listOfCharacters.Count; i++)
        {
            if (listOfCharacters[i].currentHealth > 0 && listOfCharacters[i].currentJob == CharacterStats.Job.lumberer)
            {
                lumberers++;
            }
        }
        int woodCollected = 0;
        while (woodCollected < lumberers && !InventoryIsFull())
        {
            GiveItemToGroupAccordingToID(woodItemID);
            woodCollected++;
        }
        if (woodCollected > 0)
        {
            gameManager.SetMessageCollectNumberOfWood(woodCollected);
        }
    }

    /// <summary>
    /// The group starts chopping: every living character becomes a lumberer and the axe shows.
    /// Starting costs one action point, which the button asks for, as building a camp does.
    /// </summary>
    public void SetCollectingWood()
    {
        isChoppingWood = true;
        for (int i = 0; i < listOfCharacters.Count; i++)
        {
            if (listOfCharacters[i].currentHealth > 0)
            {
                listOfCharacters[i].currentJob = CharacterStats.Job.lumberer;
            }
        }
        characterWoodAxe.SetActive(true);
        SetActionPoints(actionPoints - 1);
        RefreshActionPointsUI();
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

    /// <summary>
    /// Puts the items of this kind (an Item.TypeOfItem as a number) first. The other items follow,
    /// each part in the order it had.
    /// </summary>
    public void SortInventoryBy(int typeOfItem)
    {
        List<Item> sortedItems = new List<Item>();
        for (int i = 0; i < itemsInInventory.Count; i++)
        {
            if ((int)itemsInInventory[i].GetTypeOfItem() == typeOfItem)
            {
                sortedItems.Add(itemsInInventory[i]);
            }
        }
        for (int i = 0; i < itemsInInventory.Count; i++)
        {
            if ((int)itemsInInventory[i].GetTypeOfItem() != typeOfItem)
            {
                sortedItems.Add(itemsInInventory[i]);
            }
        }
        itemsInInventory.Clear();
        itemsInInventory.AddRange(sortedItems);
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
        gameManager.SetMessageRecoveryRadioTransmitter();
    }

    public void GiveMilitaryCodes()
    {
        GiveItemToGroupAccordingToID(militaryCodesItemID);
        gameManager.SetMessageRecoveryMilitaryCodes();
    }

    public void GiveSatelliteDish()
    {
        GiveItemToGroupAccordingToID(satelliteDishItemID);
        gameManager.SetMessageRecoverySatDish();
    }

    public void GiveZResearchInformation()
    {
        GiveItemToGroupAccordingToID(zResearchInformationItemID);
        gameManager.SetMessageRecoveryZResearchInformation();
    }

    /// <summary>
    /// An item found by this character where the group stands, of a kind the location gives (see
    /// GetKindsOfItemsOfLocation), with the notice of the find.
    /// </summary>
    public void GiveItemToGroupAccordingToLocation(int survivorNumber)
    {
        int[] kinds = GetKindsOfItemsOfLocation(mapGenerator.GetLocationWithThePoint(currentPositionCell));
        int kind = kinds[Random.Range(0, kinds.Length)];
        GiveRandomItemOfKind(kind);
        gameManager.SetNotificationFoundNewItem(gameObject, survivorNumber, listOfCharacters[survivorNumber].CharacterName, kind);
        if ((kind == meleeKind || kind == firearmKind) && mapGenerator.selectedCharacterGroup == gameObject)
        {
            gameManager.SetCharacterTalkFoundWeapon(survivorNumber);
        }

        // Perk 14: with a find there may also be a painkiller, one time in four (the perk gives no
        // odds), when there is room.
        if (listOfCharacters[survivorNumber].GetPerkList().Contains(drugAddictPerkID) && Random.Range(0, 4) == 0 && !InventoryIsFull())
        {
            GiveItemToGroupAccordingToID(painkillerItemID);
        }
    }

    /// <summary>
    /// An item of any of the six kinds a horde may carry: melee weapon, cloth, accessory, medical,
    /// resource or food.
    /// </summary>
    public void GiveRandomItem()
    {
        GiveRandomItemOfKind(Random.Range(meleeKind, foodKind + 1));
    }

    public void GiveRandomMeleeWeapon()
    {
        GiveItemToGroupAccordingToID(meleeWeaponItemIDs.RandomItem());
    }

    public void GiveRandomCloth()
    {
        GiveItemToGroupAccordingToID(clothItemIDs.RandomItem());
    }

    /// <summary>
    /// Any item of the 5000s: accessories and helmets.
    /// </summary>
    public void GiveRandomAcessory()
    {
        GiveItemToGroupAccordingToID(Random.Range(firstAccessoryItemID, lastAccessoryItemID + 1));
    }

    /// <summary>
    /// A first aid kit, adrenaline or painkiller. The doctor's bag and the Z virus items are made,
    /// not found.
    /// </summary>
    public void GiveRandomMedical()
    {
        GiveItemToGroupAccordingToID(medicalItemIDs.RandomItem());
    }

    public void GiveRandomLimitedResources()
    {
        GiveItemToGroupAccordingToID(limitedResourceItemIDs.RandomItem());
    }

    public void GiveRandomFood()
    {
        GiveItemToGroupAccordingToID(cannedFoodItemIDs.RandomItem());
    }

    /// <summary>
    /// Returns the ID of the food given.
    /// </summary>
    public int GiveRandomFarmedFood()
    {
        int foodID = farmedFoodItemIDs.RandomItem();
        GiveItemToGroupAccordingToID(foodID);
        return foodID;
    }

    /// <summary>
    /// A pistol, machine gun or shotgun.
    /// </summary>
    public void GivePoliceArmoryWeapon()
    {
        GiveItemToGroupAccordingToID(policeArmoryWeaponItemIDs.RandomItem());
    }

    /// <summary>
    /// An assault rifle, AK-47 or sniper rifle, with the notice of the find.
    /// </summary>
    public void GiveMilitaryGradeWeapon()
    {
        GiveItemToGroupAccordingToID(militaryGradeWeaponItemIDs.RandomItem());
        gameManager.SetNotificationGroupFoundMilitaryGradeWeapon(gameObject, firearmKind);
    }

    /// <summary>
    /// The loot of a raided gang camp: one item for each level the camp had and one more, as long
    /// as there is room.
    /// </summary>
    public void GiveRaidItems(int encampmentLevel)
    {
        for (int i = 0; i < encampmentLevel + 1 && !InventoryIsFull(); i++)
        {
            GiveRandomItem();
        }
    }

    /// <summary>
    /// Two resources for each level the raided camp had and two more, as long as there is room.
    /// </summary>
    public void GiveRaidResources(int encampmentLevel)
    {
        for (int i = 0; i < 2 * (encampmentLevel + 1) && !InventoryIsFull(); i++)
        {
            GiveItemToGroupAccordingToID(resourceItemIDs.RandomItem());
        }
    }

    /// <summary>
    /// Two to four resources taken from a gang, as long as there is room.
    /// </summary>
    public void GetRandomResourcesFromRob()
    {
        int resources = Random.Range(2, 5);
        for (int i = 0; i < resources && !InventoryIsFull(); i++)
        {
            GiveItemToGroupAccordingToID(resourceItemIDs.RandomItem());
        }
    }

    /// <summary>
    /// Two to four supplies taken from a gang (food, medicine or ammo), as long as there is room.
    /// </summary>
    public void GetRandomSuppliesFromRob()
    {
        int supplies = Random.Range(2, 5);
        for (int i = 0; i < supplies && !InventoryIsFull(); i++)
        {
            switch (Random.Range(0, 3))
            {
                case 0:
                    GiveRandomFood();
                    break;
                case 1:
                    GiveRandomMedical();
                    break;
                default:
                    GiveItemToGroupAccordingToID(ammoItemID);
                    break;
            }
        }
    }

    /// <summary>
    /// Gives one item of a kind: the item types of the loot notices, 0 melee weapon, 1 cloth,
    /// 2 accessory, 3 medical, 4 resource, 5 food, 6 firearm.
    /// </summary>
    void GiveRandomItemOfKind(int kind)
    {
        switch (kind)
        {
            case meleeKind:
                GiveRandomMeleeWeapon();
                break;
            case clothKind:
                GiveRandomCloth();
                break;
            case accessoryKind:
                GiveRandomAcessory();
                break;
            case medicalKind:
                GiveRandomMedical();
                break;
            case resourceKind:
                GiveRandomLimitedResources();
                break;
            case foodKind:
                GiveRandomFood();
                break;
            case firearmKind:
                GivePoliceArmoryWeapon();
                break;
        }
    }

    /// <summary>
    /// The kinds of items a location gives, by its type; the code gives no table, so each place
    /// gives what it would hold. A city, an airport or no location gives any of the six common
    /// kinds.
    /// </summary>
    int[] GetKindsOfItemsOfLocation(GameObject location)
    {
        int typeOfLocation = location == null ? -1 : location.GetComponent<Location>().GetTypeOfLocation();
        switch (typeOfLocation)
        {
            case 1: //gas station
                return new[] { resourceKind, foodKind };
            case 2: //town
                return new[] { clothKind, accessoryKind, foodKind };
            case 3: //research center
                return new[] { medicalKind, resourceKind };
            case 4: //military base
                return new[] { firearmKind, clothKind, medicalKind };
            case 6: //power plant
                return new[] { resourceKind };
            case 7: //prison
                return new[] { meleeKind, clothKind };
            case 8: //factory
                return new[] { resourceKind, meleeKind };
            default:
                return new[] { meleeKind, clothKind, accessoryKind, medicalKind, resourceKind, foodKind };
        }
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

    /// <summary>
    /// The damage roll of one attacker. A character with a firearm and no ammo left in the group
    /// fights bare-handed, with strength alone, and the player is told; a shot from a loud firearm
    /// makes noise.
    /// </summary>
    int GetAttackFromCharacterList(List<CharacterStats> attackingCharacters, int characterIndex)
    {
        CharacterStats character = attackingCharacters[characterIndex];
        bool hasNoAmmo = character.GetTypeOfWeapon() == 2 && !HasAtLeastOneAmmo();
        if (IsControllable && GetCorrectCharacterIndex(character) == currentIndexOfFrontCharacter)
        {
            frontCharacterDidNotHadAmmo = hasNoAmmo;
        }
        if (hasNoAmmo)
        {
            if (IsControllable)
            {
                gameManager.SetMessageCharacterHadNoAmmoMadeMelee(character);
            }
            return character.GetStatDamage();
        }
        if (IsAFirearmAttack(attackingCharacters, characterIndex) && character.EquipmentWeaponItem.IsLoudFirearm())
        {
            hasMadeNoise = true;
        }
        return character.GetRandomAttackDamage();
    }

    /// <summary>
    /// A shot: the character has a firearm and the group has ammo for it.
    /// </summary>
    bool IsAFirearmAttack(List<CharacterStats> attackingCharacters, int characterIndex)
    {
        return attackingCharacters[characterIndex].GetTypeOfWeapon() == 2 && HasAtLeastOneAmmo();
    }

    /// <summary>
    /// A zombie group's attack on the survivor group next to it, the player's or a gang. While the
    /// player's encampment there has defences, they take the attack. Otherwise each living survivor
    /// takes one zombie's blow (a brute strikes one survivor) unless the survivor dodges, by speed in
    /// percent plus 5 with perk 7; one blow of a horde in ten that lands on the player's survivors
    /// bites and infects. The survivors left standing then fight back. The code gives no odds, so
    /// these are chosen.
    /// </summary>
    public void AttackCharacterSurvivorGroup(GameObject targetCharacterGroup)
    {
        CharacterGroup target = targetCharacterGroup.GetComponent<CharacterGroup>();
        // The attack starts here, so the sound that brought the zombies in is cleared.
        hasHeardSound = false;

        GameObject location = mapGenerator.GetLocationWithThePoint(target.currentPositionCell);
        if (location != null && location.GetComponent<Location>().GetTypeOfLocation() == 5 &&
            location.GetComponent<Location>().GetDefensePoints() > 0)
        {
            ZombieGroupAttackEncampmentDefenses(location, gameObject);
            return;
        }

        bool isMoveLeftOrRight = IsMoveLeftOrRight(currentPositionCell, target.currentPositionCell);
        characterSprite.GetComponent<SpriteRenderer>().flipX = isMoveLeftOrRight;
        characterWeapon.GetComponent<SpriteRenderer>().flipX = isMoveLeftOrRight;
        SetZombieWeapon();
        StartCoroutine(ZombieAttackAnimation(isMoveLeftOrRight, target.currentPositionCell));
        if (typeOfZombieGroupValue == 5 && characterSprite.activeSelf)
        {
            PlayZombieBruteAttackSound();
        }

        List<CharacterStats> survivorsAttacked = target.ListOfAliveCharacters();
        if (typeOfZombieGroupValue == 5 && survivorsAttacked.Count > 0)
        {
            survivorsAttacked = new List<CharacterStats> { survivorsAttacked.RandomItem() };
        }
        for (int i = 0; i < survivorsAttacked.Count && listOfCharacters.Count > 0; i++)
        {
            CharacterStats survivor = survivorsAttacked[i];
            int dodgeChance = survivor.GetSpeed() + (survivor.GetPerkList().Contains(evasionPerkID) ? 5 : 0);
            if (Random.Range(0, 100) < dodgeChance)
            {
                continue;
            }
            survivor.GetHit(listOfCharacters[i % listOfCharacters.Count].GetRandomAttackDamage());
            if (!target.IsControllable)
            {
                continue;
            }
            int survivorIndex = target.GetCorrectCharacterIndex(survivor);
            if (survivor.currentHealth <= 0)
            {
                gameManager.SetMessageCharacterKilled(survivorIndex, survivor, 0);
                if (survivor.GetIsFemale())
                {
                    gameManager.GetRandomFemaleDeathSound();
                }
                else
                {
                    gameManager.GetRandomMaleDeathSound();
                }
                gameManager.PlaySurvivorDeadSadSong();
                if (gameManager.GetHasAutoUnequip())
                {
                    target.SendEquipedItemsToInventory(survivor);
                }
            }
            else if (typeOfZombieGroupValue != 5 && Random.Range(0, 10) == 0)
            {
                target.InfectCharacter(survivorIndex, Random.Range(0, 6));
            }
        }
        target.GetHitByZombieMelee(gameObject);

        // The survivors left standing fight back.
        if (target.IsControllable)
        {
            int result = target.SetSurvivorAttackZombie(gameObject);
            if (typeOfZombieGroupValue == 5)
            {
                gameManager.SetDamageDoneToBruteZombieDefendind(result);
            }
            else
            {
                gameManager.SetKilledZombiesDefendingConsoleMessage(result);
            }
        }
        else
        {
            target.SetNPCSurvivorAttackZombie(gameObject);
        }

        target.UpdateCharacterGroup(0);
        // Attack type 4: zombies that die attacking leave no loot to the selected group.
        UpdateCharacterGroup(4);
        if (mapGenerator.selectedCharacterGroup == targetCharacterGroup)
        {
            gameManager.ShowAndRefreshCharacterGroupInfo(targetCharacterGroup);
        }
    }

    /// <summary>
    /// Zombies against the standing defences of the player's encampment: the spiked wall, the
    /// electric fence and the traps each kill one to three of them, and the rest wear the walls
    /// down. The code gives no numbers, so these are chosen.
    /// </summary>
    void ZombieGroupAttackEncampmentDefenses(GameObject encampment, GameObject attackingCharacterGroup)
    {
        Location camp = encampment.GetComponent<Location>();
        CharacterGroup horde = attackingCharacterGroup.GetComponent<CharacterGroup>();
        // The defences that kill, in the numbering of the defence messages: 0 the spiked wall,
        // 1 the electric fence while it is on, 2 the traps.
        Location.PossibleBuildingsForEncampment[] killingDefences =
        {
            Location.PossibleBuildingsForEncampment.Gate, Location.PossibleBuildingsForEncampment.ElectricFence,
            Location.PossibleBuildingsForEncampment.Traps
        };
        int zombiesKilled = 0;
        for (int typeOfDefense = 0; typeOfDefense < killingDefences.Length; typeOfDefense++)
        {
            if (!camp.GetHasThisBuilding((int)killingDefences[typeOfDefense]) || (typeOfDefense == 1 && !camp.isEletricFenceOn) ||
                horde.listOfCharacters.Count == 0)
            {
                continue;
            }
            if (typeOfDefense == 1)
            {
                gameManager.electricFence_Sound.Play();
            }
            // Each defence kills one to three zombies; a brute takes the health of as many.
            int kills = Random.Range(1, 4);
            if (horde.typeOfZombieGroupValue == 5)
            {
                horde.listOfCharacters[0].GetHit(kills * zombieHealth);
                gameManager.SetMessageZombieBruteTookDamage(kills * zombieHealth, typeOfDefense);
                if (horde.listOfCharacters[0].currentHealth <= 0)
                {
                    horde.listOfCharacters.RemoveAt(0);
                    zombiesKilled++;
                    camp.AddDefenseKills((int)killingDefences[typeOfDefense], 1);
                }
            }
            else
            {
                kills = Mathf.Min(kills, horde.listOfCharacters.Count);
                horde.listOfCharacters.RemoveRange(0, kills);
                zombiesKilled += kills;
                camp.AddDefenseKills((int)killingDefences[typeOfDefense], kills);
                gameManager.SetMessageZombiesKilledByDefence(kills, typeOfDefense);
            }
        }
        gameManager.AddCountToTotalZombiesKilled(zombiesKilled);

        // The zombies left wear down the buildings that give the defence, one point of condition
        // each (a brute ten).
        int wear = horde.typeOfZombieGroupValue == 5 ? 10 * horde.listOfCharacters.Count : horde.listOfCharacters.Count;
        Location.PossibleBuildingsForEncampment[] walls =
        {
            Location.PossibleBuildingsForEncampment.Walls, Location.PossibleBuildingsForEncampment.Gate,
            Location.PossibleBuildingsForEncampment.WireFence
        };
        for (int i = 0; i < walls.Length; i++)
        {
            if (camp.GetHasThisBuilding((int)walls[i]))
            {
                camp.SetCurrentBuildingCondition((int)walls[i], wear);
            }
        }
        camp.RefreshEncampmentBuildings();

        bool isMoveLeftOrRight = horde.IsMoveLeftOrRight(horde.currentPositionCell, camp.myPointyHexPoint);
        horde.characterSprite.GetComponent<SpriteRenderer>().flipX = isMoveLeftOrRight;
        horde.characterWeapon.GetComponent<SpriteRenderer>().flipX = isMoveLeftOrRight;
        horde.SetZombieWeapon();
        horde.StartCoroutine(horde.ZombieAttackAnimation(isMoveLeftOrRight, camp.myPointyHexPoint));
        // Attack type 4: zombies killed by defences leave no loot.
        horde.UpdateCharacterGroup(4);
    }

    IEnumerator ZombieAttackAnimation(bool isMoveLeftOrRight, PointyHexPoint thisTarget)
    {
        // The zombie's hand shows on the target's side and swipes at it, as a survivor's weapon
        // does.
        characterWeapon.transform.localPosition = isMoveLeftOrRight ? new Vector3(-25.7f, 2.9f, 0f) : new Vector3(25.7f, 2.9f, 0f);
        characterWeapon.transform.localScale = new Vector3(1, 1, 1);
        characterWeapon.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        characterWeapon.GetComponent<SpriteRenderer>().enabled = true;
        characterWeapon.SetActive(true);
        characterWeapon.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
        LeanTween.rotateLocal(characterWeapon, new Vector3(0, 0, isMoveLeftOrRight ? 60 : -60), 0.25f).setLoopPingPong(1);
        characterSprite.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
        LeanTween.rotateLocal(characterSprite, new Vector3(0, 0, isMoveLeftOrRight ? 4 : -4), 0.2f).setLoopPingPong(1);
        yield return new WaitUntil(() => !LeanTween.isTweening(characterWeapon));
        yield return new WaitForSecondsRealtime(0.1f);
        characterWeapon.GetComponent<SpriteRenderer>().enabled = false;
    }

    /// <summary>
    /// True when pointB lies to the left of pointA on screen: a group facing it flips its sprite.
    /// </summary>
    bool IsMoveLeftOrRight(PointyHexPoint pointA, PointyHexPoint pointB)
    {
        return mapGenerator.GetGrid()[pointB].transform.position.x < mapGenerator.GetGrid()[pointA].transform.position.x;
    }

    /// <summary>
    /// The control points of a thrown item's arc: a third and two thirds of the way, lifted by a
    /// tenth of the throw's length for each unit of heightFactor.
    /// </summary>
    Vector3 GetFirstBezierPoint(Vector3 startPoint, Vector3 endPoint, int heightFactor)
    {
        return Vector3.Lerp(startPoint, endPoint, 1f / 3f) + new Vector3(0, Vector3.Distance(startPoint, endPoint) * heightFactor / 10f, 0);
    }

    Vector3 GetSecondBezierPoint(Vector3 startPoint, Vector3 endPoint, int heightFactor)
    {
        return Vector3.Lerp(startPoint, endPoint, 2f / 3f) + new Vector3(0, Vector3.Distance(startPoint, endPoint) * heightFactor / 10f, 0);
    }

    /// <summary>
    /// A silenced firearm makes the silenced shot; any other plays its base weapon's shot.
    /// </summary>
    void SetSoundWeapon(Item itemWeapon)
    {
        if (itemWeapon.GetIsSilenced())
        {
            sound_silencedShot.Play();
        }
        else
        {
            sounds_firearms[GetIndexAccordingToWeaponID(itemWeapon.GetItemID() % 100 + 3000)].Play();
        }
    }

    void PlayZombieBruteAttackSound()
    {
        sound_zombieBruteAttack.Play();
    }

    void PlayZombieDeathByFire()
    {
        sound_zombieDeathByFire.Play();
    }
    #endregion

    #region Turn, state and NPC gangs
    public void SetActionPoints(int newActionPoints)
    {
        actionPoints = newActionPoints;
    }

    public void ResetActionPoints()
    {
        SetActionPoints(actionPointsPerTurn);
        RefreshActionPointsUI();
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
    /// Adds the change to the reputation. There is no clamp, so it can drop below 0. The flag over
    /// the gang, and over its camp, takes the colour of the new tier.
    /// </summary>
    public void SetReputation(int reputationChange)
    {
        currentReputation += reputationChange;
        UpdateReputationVisual();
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

    /// <summary>
    /// A cell next to the group where a zombie can stand.
    /// </summary>
    bool hasAtLeastOneClearPointNearby()
    {
        foreach (PointyHexPoint neighbor in mapGenerator.GetGrid().GetNeighbors(currentPositionCell))
        {
            if (mapGenerator.IsCellAcessibleForZombie(mapGenerator.GetGrid()[neighbor]))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// One step of a zombie group. currentPositionToGo, the horde's goal, is left as it is.
    /// </summary>
    public void MoveZombieGroup(PointyHexPoint pointToGo)
    {
        MoveGroupToCell(pointToGo);
    }

    /// <summary>
    /// One step of a gang; its weapon shows as it walks.
    /// </summary>
    public void MoveNPCGroupTo(PointyHexPoint pointToGo)
    {
        MoveGroupToCell(pointToGo);
        UpdateCharacterAfterMove();
    }

    /// <summary>
    /// Walks the group to the cell: the old cell is freed and the new one taken, the group faces
    /// the way it goes and draws over the new hex.
    /// </summary>
    void MoveGroupToCell(PointyHexPoint pointToGo)
    {
        if (pointToGo.Equals(currentPositionCell))
        {
            return;
        }
        bool isMoveLeftOrRight = IsMoveLeftOrRight(currentPositionCell, pointToGo);
        characterSprite.GetComponent<SpriteRenderer>().flipX = isMoveLeftOrRight;
        characterWeapon.GetComponent<SpriteRenderer>().flipX = isMoveLeftOrRight;

        mapGenerator.GetGrid()[currentPositionCell].IsOcupied = false;
        currentPositionCell = pointToGo;
        mapGenerator.GetGrid()[currentPositionCell].IsOcupied = true;
        SetSortingLayer(mapGenerator.GetGrid()[currentPositionCell].hexObject.GetComponent<SpriteRenderer>().sortingOrder);

        // A mine that the player set blows under a zombie or gang group that walks onto its cell.
        WalkableNodeCell cell = mapGenerator.GetGrid()[currentPositionCell];
        if (cell.hasProxMine && SupportFaction != Faction.survivor)
        {
            cell.hasProxMine = false;
            cell.proxMine.SetActive(false);
            cell.GrenadeExplosionEffect.SetActive(true);
            gameManager.grenadeExplosionSound.Play();
            if (SupportFaction == Faction.zombie)
            {
                ZombieTakeDamageFromProxMine();
            }
            else
            {
                NPCGroupTakeDamageFromProxMine();
            }
            UpdateCharacterGroup(2);
        }

        Vector3 targetPosition = mapGenerator.GetGrid()[currentPositionCell].transform.position + mapGenerator.characterVecCompensator;
        LeanTween.cancel(gameObject);
        // A path of four points, a Bezier curve as LeanTween takes it, here a straight line.
        LeanTween.move(gameObject, new[] { transform.position, transform.position, targetPosition, targetPosition }, 0.3f);
    }

    /// <summary>
    /// Makes this (new or reused) group a player group of these characters, as a split leaves them.
    /// The caller places it.
    /// </summary>
    public void CreateCharacterGroup(List<CharacterStats> charactersOfNewGroup)
    {
        SetFirstSurvivorPlayerGroup();
        CharacterGroupBehavior = GroupBehavior.explorer;
        isCharacterGroupActive = true;
        listOfCharacters = new List<CharacterStats>(charactersOfNewGroup);
        currentIndexOfFrontCharacter = 0;
        typeOfZombieGroupValue = 0;
        numberOfZombies = 0;
        isChoppingWood = false;
        isGuardMode = false;
        hasHeardSound = false;
        hasMadeNoise = false;
        canAction = true;
        characterWoodAxe.SetActive(false);
        characterBase.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        characterSprite.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        characterShadow.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0.5f);
        characterGroupInfoUI.SetActive(false);
        characterBossUI.SetActive(false);
        characterNpcSurvivorUI.SetActive(false);
        characterGroupPlayerInfoUI.SetActive(true);
        UpdateCharacterSprite();
    }

    /// <summary>
    /// Takes the group off the map at once, freeing its cell, ready to be reused.
    /// </summary>
    public void DisableCharacterGroup()
    {
        isCharacterGroupActive = false;
        mapGenerator.GetGrid()[currentPositionCell].IsOcupied = false;
        characterGroupSelection.SetActive(false);
        gameObject.SetActive(false);
    }

    /// <summary>
    /// A group with nobody left fades away and is put aside to be reused; the caller has freed its
    /// cell.
    /// </summary>
    void FadeOutCharacterGroup()
    {
        isCharacterGroupActive = false;
        foreach (GameObject part in new[] { characterSprite, characterBase, characterShadow })
        {
            LeanTween.alpha(part, 0, 0.5f);
        }
        characterWeapon.SetActive(false);
        characterWoodAxe.SetActive(false);
        characterGroupSelection.SetActive(false);
        StartCoroutine(DisableAfterFade());
    }

    /// <summary>
    /// Hides the faded group, unless it was reused meanwhile.
    /// </summary>
    IEnumerator DisableAfterFade()
    {
        yield return new WaitUntil(() => !LeanTween.isTweening(characterSprite));
        if (!isCharacterGroupActive)
        {
            gameObject.SetActive(false);
        }
    }
    #endregion

    #region Visuals, UI and sound
    /// <summary>
    /// Shows the weapon of the character in front; a zombie group, or one with nobody alive, shows
    /// none.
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
    /// Clears the fog from the cells within sightRange of the group; a location whose fog lifts is
    /// found.
    /// </summary>
    public void SetLineOfSight()
    {
        foreach (PointyHexPoint point in mapGenerator.GetGrid().Points)
        {
            if (point.DistanceFrom(currentPositionCell) <= sightRange)
            {
                if (mapGenerator.GetGrid()[point].fogHex.activeSelf && mapGenerator.HasAnyLocation(point))
                {
                    gameManager.SetNotificationNewLocationFound(mapGenerator.GetLocationWithThePoint(point));
                }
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

    /// <summary>
    /// Shakes the portrait on the card of each character who lost health since the portraits were
    /// last checked, at the end of the previous turn. The cards show the selected group.
    /// </summary>
    public void SetHitEffectOnPortraitsOfCharacters()
    {
        for (int i = 0; i < listOfCharacters.Count; i++)
        {
            CharacterStats character = listOfCharacters[i];
            if (healthOnPortraits.TryGetValue(character, out int health) && character.currentHealth < health)
            {
                GameObject portrait = gameManager.characterGroupListingList[i].transform.GetChild(1).gameObject;
                LeanTween.cancel(portrait);
                portrait.transform.localRotation = Quaternion.AngleAxis(0, Vector3.zero);
                LeanTween.rotateLocal(portrait, new Vector3(0, 0, 8), 0.1f).setLoopPingPong(2);
            }
            healthOnPortraits[character] = character.currentHealth;
        }
    }

    public void SetVolumeSounds(float volume)
    {
        foreach (AudioSource sound in new[] { sound_melee, sound_meleeKnive, sound_meleeAxe, sound_meleeGuitar, sound_zombieCall,
            sound_silencedShot, sound_zombieBruteAttack, sound_zombieDeathByFire })
        {
            sound.volume = volume;
        }
        foreach (AudioSource sound in sounds_katana)
        {
            sound.volume = volume;
        }
        foreach (AudioSource sound in sounds_firearms)
        {
            sound.volume = volume;
        }
    }

    /// <summary>
    /// The harvested food's name rises over the group.
    /// </summary>
    public void GrabFarmedFoodAnimation(int foodID)
    {
        ShowTextOverGroup("+1 " + new Item(foodID).GetItemName(gameManager.GetLanguage()), new Color(0.4f, 0.68f, 0.16f, 1));
    }

    void SetMineSetMessageOnChar()
    {
        gameManager.putMineSound.Play();
        // Spanish and Portuguese say it alike.
        string mineSet = gameManager.GetLanguage() == GameManager.Language.Spanish || gameManager.GetLanguage() == GameManager.Language.Portuguese ? "Mina colocada" : "Mine set";
        ShowTextOverGroup(mineSet, new Color(1, 1, 1, 1));
    }

    /// <summary>
    /// The notice of the loot a killed horde carried; its item types are the loot roll's, 0 melee
    /// weapon to 5 food.
    /// </summary>
    public void SetNotificationAfterKillingZombieGroup(int typeOfItemGiven)
    {
        gameManager.SetNotificationGroupFoundItem(gameObject, typeOfItemGiven);
    }

    /// <summary>
    /// A small happening of the turn to a random living character, with the effect its message
    /// tells: the sodas, wine and chocolate, or a lone zombie met on the way.
    /// </summary>
    public void SetRandomExploringMessageEvent()
    {
        int characterIndex = ReturnRandomAliveCharIndex();
        if (characterIndex == -1)
        {
            return;
        }
        CharacterStats character = listOfCharacters[characterIndex];
        switch (Random.Range(0, 7))
        {
            case 0:
                gameManager.SetMessageExploringEventSneakZombie(character);
                break;
            case 1:
                gameManager.SetMessageExploringEventKillZombie(TakeFlavourZombieDamage(character), character);
                break;
            case 2:
                gameManager.SetMessageExploringEventsSipCheapSoda(character);
                break;
            case 3:
                RestoreHP(characterIndex, 1);
                gameManager.SetMessageExploringEventsSipPremiumSoda(character);
                break;
            case 4:
                SetMorale(1, characterIndex);
                gameManager.SetMessageExploringEventsSipWine(character);
                break;
            case 5:
                SetMorale(3, characterIndex);
                gameManager.SetMessageExploringEventChocolateBar(character);
                break;
            default:
                gameManager.SetMessageExploringEventsOpenCloset(TakeFlavourZombieDamage(character), character);
                break;
        }
    }

    /// <summary>
    /// A lone zombie killed on the way costs 1 to 3 health, but never the last point: these small
    /// events kill nobody. Returns the health lost.
    /// </summary>
    int TakeFlavourZombieDamage(CharacterStats character)
    {
        int damage = Mathf.Min(Random.Range(1, 4), character.currentHealth - 1);
        character.GetHit(damage);
        character.IncreaseTotalZombieKills();
        gameManager.AddCountToTotalZombiesKilled(1);
        return damage;
    }

    void SetRetreatMessage()
    {
        string retreat = "Retreat!";
        switch (gameManager.GetLanguage())
        {
            case GameManager.Language.Spanish:
                retreat = "¡Retirada!";
                break;
            case GameManager.Language.Portuguese:
                retreat = "Recuar!";
                break;
        }
        ShowTextOverGroup(retreat, new Color(1, 1, 1, 1));
    }

    /// <summary>
    /// A short text over the group that fades away, as SetKillOnThisChar shows the kills.
    /// </summary>
    void ShowTextOverGroup(string text, Color color)
    {
        StopCoroutine("FadeDamageTextOut");
        LeanTween.cancel(characterTextDamage);
        characterTextDamage.GetComponent<TextMeshPro>().text = text;
        characterTextDamage.GetComponent<TextMeshPro>().color = color;
        characterTextDamage.transform.localPosition = new Vector3(Random.Range(-30, 30), 50, 0);
        characterTextDamage.SetActive(true);
        StartCoroutine("FadeDamageTextOut");
    }

    /// <summary>
    /// The text over the group rises for a second and is hidden.
    /// </summary>
    IEnumerator FadeDamageTextOut()
    {
        Vector3 start = characterTextDamage.transform.position;
        Vector3 end = start + new Vector3(0, 30, 0);
        LeanTween.move(characterTextDamage, new[] { start, start, end, end }, 1f);
        yield return new WaitUntil(() => !LeanTween.isTweening(characterTextDamage));
        characterTextDamage.SetActive(false);
    }

    /// <summary>
    /// After the red flash of a zombie's blow the sprite takes its own colour again.
    /// </summary>
    IEnumerator ColorToNormal()
    {
        yield return new WaitUntil(() => !LeanTween.isTweening(characterSprite));
        characterSprite.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
    }
    #endregion
}

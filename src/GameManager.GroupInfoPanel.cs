/*
 * Rebuilds the group panel for the group object passed in. It refreshes one card listing per
 * character, covering the portrait, health bar, hunger bar, warning, level-point badge and job
 * label. It then fills the shared corner and vertical containers with group-wide values. The card
 * for character i is the listing at index i of characterGroupListingList, and the same listing
 * objects are rewritten on every call, so each branch sets the properties it relies on. Action
 * buttons appear only where the map generator's position checks allow, and the vertical
 * container's height comes from how many are visible. Side effects include an achievement unlock,
 * a hunger speech line, the next-turn blink or automatic turn, and the destination marker.
 */
using UnityEngine;
using TMPro;
using System.Runtime.InteropServices.ComTypes;
using System;
using Random = UnityEngine.Random;
using UnityEngine.UI;
using static CharacterStats;

public partial class GameManager : MonoBehaviour
{
    public void ShowAndRefreshCharacterGroupInfo(GameObject characterGroupInfo)
    {
        // Label shown in place of the localized "exploring" text in one zone type. It is chosen
        // from the language field directly rather than through LocalizationManager, and any
        // language value not matched below keeps the English default.
        string cleaningTxt = "Cleaning";

        if (language == (int)Languages.English)
        {
        cleaningTxt = "Cleaning";
        }
        if (language == (int)Languages.Spanish)
        {
        cleaningTxt = "Limpiando";
        }
        if (language == (int)Languages.Portuguese)
        {
        cleaningTxt = "Limpando";
        }

        // This runs on every refresh while the group is surrounded, not only the first time, so
        // the achievement call can repeat for the same state.
        if (mapGenerator.IsSurvivorGroupSurroundedWithZombies(characterGroupInfo))
        {
        GetComponent<SteamAchievements>().SetUnlockAchievement("surrounded");
        }

        // Clears what the previous call left on the listings before this group's characters are
        // written. Listings beyond this group's size are not re-enabled by the loop below.
        ResetAllPreviousCharacterListings();

        // Card selections are hidden only while the stats panel is closed. This keeps the current
        // selection intact while a character's stats are open.
        if (!characterStatsPanel.activeSelf)
        {
        HideAllCharactersCardSelections();
        }

        // One pass per character in the group. Index i is shared between the group's character
        // list and characterGroupListingList, so character 0 always fills the first listing,
        // character 1 the second, and so on.
        for (int i = 0; i<characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters().Count;i++)
        {
        // Called before any stat is read below. Whatever it recomputes is therefore already in
        // place for the health, hunger, infection and job reads in this pass.
        characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].RefreshStats();

        // Turning raycastTarget on lets this listing's image receive UI pointer events again, and
        // the listing is made visible.
        characterGroupListingList[i].GetComponent<Image>().raycastTarget = true;
        characterGroupListingList[i].SetActive(true);
        // Child 25 is shown only when the character has a weapon equipped, and its third child
        // gets that weapon's image. Without a weapon it is hidden, so an image from an earlier
        // group does not linger on a reused listing.
        if (characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].EquipmentWeaponItem != null)
        {
        characterGroupListingList[i].transform.GetChild(25).gameObject.SetActive(true);
        SetCorrectItemImageAccordingToItem(characterGroupListingList[i].transform.GetChild(25).GetChild(2).gameObject, characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].EquipmentWeaponItem);
        }
        else
        {
        characterGroupListingList[i].transform.GetChild(25).gameObject.SetActive(false);
        }

        
        // Health values are read once into locals. They are used for the bar fill, the "current /
        // max" text and the choice between the low-health, dead and healthy branches below.
        Int32 currentHealth = characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentHealth;
        Int32 maxHealth = characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].GetMaxHealth();
        // This is the health bar fill, from 0 to 1. For example, 6 of 20 health gives 0.3. The
        // float cast avoids integer division, which would give 0 for anything below full health.
        // If maxHealth is 0 the result is NaN or infinity.
        float percentage = (float)currentHealth / maxHealth;

        // Infection, ID and hunger are cached here. Each later branch uses them to set the
        // warning, the portrait and the hunger bar.
        bool isCharInfected = characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].IsCharacterInfected();

        int characterID = characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].characterID;

        int hungryLevel = characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].HungryLevel;

        // The portrait child (child 1) is set from the character ID on every pass, whatever the
        // health branch.
        SetCorrectPortrait(characterID, characterGroupListingList[i].transform.GetChild(1).gameObject);

        // The fill is written before the branch split, so dead characters also get it (0 when
        // health is 0 and max is positive).
        characterGroupListingList[i].transform.GetChild(3).GetChild(0).GetComponent<Image>().fillAmount = percentage;



            // Low-health branch for 1 to 4 health. For example, 3 of 20 lands here and shows "3 /
            // 20" on a dark red bar. A health of 0 or less, or above 4, goes to the else branch.
            // This branch repeats the hunger, badge and job handling of the healthy branch; only
            // the bar color differs.
            if (currentHealth <= 4 && currentHealth > 0)
            {
            characterGroupListingList[i].transform.GetChild(3).GetChild(0).GetComponent<Image>().color = new Color(0.28627452f, 0, 0 );
            characterGroupListingList[i].transform.GetChild(3).GetChild(1).GetComponent<Text>().text = currentHealth  + " / " + maxHealth;
            // The portrait tint is reset to white because a reused listing may have been greyed by
            // an earlier dead character. Child 8, shown only for dead characters, is hidden for
            // the same reason.
            characterGroupListingList[i].transform.GetChild(1).GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1);

                characterGroupListingList[i].transform.GetChild(8).gameObject.SetActive(false);
            
                // An infected character gets the card warning. Otherwise it is explicitly
                // disabled, so a warning from a previous refresh of this listing is cleared.
                if (isCharInfected)
                {
                characterGroupListingList[i].GetComponent<CardListing>().SetWarning();
                }
                else
                {
                characterGroupListingList[i].GetComponent<CardListing>().DisableWarning();
                }

                // Hunger is scaled against 400 as a full bar. For example, 100 gives 0.25, which
                // falls in the 41 to 200 band and takes that band's color. The three bands cover 0
                // to 400. A level above 400 or below 0 matches none of them, so the bar keeps its
                // previous fill and color.
                float hungerPercentage = hungryLevel / 400f;

                    if (hungryLevel <= 400 && hungryLevel > 200)
                    {
                    characterGroupListingList[i].transform.GetChild(23).GetChild(0).GetComponent<Image>().fillAmount = hungerPercentage;
                    characterGroupListingList[i].transform.GetChild(23).GetChild(0).GetComponent<Image>().color = new Color(0.043137256f, 0.28627452f, 0);
                    }
                    if (hungryLevel <= 200 && hungryLevel > 40)
                    {
                    characterGroupListingList[i].transform.GetChild(23).GetChild(0).GetComponent<Image>().fillAmount = hungerPercentage;
                    characterGroupListingList[i].transform.GetChild(23).GetChild(0).GetComponent<Image>().color = new Color(0.68235296f, 0.5294118f, 0);
                    }
                    if (hungryLevel <= 40 && hungryLevel >= 0)
                    {
                    characterGroupListingList[i].transform.GetChild(23).GetChild(0).GetComponent<Image>().fillAmount = hungerPercentage;
                    characterGroupListingList[i].transform.GetChild(23).GetChild(0).GetComponent<Image>().color = new Color(0.6784314f, 0.11764706f, 0.05490196f);
                    }

                    // Child 5 appears at the same 40-or-below threshold as the lowest color band.
                    // It re-reads HungryLevel, which holds the same value as the cached
                    // hungryLevel.
                    if (characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].HungryLevel <= 40)
                    {
                    characterGroupListingList[i].transform.GetChild(5).gameObject.SetActive(true);    
                    }
                    else
                    {
                    characterGroupListingList[i].transform.GetChild(5).gameObject.SetActive(false);
                    }

                    // Child 19 is shown only while the character has unspent level points, and its
                    // text is the count. For example, 2 points shows "2". At 0 it is hidden.
                    if (characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].unspendedLevelPoint > 0)
                    {
                    characterGroupListingList[i].transform.GetChild(19).gameObject.SetActive(true);
                    characterGroupListingList[i].transform.GetChild(19).GetChild(0).GetComponent<Text>().text = characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].unspendedLevelPoint + "";
                    }
                    else
                    {
                    characterGroupListingList[i].transform.GetChild(19).gameObject.SetActive(false);
                    }


                    //job
                    characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().color = new Color(0.764f, 0.437f, 0.198f);

                    // The job label color is reset to the default just above, before this switch.
                    // A resting color set on this listing earlier is therefore replaced unless the
                    // character is still resting. Each case enables the label and writes its
                    // localized text. The none case hides the label instead.
                    switch (characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentJob)
                    {
                        case CharacterStats.Job.exploring:
                        characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("exploring");

                        // Exploring in zone type 19 replaces the localized "exploring" text with
                        // cleaningTxt, picked at the top of the method.
                        if (characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].GetLocationZoneType() == 19)
                        {
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = cleaningTxt;
                        }

                        break;
                        case CharacterStats.Job.building:
                        characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("building");
                        break;
                        case CharacterStats.Job.training:
                        characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("training");
                        break;
                        case CharacterStats.Job.working:
                        characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("Working");
                        break;
                        case CharacterStats.Job.crafting:
                        characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("crafting");
                        break;
                        // Producing shows the same "crafting" localized key as crafting.
                        case CharacterStats.Job.producing:
                        characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("crafting");
                        break;
                        case CharacterStats.Job.upgrading:
                        characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("upgrading");
                        break;
                        case CharacterStats.Job.watching:
                        characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("watching");
                        break;
                        // Guarding shows the same "watching" localized key as watching.
                        case CharacterStats.Job.guarding:
                        characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("watching");
                        break;
                        case CharacterStats.Job.farming:
                        characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("farming");
                        break;
                        case CharacterStats.Job.lumberer:
                        characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("lumberer");
                        break;
                        // Resting is the only job that changes the label color away from the
                        // default set before the switch.
                        case CharacterStats.Job.resting:
                        characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("resting");
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().color = new Color(0.393f, 0.777f, 0.9f);
                        break;
                        // With no job the label is hidden. This is the only case that leaves child
                        // 9 inactive.
                        case CharacterStats.Job.none:
                        characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(false);
                        break;
                    }

            }
            else
            {
            // The else branch covers health above 4 and health of 0 or less. Both first get the
            // normal bar color, then split on whether the character is down.
            characterGroupListingList[i].transform.GetChild(3).GetChild(0).GetComponent<Image>().color = new Color(0.047058824f, 0.28627452f, 0);
            // Dead-or-leaving branch. The portrait is greyed, child 8 is shown, and the warning
            // and job label are turned off. The bar text comes from the "leaving" or "dead"
            // localized keys, chosen by isCharacterLeaving. The hunger bar, hunger icon and
            // level-point badge are not touched here, so they keep the listing's earlier state.
            if (currentHealth <= 0)
            {
            characterGroupListingList[i].transform.GetChild(1).GetChild(0).GetComponent<Image>().color = new Color(0.15f, 0.15f, 0.15f);

            characterGroupListingList[i].transform.GetChild(8).gameObject.SetActive(true);
            characterGroupListingList[i].GetComponent<CardListing>().DisableWarning();
            characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(false);
                if (characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].isCharacterLeaving == true)
                {
                characterGroupListingList[i].transform.GetChild(3).GetChild(1).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("leaving");
                }
                else
                {
                characterGroupListingList[i].transform.GetChild(3).GetChild(1).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("dead");
                }
            }
            else
            {
            // Healthy branch for health above 4. For example, 15 of 20 shows "15 / 20" on the
            // normal bar. The grey tint and child 8 from a possibly dead earlier occupant of this
            // listing are undone first.
            characterGroupListingList[i].transform.GetChild(1).GetChild(0).GetComponent<Image>().color = new Color(1, 1, 1);
            characterGroupListingList[i].transform.GetChild(8).gameObject.SetActive(false);
            characterGroupListingList[i].transform.GetChild(3).GetChild(1).GetComponent<Text>().text = currentHealth + " / " + maxHealth;
                // Same 400-based hunger scale and three bands as the low-health branch. For
                // example, 300 gives a fill of 0.75 in the top band.
                float hungerPercentage = hungryLevel / 400f;

                if (hungryLevel <= 400 && hungryLevel > 200)
                {
                characterGroupListingList[i].transform.GetChild(23).GetChild(0).GetComponent<Image>().fillAmount = hungerPercentage;
                characterGroupListingList[i].transform.GetChild(23).GetChild(0).GetComponent<Image>().color = new Color(0.043137256f, 0.28627452f, 0);
                }
                if (hungryLevel <= 200 && hungryLevel > 40)
                {
                characterGroupListingList[i].transform.GetChild(23).GetChild(0).GetComponent<Image>().fillAmount = hungerPercentage;
                characterGroupListingList[i].transform.GetChild(23).GetChild(0).GetComponent<Image>().color = new Color(0.68235296f, 0.5294118f, 0);
                }
                if (hungryLevel <= 40 && hungryLevel >= 0)
                {
                characterGroupListingList[i].transform.GetChild(23).GetChild(0).GetComponent<Image>().fillAmount = hungerPercentage;
                characterGroupListingList[i].transform.GetChild(23).GetChild(0).GetComponent<Image>().color = new Color(0.6784314f, 0.11764706f, 0.05490196f);
                }

                // Same infection handling as the low-health branch: the warning is set or
                // explicitly cleared.
                if (isCharInfected)
                {
                characterGroupListingList[i].GetComponent<CardListing>().SetWarning();
                }
                else
                {
                characterGroupListingList[i].GetComponent<CardListing>().DisableWarning();
                }

                // Hunger icon at 40 or below, matching the lowest color band.
                if (characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].HungryLevel <= 40)
                {
                characterGroupListingList[i].transform.GetChild(5).gameObject.SetActive(true);
                }
                else
                {
                characterGroupListingList[i].transform.GetChild(5).gameObject.SetActive(false);
                }

                // The level-point badge shows the unspent count, or is hidden at 0.
                if (characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].unspendedLevelPoint > 0)
                {
                characterGroupListingList[i].transform.GetChild(19).gameObject.SetActive(true);
                characterGroupListingList[i].transform.GetChild(19).GetChild(0).GetComponent<Text>().text = characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].unspendedLevelPoint + "";
                }
                else
                {
                characterGroupListingList[i].transform.GetChild(19).gameObject.SetActive(false);
                }

                //job
                characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().color = new Color(0.764f, 0.437f, 0.198f);


                    // Same job mapping as the low-health branch. Cases are set after the default
                    // color reset above.
                    switch (characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentJob)
                    {
                        case CharacterStats.Job.exploring:
                        characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("exploring");

                        // Zone type 19 turns the exploring label into cleaningTxt here too.
                        if (characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].GetLocationZoneType() == 19)
                        {
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = cleaningTxt;
                        }

                        break;
                        case CharacterStats.Job.building:
                        characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("building");
                        break;
                        case CharacterStats.Job.training:
                        characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("training");
                        break;
                        case CharacterStats.Job.working:
                        characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("Working");
                        break;
                        case CharacterStats.Job.crafting:
                        characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("crafting");
                        break;
                        case CharacterStats.Job.producing:
                        characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("crafting");
                        break;
                        case CharacterStats.Job.upgrading:
                        characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("upgrading");
                        break;
                        case CharacterStats.Job.watching:
                        characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("watching");
                        break;
                        case CharacterStats.Job.guarding:
                        characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("watching");
                        break;
                        case CharacterStats.Job.farming:
                        characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("farming");
                        break;
                        case CharacterStats.Job.lumberer:
                        characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("lumberer");
                        break;
                        case CharacterStats.Job.resting:
                        characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(true);
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("resting");
                        characterGroupListingList[i].transform.GetChild(9).GetComponent<Text>().color = new Color(0.393f, 0.777f, 0.9f);
                        break;
                        case CharacterStats.Job.none:
                        characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(false);
                        break;
                    }
            }
            }

        }

        // Speech is attempted only when the group has a hungry character, no card speech is
        // already showing, and a group is selected on the map. The int overload of Random.Range
        // excludes its upper bound, so the index runs from 0 to Length minus 1.
        if (characterGroupInfo.GetComponent<CharacterGroup>().HasCharacterWithHunger() && !IsThereCardSpeechDisplaying() && mapGenerator.selectedCharacterGroup !=null)
        {
        SetCharacterCardSpeech(characterGroupInfo.GetComponent<CharacterGroup>().GetRandomCharacterWithHunger(), hungerLowSpeech[Random.Range(0, hungerLowSpeech.Length)]);
        }
            // From here the shared group-wide UI is filled. It is not tied to any single listing.
            CharacterSelectionUI.SetActive(true);
            CharacterUI_ContainerVertical.SetActive(true);
            CharacterUI_ContainerCharacterCards.SetActive(true);
            CharacterSelectionUI.transform.GetChild(6).gameObject.SetActive(true);
            // Shows the group's size against the limit. For example, 3 characters with a limit of
            // 5 shows "3/5".
            CharacterSelectionUI.transform.GetChild(6).GetComponent<Text>().text = characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters().Count + "/" + GetCharacterMaxLimit();
            CharacterUI_Name.SetActive(false);
            // The corner portrait uses the group's front character, looked up by ID.
            CharacterUI_ContainerCorner.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<Image>().sprite = GetPortraitAccordingToID(characterGroupInfo.GetComponent<CharacterGroup>().GetIDOfFrontCharacter());
            CharacterUI_ContainerCorner.transform.GetChild(0).GetChild(2).gameObject.SetActive(true);
            CharacterUI_ContainerCorner.transform.GetChild(0).GetChild(3).gameObject.SetActive(true);
            // Attack power and action points are written as plain text. RefreshActionPointsUI is
            // then called on the group for its own action-point display.
            CharacterUI_ContainerCorner.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = characterGroupInfo.GetComponent<CharacterGroup>().GetPowerAttack() + "";
            CharacterUI_ContainerCorner.transform.GetChild(2).GetChild(1).GetComponent<Text>().text = characterGroupInfo.GetComponent<CharacterGroup>().actionPoints + "";
            characterGroupInfo.GetComponent<CharacterGroup>().RefreshActionPointsUI();
            CharacterUI_ContainerCorner.transform.GetChild(2).gameObject.SetActive(true);
            ButtonSwapAll.SetActive(true);

            // The throwable slot is shown only if the group has any throwable. The grenade check
            // runs after the molotov check, so a group holding both ends with the grenade sprite,
            // the grenade count and currentThrowableSelected set to 0.
            if (characterGroupInfo.GetComponent<CharacterGroup>().HasAnyThrowableItem())
            {
            CharacterUI_ContainerCorner.transform.GetChild(3).gameObject.SetActive(true);

                if (characterGroupInfo.GetComponent<CharacterGroup>().HasMolotov())
                {
                CharacterUI_ContainerCorner.transform.GetChild(3).GetChild(3).GetComponent<Image>().sprite = throwableSprites[1];
                CharacterUI_ContainerCorner.transform.GetChild(3).GetChild(5).GetComponent<Text>().text = characterGroupInfo.GetComponent<CharacterGroup>().GetNumberOfMolotov() + "";
                currentThrowableSelected = 1; 
                }
                if (characterGroupInfo.GetComponent<CharacterGroup>().HasGrenades())
                {
                CharacterUI_ContainerCorner.transform.GetChild(3).GetChild(3).GetComponent<Image>().sprite = throwableSprites[0];
                CharacterUI_ContainerCorner.transform.GetChild(3).GetChild(5).GetComponent<Text>().text = characterGroupInfo.GetComponent<CharacterGroup>().GetNumberOfGrenades() + "";
                currentThrowableSelected = 0;
                }
            }
            else
            {
            CharacterUI_ContainerCorner.transform.GetChild(3).gameObject.SetActive(false);
            }


            // The next-turn button blinks once not all player characters have action points left.
            // If auto-turn is enabled, canPassTurnByAutoTurn is cleared before the coroutine
            // starts, so later refreshes do not start GoNextTurn again until the flag is set true
            // elsewhere.
            if (!mapGenerator.AllPLayerCharsWithActionPoints())
            {
            Button_NextTurn.GetComponent<NextTurnColor>().StartBlink();
                if (hasAutoNextTurn && canPassTurnByAutoTurn)
                {
                canPassTurnByAutoTurn = false;
                StartCoroutine(nameof(GoNextTurn));
                }
            }
            else
            {
            Button_NextTurn.GetComponent<NextTurnColor>().StopBlink();
            }
                

            // Height of the vertical action container starts from a base of 166. Each action
            // button shown below adds 55.79. For example, showing Enter Location and Collect Wood
            // gives 166 + 2 × 55.79 = 277.58.
            float verticalSize = 0;

            verticalSize = 166;
        
            // The mine button needs four things: a mine in the group's items, ground that counts
            // as normal or forest, no temp location on the current cell, and no mine already
            // placed on that grid cell.
            if (characterGroupInfo.GetComponent<CharacterGroup>().HasAnyProxMine() && mapGenerator.IsCurrentPositionNormalGroundCanBeForest(characterGroupInfo) && mapGenerator.HasAnyTempLocation(characterGroupInfo.GetComponent<CharacterGroup>().currentPositionCell) == false && mapGenerator.GetGrid()[characterGroupInfo.GetComponent<CharacterGroup>().currentPositionCell].GetComponent<WalkableNodeCell>().hasProxMine == false)
            {
           
            ButtonProxMine.SetActive(true);
            verticalSize += 55.79f;
            }
            else
            {
            ButtonProxMine.SetActive(false);
            }
        
            // Pillage is offered in any NPC encampment. Raze is added only when that location
            // reports its owners dead. Outside an encampment both are hidden.
            if (mapGenerator.IsCharacterInNPCEncampment(characterGroupInfo))
            {
            ButtonPillageEncampment.SetActive(true);
            verticalSize += 55.79f;

                if (mapGenerator.GetLocationWithThePoint(characterGroupInfo.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().IsNPCEncampmentOwnersDeath())
                {
                ButtonRazeEncampment.SetActive(true);
                verticalSize += 55.79f;
                }
                else
                {
                ButtonRazeEncampment.SetActive(false);
                }
            }
            else
            {
            ButtonPillageEncampment.SetActive(false);
            ButtonRazeEncampment.SetActive(false);
            }

            // The extension-management button appears only when the current cell holds a temp
            // location that is a farm.
            if (mapGenerator.HasAnyTempLocation(characterGroupInfo.GetComponent<CharacterGroup>().currentPositionCell))
            {
                if (mapGenerator.GetTempLocationWithThePoint(characterGroupInfo.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<TempLocation>().IsFarm())
                {
                ButtonManageEncampmentExtension.SetActive(true);
                verticalSize += 55.79f;
                }
                else
                {
                ButtonManageEncampmentExtension.SetActive(false);
                }
                
            }
            else
            {
            ButtonManageEncampmentExtension.SetActive(false);
            }



            // If this outer check fails, ButtonBuildStuff is hidden and left out of the height
            // count.
            if (mapGenerator.PositionIsUpToDistanceToAPlayerEncampment(characterGroupInfo, 2) && mapGenerator.IsCurrentPositionNormalGround(characterGroupInfo) && mapGenerator.HasAnyTempLocation(characterGroupInfo.GetComponent<CharacterGroup>().currentPositionCell) == false)
            {
                // Inside the 2-cell range checked above, the build button depends on the
                // encampment returned by GetEncampmentNear. When PositionIsNearAPlayerEncampment
                // holds, that encampment must have building 15. Otherwise it must have the
                // advanced water tower.
                if (mapGenerator.PositionIsNearAPlayerEncampment(characterGroupInfo))
                {
                    if (mapGenerator.GetEncampmentNear(characterGroupInfo.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().GetHasThisBuilding(15))
                    {
                    ButtonBuildStuff.SetActive(true);
                    verticalSize += 55.79f;
                    }
                    else
                    {
                    ButtonBuildStuff.SetActive(false);
                    }
                }
                else
                {
                    if (mapGenerator.GetEncampmentNear(characterGroupInfo.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().GetHasAdvancedWaterTower()){
                    ButtonBuildStuff.SetActive(true);
                    verticalSize += 55.79f;
                    }
                    else
                    {
                    ButtonBuildStuff.SetActive(false);
                    }
                }
                
            }
            else
            {
            ButtonBuildStuff.SetActive(false);
            }

            

            // Management is offered only while the group stands in a player encampment location.
            if (mapGenerator.IsInLocationPlayerEncampment(characterGroupInfo))
            {
            ButtonManageEncampment.SetActive(true);
            verticalSize += 55.79f;
            }
            else
            {
            ButtonManageEncampment.SetActive(false);
            }

            // Building an encampment needs the encampment item in the group's inventory and a
            // normal-ground cell.
            if (HasEncampmentItemOnInventory(characterGroupInfo) && mapGenerator.IsCurrentPositionNormalGround(characterGroupInfo))
            {
            ButtonBuildEncampment.SetActive(true);
            verticalSize += 55.79f;
            }
            else
            {
            ButtonBuildEncampment.SetActive(false);
            }

            // Enter Location is offered for locations that are not encampments of any kind.
            if (mapGenerator.IsCharacterInLocationButNotAnyEncampment(characterGroupInfo))
            {
            ButtonEnterLocation.SetActive(true);
            verticalSize += 55.79f;
            }
            else
            {
            ButtonEnterLocation.SetActive(false);
            }

            // Wood collection is offered only on forest cells.
            if (mapGenerator.IsCurrentPositionForest(characterGroupInfo))
            {
            ButtonCollectWood.SetActive(true);
            verticalSize += 55.79f;
            }
            else
            {
            ButtonCollectWood.SetActive(false);
            }  
        
            // Width stays fixed at 87.1, and only the height tracks the number of visible buttons
            // counted above.
            CharacterUI_ContainerVertical.transform.GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(87.1f, verticalSize);




        // The group's map sprite is updated after the panel, independent of the UI work above.
        characterGroupInfo.GetComponent<CharacterGroup>().UpdateCharacterSprite();

        // When the group has a pending destination, that grid cell's target marker is switched on.
        // Nothing here switches it off.
        if (characterGroupInfo.GetComponent<CharacterGroup>().HasPointToGo())
        {
            mapGenerator.GetGrid()[characterGroupInfo.GetComponent<CharacterGroup>().currentPositionToGo].GetComponent<WalkableNodeCell>().TargetHexPosition.SetActive(true);
        }
    }
}

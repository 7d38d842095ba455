/*
 * Drives the character card listings, the info panel for zombie and NPC survivor groups, the
 * step-by-step tutorial and the encampment actions. Each entry of characterGroupListingList is
 * read through fixed child positions: 24 is the mood badge, 20 the speech bubble, 23 the cover, 3
 * the health bar and 1 the portrait. ResetAllPreviousCharacterListings hides and covers every
 * listing before SetShowNPCSurvivorCharacterInfo reopens only those with living characters.
 * SetCharacterMoodAnimation resets the badge before MoodAnimation fades it out again. The portrait
 * arrows and the encampment handlers all act on mapGenerator.selectedCharacterGroup. The tutorial
 * moves forward one step per PressContinueTutorial value, and AnyTutorialActive and
 * BlockingMoveTutsActive read the same Tut objects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;



public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Sets the mood badge (child 24) of the listing at charNumber and replays its fade animation,
    /// but only when thisGroup is the selected group. The flags are checked in order: afraid, then
    /// scared, then encouraged. The last branch applies whenever none of those three is set, so
    /// isConfident is never read.
    /// </summary>
    public void SetCharacterMoodAnimation(GameObject thisGroup, int charNumber, bool isAfraid, bool isScared, bool isEncouraged, bool isConfident) {

    
        StopCoroutine(MoodAnimation(characterGroupListingList[charNumber]));
        // Cancels any running tweens on the badge and its text and restores full opacity and scale
        // 1. MoodAnimation leaves the badge at scale 1.5 and alpha 0, so a replay without this
        // reset would start invisible.
        LeanTween.cancel(characterGroupListingList[charNumber].transform.GetChild(24).gameObject);
        LeanTween.cancel(characterGroupListingList[charNumber].transform.GetChild(24).GetChild(0).gameObject);
        characterGroupListingList[charNumber].transform.GetChild(24).GetComponent<Image>().color = new Color(1, 1, 1, 1);
        characterGroupListingList[charNumber].transform.GetChild(24).GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
        characterGroupListingList[charNumber].transform.GetChild(24).GetChild(0).GetComponent<Text>().color = new Color(1, 1, 1, 1);



        // Afraid and scared both show the same label, and the badge keeps the white colour set
        // just above.
        if (isAfraid) {
            characterGroupListingList[charNumber].transform.GetChild(24).GetComponent<Image>().sprite = perkSprites[19];
            characterGroupListingList[charNumber].transform.GetChild(24).GetChild(0).GetComponent<Text>().text = GetNoAttack();



        } else if (isScared) {
            characterGroupListingList[charNumber].transform.GetChild(24).GetComponent<Image>().sprite = perkSprites[20];
            characterGroupListingList[charNumber].transform.GetChild(24).GetChild(0).GetComponent<Text>().text = GetNoAttack();

        } else if (isEncouraged) {
            characterGroupListingList[charNumber].transform.GetChild(24).GetComponent<Image>().sprite = perkSprites[21];
            characterGroupListingList[charNumber].transform.GetChild(24).GetChild(0).GetComponent<Text>().text = GetDoubleDamage();
            // The two damage-boost moods tint the badge with the RGB value (255, 176, 0), divided
            // by 255 because Unity colours run from 0 to 1.
            characterGroupListingList[charNumber].transform.GetChild(24).GetComponent<Image>().color = new Color(255 / 255f, 176 / 255f, 0 / 255f, 1);

        } else {
            characterGroupListingList[charNumber].transform.GetChild(24).GetComponent<Image>().sprite = perkSprites[22];
            characterGroupListingList[charNumber].transform.GetChild(24).GetChild(0).GetComponent<Text>().text = GetDoubleDamage();
            characterGroupListingList[charNumber].transform.GetChild(24).GetComponent<Image>().color = new Color(255 / 255f, 176 / 255f, 0 / 255f, 1);
        }


        // The animation plays only for the group currently selected on the map, and the null check
        // keeps Equals from being called on a missing selection.
        if (mapGenerator.selectedCharacterGroup != null) {
            if ((mapGenerator.selectedCharacterGroup).Equals(thisGroup)) {
                StartCoroutine(MoodAnimation(characterGroupListingList[charNumber]));
            }
        }
    }
    /// <summary>
    /// The coroutine is started by its name string rather than by calling the method.
    /// </summary>
    public void PunchCamera() {
        StartCoroutine("SetPunchCamera");
    }

    /// <summary>
    /// Shakes the camera around its Z axis in three tweens, waiting for each to finish before the
    /// next starts. With a value of 3 the angle goes 0 → 3 → −3 → 0, and each leg takes
    /// punchCameraTime seconds.
    /// </summary>
    IEnumerator SetPunchCamera() {

        LeanTween.rotateZ(Camera.main.gameObject, punchCameraValue, punchCameraTime);
        yield return new WaitUntil(() => !LeanTween.isTweening(Camera.main.gameObject));
        LeanTween.rotateZ(Camera.main.gameObject, -punchCameraValue, punchCameraTime);
        yield return new WaitUntil(() => !LeanTween.isTweening(Camera.main.gameObject));
        LeanTween.rotateZ(Camera.main.gameObject, 0, punchCameraTime);
    }
    /// <summary>
    /// Returns the "no attack" label for the current language. If the language matches none of the
    /// three checks, the variable keeps its initial value.
    /// </summary>
    string GetNoAttack() {



        string noAttack = "";

        if (language == Language.Chinese) {
            noAttack = "No Attack";
        }
        if (language == Language.Spanish) {
            noAttack = "Nó ataco";
        }
        if (language == Language.Portuguese) {
            noAttack = "Não Atacou";
        }



        return noAttack;
    }
    /// <summary>
    /// Returns the double-damage label for the current language, built the same way as GetNoAttack,
    /// with the same fallback to the initial value.
    /// </summary>
    string GetDoubleDamage() {

        string doubleDamage = "";

        if (language == Language.Chinese) {
            doubleDamage = "2x DMG";
        }
        if (language == Language.Spanish) {
            doubleDamage = "2x Daño";
        }
        if (language == Language.Portuguese) {
            doubleDamage = "2x Dano";
        }



        return doubleDamage;
    }

    /// <summary>
    /// Shows the badge, then over 1 second scales it to 1.5 while fading both the image and its
    /// text to alpha 0. Once the badge object has no tweens left, it is hidden again.
    /// </summary>
    IEnumerator MoodAnimation(GameObject thisListing) {

        thisListing.transform.GetChild(24).gameObject.SetActive(true);
        LeanTween.scale(thisListing.transform.GetChild(24).GetComponent<RectTransform>(), new Vector3(1.5f, 1.5f, 1.5f), 1);
        LeanTween.alpha(thisListing.transform.GetChild(24).GetComponent<RectTransform>(), 0, 1);
        LeanTween.alphaText(thisListing.transform.GetChild(24).GetChild(0).GetComponent<RectTransform>(), 0, 1);
        // Waits only on the badge object itself. The text alpha tween runs for the same 1 second,
        // so both end together.
        yield return new WaitUntil(() => !LeanTween.isTweening(thisListing.transform.GetChild(24).gameObject));
        thisListing.transform.GetChild(24).gameObject.SetActive(false);


    }
    /// <summary>
    /// Returns true as soon as any listing has its speech child (index 20) active, and false when
    /// none do or the list is empty.
    /// </summary>
    bool IsThereCardSpeechDisplaying() {
        for (int i = 0; i < characterGroupListingList.Length; i++) {
            if (characterGroupListingList[i].transform.GetChild(20).gameObject.activeSelf)
            {
                return true;
            }
        }
        return false;
    }
    IEnumerator GoNextTurn() {
        // Uses real-time seconds, so the 0.5 s delay still passes when Time.timeScale is 0.
        yield return new WaitForSecondsRealtime(0.5f);
        // The button is checked again after the delay, so the turn only advances if the next-turn
        // button is still shown at that moment.
        if (Button_NextTurn.activeSelf){
            mapGenerator.ClickOn_NextTurn();
        }

    }
    /// <summary>
    /// Puts the survivor sprite for characterID on the portrait. If the portrait has children, the
    /// sprite goes on its first child, otherwise on the portrait itself. characterID must be a
    /// valid index into survivorPiecesSprites.
    /// </summary>
    public void SetCorrectPortrait(int characterID, GameObject thisPortrait) {
        if (thisPortrait.transform.childCount > 0) {
            thisPortrait.transform.GetChild(0).GetComponent<Image>().sprite = survivorPiecesSprites[characterID];
        } else {
            thisPortrait.GetComponent<Image>().sprite = survivorPiecesSprites[characterID];
        }


    }
    Sprite GetPortraitAccordingToID(int characterID) {


        return survivorPiecesSprites[characterID];
    }

    /// <summary>
    /// Fills the shared selection panel for a zombie group. It hides the weapons, card, swap and
    /// extra sections, since those only apply to player characters.
    /// </summary>
    public void SetShowZombieCharacterInfo(GameObject characterGroupInfo)
    {
        CharacterSelectionUI.SetActive(true);
        CharacterUI_ContainerVertical.SetActive(false);//the weapons stuff
        CharacterUI_ContainerCharacterCards.SetActive(false); // the next card holder
        CharacterUI_Name.SetActive(true); // the name
        CharacterUI_Name.GetComponent<RectTransform>().anchoredPosition = new Vector2(-410.4f,-350.1f);
        // Sets a default name and portrait index 0, which the checks below replace for group type
        // 5 (portrait 2) and type 4 (portrait 1). Any other type keeps the defaults.
        CharacterUI_Name.GetComponent<Text>().text = "尸群"; // the name


        CharacterUI_ContainerCorner.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<Image>().sprite = zombieLargePortraitSprites[0];
        if(characterGroupInfo.GetComponent<CharacterGroup>().typeOfZombieGroupValue == 5)
        {
            CharacterUI_Name.GetComponent<Text>().text = "暴君丧尸";
            CharacterUI_ContainerCorner.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<Image>().sprite = zombieLargePortraitSprites[2];
        }
        if (characterGroupInfo.GetComponent<CharacterGroup>().typeOfZombieGroupValue == 4)
        {
            CharacterUI_Name.GetComponent<Text>().text = "尖啸丧尸";
            CharacterUI_ContainerCorner.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<Image>().sprite = zombieLargePortraitSprites[1];
        }
        CharacterUI_ContainerCorner.transform.GetChild(0).GetChild(4).gameObject.SetActive(false);
        CharacterUI_ContainerCorner.transform.GetChild(0).GetChild(2).gameObject.SetActive(false);
        CharacterUI_ContainerCorner.transform.GetChild(0).GetChild(3).gameObject.SetActive(false);
        // The corner number shows the group's power attack, converted to a string by concatenating
        // it with a string literal.
        CharacterUI_ContainerCorner.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = "" + characterGroupInfo.GetComponent<CharacterGroup>().GetPowerAttack();

        CharacterUI_ContainerCorner.transform.GetChild(2).gameObject.SetActive(false);
        CharacterUI_ContainerCorner.transform.GetChild(3).gameObject.SetActive(false);
        ButtonSwapAll.SetActive(false);
        CharacterSelectionUI.transform.GetChild(6).gameObject.SetActive(false);
    }

    /// <summary>
    /// Fills the selection panel for an NPC survivor group and rebuilds the card listings from its
    /// characters, matched by index. characterGroupListingList must therefore have at least as many
    /// entries as the group has characters.
    /// </summary>
    public void SetShowNPCSurvivorCharacterInfo(GameObject characterGroupInfo) {
        CharacterSelectionUI.SetActive(true);
        CharacterUI_ContainerVertical.SetActive(false);
        CharacterUI_ContainerCharacterCards.SetActive(true);
        CharacterUI_Name.SetActive(true);
        CharacterUI_Name.GetComponent<RectTransform>().anchoredPosition = new Vector2(-540, -224.3f);
        // The name is looked up in survivorGroupNames using the group's numberOfZombies value as
        // the index.
        CharacterUI_Name.GetComponent<Text>().text = "" + survivorGroupNames[characterGroupInfo.GetComponent<CharacterGroup>().numberOfZombies]; // the name

        CharacterUI_ContainerCorner.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<Image>().sprite = survivorPlayerLargePortraitSprites[0];
        CharacterSelectionUI.transform.GetChild(6).gameObject.SetActive(false);
        CharacterUI_ContainerCorner.transform.GetChild(0).GetChild(4).gameObject.SetActive(false);
        CharacterUI_ContainerCorner.transform.GetChild(0).GetChild(2).gameObject.SetActive(false);
        CharacterUI_ContainerCorner.transform.GetChild(0).GetChild(3).gameObject.SetActive(false);
        CharacterUI_ContainerCorner.transform.GetChild(1).GetChild(1).GetComponent<Text>().text = "" + characterGroupInfo.GetComponent<CharacterGroup>().GetPowerAttack();

        CharacterUI_ContainerCorner.transform.GetChild(2).gameObject.SetActive(false);
        CharacterUI_ContainerCorner.transform.GetChild(3).gameObject.SetActive(false);

        ButtonSwapAll.SetActive(false);


        // All listings are first hidden and covered, so listings left over from the previously
        // shown group do not remain on screen. Character selections are also cleared, unless the
        // stats panel is open.
        ResetAllPreviousCharacterListings();
        if (!characterStatsPanel.activeSelf){
            HideAllCharactersCardSelections();
        }

        for (int i = 0; i < characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters().Count; i++) {
            // Only living characters get a listing. A listing whose character has 0 health stays
            // hidden and covered from the reset above, which leaves a gap at that index.
            if (characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentHealth > 0) {
                characterGroupListingList[i].SetActive(true);
                characterGroupListingList[i].transform.GetChild(18).gameObject.SetActive(false);
                // Removes the cover that ResetAllPreviousCharacterListings switched on, so this
                // card is visible.
                characterGroupListingList[i].transform.GetChild(23).gameObject.SetActive(false);//thats the blocker cover!
                // Every NPC card uses the first NPC portrait sprite, whichever character it shows.
                characterGroupListingList[i].transform.GetChild(1).GetChild(0).gameObject.GetComponent<Image>().sprite = survivorNPCPortraitsSprites[0];;
                characterGroupListingList[i].transform.GetChild(25).gameObject.SetActive(false);//heal

                // Hides the action-point, status, lock and warning markers, which only apply to
                // the player's own characters.
                characterGroupListingList[i].transform.GetChild(5).gameObject.SetActive(false);//this displays the action Points Gained
                characterGroupListingList[i].transform.GetChild(19).gameObject.SetActive(false);//this displays the status giving actionpoints
                characterGroupListingList[i].transform.GetChild(9).gameObject.SetActive(false); // the lock thing
                characterGroupListingList[i].transform.GetChild(1).GetChild(0).gameObject.GetComponent<Image>().color = new Color(1, 1, 1);
                characterGroupListingList[i].transform.GetChild(8).gameObject.SetActive(false);
                characterGroupListingList[i].GetComponent<CardListing>().DisableWarning();
                int currentHealth = characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentHealth;
                int maxHealth = characterGroupInfo.GetComponent<CharacterGroup>().GetListOfCharacters()[i].GetMaxHealth();
                // Health fill is current divided by max in floating point. For example, 30 of 40
                // gives a fill of 0.75 and the text "30 / 40".
                float percentHealth = (float)currentHealth / maxHealth;
                characterGroupListingList[i].transform.GetChild(3).GetChild(0).GetComponent<Image>().color = new Color(12f / 255f, 73f / 255f, 0);
                characterGroupListingList[i].transform.GetChild(3).GetChild(0).GetComponent<Image>().fillAmount = percentHealth;
                characterGroupListingList[i].transform.GetChild(3).GetChild(1).GetComponent<Text>().text = currentHealth + " / " + maxHealth; ;
            }

        }
    }
    /// <summary>
    /// Returns true at the first inventory item whose ID is 1000, and false when there is none or
    /// the inventory is empty.
    /// </summary>
    bool HasEncampmentItemOnInventory(GameObject thisCharacterGroup)
    {

        for (int i = 0; i < thisCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Count; i++)
        {
            if (thisCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[i].GetItemID() == 1000)
            {
                return true;
            }
           

        }
        return false;
    }
    /// <summary>
    /// Puts every listing back to its hidden state: inactive, not a raycast target, and covered by
    /// child 23. Callers then re-enable the listings they need.
    /// </summary>
    void ResetAllPreviousCharacterListings() {
        for (int i = 0; i < characterGroupListingList.Length; i++) {
            characterGroupListingList[i].SetActive(false);
            characterGroupListingList[i].GetComponent<Image>().raycastTarget = false;
            

            characterGroupListingList[i].transform.GetChild(23).gameObject.SetActive(true);//the cover!!!
           
        }
    }

    

    public void PressDownPortraitArrow(GameObject thisArrow) {

        // Enlarges the arrow to 1.2 while it is held. PressUpPortraitArro sets it back to 1.
        thisArrow.GetComponent<RectTransform>().localScale = new Vector2(1.2f, 1.2f);
    }
    public void PressUpPortraitArro(GameObject thisArrow) {

        thisArrow.GetComponent<RectTransform>().localScale = new Vector2(1f, 1f);
    }
    /// <summary>
    /// Moves the selected group's front character forward, wrapping to 0 past the end. With 3
    /// characters, index 2 becomes 3 and then 0. The group's sprite and info panel are then
    /// refreshed, and the tooltip button is hidden. A selected group must exist.
    /// </summary>
    public void PressNextPortrait() {

        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentIndexOfFrontCharacter++;
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentIndexOfFrontCharacter >= mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count) {
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentIndexOfFrontCharacter = 0;
        }
        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().UpdateCharacterSprite();
        ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
        TooltipButton.SetActive(false);
    }
    /// <summary>
    /// Moves the front character back, wrapping from −1 to the last index. With 3 characters, 0
    /// becomes −1 and then 2. The sprite and panel are refreshed the same way as in
    /// PressNextPortrait.
    /// </summary>
    public void PressPreviousPortrait() {

        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentIndexOfFrontCharacter--;
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentIndexOfFrontCharacter < 0) {
            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentIndexOfFrontCharacter = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count - 1;
        }
        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().UpdateCharacterSprite();
        ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
        TooltipButton.SetActive(false);
    }

    public void ShowStatsOnPress(GameObject thisText) {

        // Slightly enlarges a stat text while it is pressed. ShowStatsOnPressExit restores its
        // scale to 1.
        thisText.gameObject.GetComponent<RectTransform>().localScale = new Vector2(1.04f, 1.04f);
    }
    public void ShowStatsOnPressExit(GameObject thisText) {

        thisText.gameObject.GetComponent<RectTransform>().localScale = new Vector2(1f, 1f);
    }

    /// <summary>
    /// Advances the tutorial: value is the step that just finished. Each case hides that step's
    /// panel, shows the next one, and turns the pointers and blockers it needs on or off. Values
    /// outside 0–15 change nothing, so the buttons must pass consecutive values in order.
    /// </summary>
    public void PressContinueTutorial(int value) {

        switch (value) {
            case 0:
                TutBlock.SetActive(false);
                Tut1.SetActive(false);
                Tut2.SetActive(true);
                TutBasicsPanel.SetActive(true);
                break;
            case 1:
                // The basics panel uncovers children 1 to 6 one at a time as steps 1, 4, 6, 9, 12
                // and 13 are passed.
                TutBasicsPanel.transform.GetChild(1).gameObject.SetActive(true);
                Tut2.SetActive(false);
                Tut3.SetActive(true);
                break;

            case 2:
                // From this step the blocker and the block over the action buttons come back on,
                // so only the highlighted areas take input.
                TutBlock.SetActive(true);
                Tut3.SetActive(false);
                Tut4.SetActive(true);
                TutBlockButtons.SetActive(true);
                TutActionsButtonsPointer.SetActive(true);
                TutActionPoints.SetActive(true);
                TutAttackPower.SetActive(true);
                break;
            case 3:
                Tut4.SetActive(false);
                Tut5.SetActive(true);
                TutBlockButtons.SetActive(true);
                TutActionsButtonsPointer.SetActive(false);
                TutActionPoints.SetActive(false);
                TutAttackPower.SetActive(false);
                TutCharPortraitPointer.SetActive(true);
                TutCharacterListPointer.SetActive(true);

                break;
            case 4:
                Tut5.SetActive(false);
                Tut6.SetActive(true);
                TutCharPortraitPointer.SetActive(false);
                TutCharacterListPointer.SetActive(false);
                TutBasicsPanel.transform.GetChild(2).gameObject.SetActive(true);
                // The full button blocker is swapped for one that leaves the inventory usable, and
                // the general blocker is dropped.
                TutBlockButtons.SetActive(false);
                TutBlockButtonsButInventory.SetActive(true);
                Tut_to_selectActionsButton.SetActive(true);
                TutBlock.SetActive(false);
                break;

            case 5:
                Tut6.SetActive(false);
                Tut7.SetActive(true);
                Tut_to_selectActionsButton.SetActive(false);
                break;
            case 6:
                Tut7.SetActive(false);
                Tut8.SetActive(true);
                TutBasicsPanel.transform.GetChild(3).gameObject.SetActive(true);
                TutCharacterListPointer.SetActive(true);
                TutCharacterListPointer.GetComponent<Image>().raycastTarget = false;
                break;
            case 7:
                Tut8.SetActive(false);
                Tut9.SetActive(true);
                TutCharacterListPointer.SetActive(false);
                break;
            case 8:

                Tut9.SetActive(false);
                Tut10.SetActive(true);
                break;
            case 9:
                Tut10.SetActive(false);
                Tut11.SetActive(true);
                TutBasicsPanel.transform.GetChild(4).gameObject.SetActive(true);
                break;
            case 10:
                Tut11.SetActive(false);
                Tut12.SetActive(true);
                break;
            case 11:
                Tut12.SetActive(false);
                Tut13.SetActive(true);
                // The next-turn button and hourglass appear here so the player can be pointed at
                // them. The next step hides them again, and step 13 brings them back for good.
                Button_NextTurn.SetActive(true);
                Hourglass.SetActive(true);
                NextTurnSelectPointer.SetActive(true);
                break;
            case 12:
                Tut13.SetActive(false);
                Tut14.SetActive(true);
                NextTurnSelectPointer.SetActive(false);
                TutBasicsPanel.transform.GetChild(5).gameObject.SetActive(true);
                Button_NextTurn.SetActive(false);
                Hourglass.SetActive(false);
                break;
            case 13:
                Tut14.SetActive(false);
                Tut15.SetActive(true);
                TutBasicsPanel.transform.GetChild(6).gameObject.SetActive(true);
                TutBlockButtonsButInventory.SetActive(false);
                Button_NextTurn.SetActive(true);
                Hourglass.SetActive(true);
                break;
            case 14:
                Tut15.SetActive(false);
                Tut16.SetActive(true);
                break;
            case 15:
                Tut16.SetActive(false);
                TutBasicsPanel.SetActive(false);
                // The last step closes the basics panel, unlocks the "tutorial" achievement
                // through the SteamAchievements component, and sets the same skipedTutorial flag
                // that skipping sets.
                GetComponent<SteamAchievements>().SetUnlockAchievement("tutorial");

                skipedTutorial = true;
                break;
        }



    }
    /// <summary>
    /// Ends the tutorial from its first panel: restores the next-turn button and hourglass that the
    /// tutorial hides, sets skipedTutorial, and calls DisableTutorial.
    /// </summary>
    public void PressSkipTutorial() {

        Button_NextTurn.SetActive(true);
        Hourglass.SetActive(true);
        TutBlock.SetActive(false);
        Tut1.SetActive(false);
        skipedTutorial = true;
        DisableTutorial();

    }

    /// <summary>
    /// Returns true while any of the steps 4 to 10 or step 14 is shown.
    /// </summary>
    public bool BlockingMoveTutsActive() {
        if (Tut4.activeSelf || Tut5.activeSelf || Tut6.activeSelf || Tut7.activeSelf || Tut8.activeSelf || Tut9.activeSelf || Tut10.activeSelf || Tut14.activeSelf) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns true if any of the sixteen tutorial panels is active.
    /// </summary>
    public bool AnyTutorialActive() {
        if (Tut1.activeSelf ||
            Tut2.activeSelf ||
            Tut3.activeSelf ||
            Tut4.activeSelf ||
            Tut5.activeSelf ||
            Tut6.activeSelf ||
            Tut7.activeSelf ||
            Tut8.activeSelf ||
            Tut9.activeSelf ||
            Tut10.activeSelf ||
            Tut11.activeSelf ||
            Tut12.activeSelf ||
            Tut13.activeSelf ||
            Tut14.activeSelf ||
            Tut15.activeSelf ||
            Tut16.activeSelf) {

            return true;
        }
        return false;
    }

    /// <summary>
    /// Camp Related
    /// </summary>


    public void OnClick_SetEncampment() {
        // Building needs at least one action point, but this handler only opens question panel 2.
        // When no points are left, it shows the not-enough-action-points message instead.
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().actionPoints > 0)
        {


            soundClickSelect.Play();
            SetQuestionPanel(2);


        }
        else
        {
            SetMessageNotEnoughActionPoints();
        }
       
    }
    public void OnClick_AcceptBuildEncampment() {
        soundClickSelect.Play();
        buildEncampmentConfirmation.SetActive(false);
        // Sets the encampment level to 0 on the grid cell at the selected group's current
        // position, using currentPositionCell as the index into the grid.
        mapGenerator.GetGrid()[mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell].GetComponent<WalkableNodeCell>().SetPlayerEncampmentLevel(0);
    }
    public void OnClick_DenyBuildEncampment() {
        soundClickSelect.Play();
        buildEncampmentConfirmation.SetActive(false);
    }


    /// <summary>
    /// Toggles the encampment manager. It always hides the inventory and the attack dialog first,
    /// so those panels never overlap it.
    /// </summary>
    public void OnClick_ManageEncampment() {
        soundClickSelect.Play();
        InventoryUI.SetActive(false);
        AttackDialogPanelChoice.SetActive(false);
        if (EncampmentManagerPanel.activeSelf)
        {
            OnClick_CloseManageEncampment();
        }
        else {


            // The encampment tooltip is shown only when tooltips are on and it has not been shown
            // before. The assign-job tooltip is hidden in both cases.
            if ( hasShowTooltips && !alreadyShowTutorialEncampment ) {

                TooltipsTutorialEncampment.SetActive(true);
                TooltipsTutorialAssignJob.SetActive(false);
            }
            else {

                TooltipsTutorialEncampment.SetActive(false);
                TooltipsTutorialAssignJob.SetActive(false);
            }
            // The manager always opens on the buildings view, with storage hidden, before
            // RefreshEncampmentManager(false) fills it in.
            EncampmentBuildingsStuffHolder.SetActive(true);
            EncampmentStorageStuffHolder.SetActive(false);
            EncampmentManagerPanel.SetActive(true);
            RefreshEncampmentManager(false);

        }
      

    }

    public void RenameEncampment() {
        // Takes the camp name from the input field at child 2 of the manager panel and gives it to
        // auxCurrentLocation, which must already be set. It then leaves name-editing mode.
        auxCurrentLocation.GetComponent<Location>().SetCampName(EncampmentManagerPanel.transform.GetChild(2).GetComponent<InputField>().text);
        isNameEditing = false;
    }

    /// <summary>
    /// Splits the group's inventory: each resource item is added to the location at the group's
    /// cell, and every other item is kept in its original order. For example, [food, knife, water]
    /// sends food and water to the location and leaves [knife].
    /// </summary>
    public void StoreCharacterGroupResourcesOnStorage(GameObject thisCharacter) {
        List<Item> newItemList = new List<Item>();
        bool transferedSomething = false;
        for (int i = 0; i < thisCharacter.GetComponent<CharacterGroup>().GetItemsInInventory().Count; i++)
        {


            if (thisCharacter.GetComponent<CharacterGroup>().GetItemsInInventory()[i].isUseResource())
            {
                transferedSomething = true;
                mapGenerator.GetLocationWithThePoint(thisCharacter.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().AddResourceToLocation(thisCharacter.GetComponent<CharacterGroup>().GetItemsInInventory()[i]);
            }
            else {
                newItemList.Add(thisCharacter.GetComponent<CharacterGroup>().GetItemsInInventory()[i]);
            }
        }
        // The inventory is rebuilt after the loop instead of removing items during it, so the loop
        // index never skips an item.
        thisCharacter.GetComponent<CharacterGroup>().GetItemsInInventory().Clear();
        for (int i = 0; i < newItemList.Count; i++) {
            thisCharacter.GetComponent<CharacterGroup>().GetItemsInInventory().Add(newItemList[i]);
        }

        // The message appears only if at least one resource was moved.
        if (transferedSomething) {
            SetMessageResourcesWereStorage();
        }

    }
}

/*
 * Handles a group of player actions on the GameManager: moving selected items between an
 * encampment's storage and the selected group, toggling auto-feed and the scrap confirmation,
 * scrapping items, cycling through player groups, and a small text console with cheat commands.
 * Item transfer and scrapping work on index lists and auxiliary fields (encampmentSelectedItems,
 * auxIsToScrapStorageItem, auxIndexOnTheStorageToAction), and these must be filled before the
 * press handlers run. Timed visuals run as coroutines: morale and health icons, speech bubbles and
 * the losing fade. They tween UI children, found by fixed child index, with LeanTween and hide
 * them once the tweening ends. Each console message built here passes through
 * SetTextConsoleScrollCorrect, which appends a line, trims old lines and keeps the view scrolled
 * to the bottom.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour
{
    /// <summary>
    /// Moves the items whose indices are in encampmentSelectedItems from the side last selected
    /// (location storage or the selected group) to the other side. Copies are added to the
    /// destination first, and the source list is rebuilt afterwards without the selected indices.
    /// Removing first would shift the indices that the copy step reads.
    /// </summary>
    public void PressTransferItems()
    {
        this.soundClickSelect.Play();
        // Capacity is checked only when taking from storage. For example, a current carry of 8
        // with 3 selected and a max of 10 gives 11 > 10, so nothing moves and the can't-transfer
        // message is shown.
        if (this.wasStorageInventoryLastSelection && this.mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetCurrentMaxCarryValue() + this.encampmentSelectedItems.Count > this.mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetMaxCarryValue())
        {
            this.SetMessageCantTransfer();
            return;
        }
        // Each selected index is read against the source list, which is still unchanged at this
        // point. new Item(...) adds a separate Item built from the source item.
        for (int i = 0; i < this.encampmentSelectedItems.Count; i++)
        {
            if (this.wasStorageInventoryLastSelection)
            {
                this.mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Add(new Item(this.auxCurrentLocation.GetComponent<Location>().GetItemsInInventory()[this.encampmentSelectedItems[i]]));
            }
            if (this.wasGroupInventoryLastSelection)
            {
                this.auxCurrentLocation.GetComponent<Location>().GetItemsInInventory().Add(new Item(this.mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[this.encampmentSelectedItems[i]]));
            }
        }
        // list collects the source items to keep, in their original order.
        System.Collections.Generic.List<Item> list = new System.Collections.Generic.List<Item>();
        if (this.wasStorageInventoryLastSelection)
        {
            for (int i = 0; i < this.auxCurrentLocation.GetComponent<Location>().GetItemsInInventory().Count; i++)
            {
                bool flag = true;
                // The inner loop checks whether index i is among the selected ones. For example,
                // with selection {1,3} and five items, indices 0, 2 and 4 are kept.
                for (int j = 0; j < this.encampmentSelectedItems.Count; j++)
                {
                    if (i == this.encampmentSelectedItems[j])
                    {
                        flag = false;
                    }
                }
                if (flag)
                {
                    list.Add(this.auxCurrentLocation.GetComponent<Location>().GetItemsInInventory()[i]);
                }
            }
        }
        if (this.wasGroupInventoryLastSelection)
        {
            for (int i = 0; i < this.mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Count; i++)
            {
                bool flag2 = true;
                for (int k = 0; k < this.encampmentSelectedItems.Count; k++)
                {
                    if (i == this.encampmentSelectedItems[k])
                    {
                        flag2 = false;
                    }
                }
                if (flag2)
                {
                    list.Add(this.mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[i]);
                }
            }
        }
        // The source list is cleared and refilled in place with the kept items rather than being
        // replaced by a new list.
        if (this.wasStorageInventoryLastSelection)
        {
            this.auxCurrentLocation.GetComponent<Location>().GetItemsInInventory().Clear();
            for (int i = 0; i < list.Count; i++)
            {
                this.auxCurrentLocation.GetComponent<Location>().GetItemsInInventory().Add(list[i]);
            }
        }
        if (this.wasGroupInventoryLastSelection)
        {
            this.mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Clear();
            for (int i = 0; i < list.Count; i++)
            {
                this.mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().Add(list[i]);
            }
        }
        // Both panels are deselected and both flags reset, so the next transfer needs a fresh
        // selection. If neither flag was set, the press does nothing but this cleanup.
        this.DeselectAllEncampmentGroupInventoryItems();
        this.DeselectAllEncampmentStorageInventoryItems();
        this.wasStorageInventoryLastSelection = false;
        this.wasGroupInventoryLastSelection = false;
        this.encampmentSelectedItems.Clear();
        this.RefreshEncampmentStorageHolder();
    }

    /// <summary>
    /// Flips hasAutoFeed for the character at currentSelectedCharacterIndex in the selected group
    /// and writes ON or OFF into the label at child 26/3 of the stats panel. Does nothing when no
    /// group is selected.
    /// </summary>
    public void PressAutoFeed()
    {
        this.soundClickSelect.Play();
        if (this.mapGenerator.selectedCharacterGroup != null)
        {

            if (this.mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[this.currentSelectedCharacterIndex].hasAutoFeed)
            {
                this.characterStatsPanel.transform.GetChild(26).GetChild(3).GetComponent<Text>().text = "OFF";
                this.mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[this.currentSelectedCharacterIndex].hasAutoFeed = false;
                return;
            }
            
            this.characterStatsPanel.transform.GetChild(26).GetChild(3).GetComponent<Text>().text = "ON";
            this.mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[this.currentSelectedCharacterIndex].hasAutoFeed = true;
        }
    }

    /// <summary>
    /// Returns the manager-level autoFeed field, which is separate from the per-character
    /// hasAutoFeed toggled above.
    /// </summary>
    public bool GetHasAutoFeed()
    {
        return this.autoFeed;
    }

    public bool IsScrapConfirmation()
    {
        return this.scrapConfirmation;
    }

    /// <summary>
    /// value 0 turns scrap confirmation on and value 1 turns it off; any other value changes
    /// nothing. The chosen button (child 7 for on, 8 for off) gets the lighter background and white
    /// text while the other is dimmed. The choice is saved through ES2 to settings.txt under the
    /// scrapConfirmation tag.
    /// </summary>
    public void PressConfirmToScrap(int value)
    {
        if (value == 0)
        {
            this.EncampmentStorageStuffHolder.transform.GetChild(7).GetComponent<Image>().color = new Color(0.25f, 0.25f, 0.25f);
            this.EncampmentStorageStuffHolder.transform.GetChild(7).GetChild(0).GetComponent<Text>().color = new Color(1f, 1f, 1f);
            this.EncampmentStorageStuffHolder.transform.GetChild(8).GetComponent<Image>().color = new Color(0.125f, 0.125f, 0.125f);
            this.EncampmentStorageStuffHolder.transform.GetChild(8).GetChild(0).GetComponent<Text>().color = new Color(0.25f, 0.25f, 0.25f);
            this.scrapConfirmation = true;
            ES2.Save<bool>(true, "settings.txt?tag=scrapConfirmation");
        }
        if (value == 1)
        {
            this.EncampmentStorageStuffHolder.transform.GetChild(7).GetComponent<Image>().color = new Color(0.125f, 0.125f, 0.125f);
            this.EncampmentStorageStuffHolder.transform.GetChild(7).GetChild(0).GetComponent<Text>().color = new Color(0.25f, 0.25f, 0.25f);
            this.EncampmentStorageStuffHolder.transform.GetChild(8).GetComponent<Image>().color = new Color(0.25f, 0.25f, 0.25f);
            this.EncampmentStorageStuffHolder.transform.GetChild(8).GetChild(0).GetComponent<Text>().color = new Color(1f, 1f, 1f);
            this.scrapConfirmation = false;
            ES2.Save<bool>(false, "settings.txt?tag=scrapConfirmation");
        }
    }

    /// <summary>
    /// Scraps the item chosen through DisplayScrapConfirmationPanel, read from
    /// auxIsToScrapStorageItem and auxIndexOnTheStorageToAction, so those fields must be set before
    /// this runs. In both branches the item ID is recorded with AddScrappedItem on the current
    /// location before the item is removed at that index. This happens even when the item came from
    /// the group.
    /// </summary>
    public void PressConfirmScrapYes()
    {
        if (this.auxIsToScrapStorageItem)
        {
            this.auxCurrentLocation.GetComponent<Location>().AddScrappedItem(this.auxCurrentLocation.GetComponent<Location>().GetItemsInInventory()[this.auxIndexOnTheStorageToAction].GetItemID());
            this.auxCurrentLocation.GetComponent<Location>().GetItemsInInventory().RemoveAt(this.auxIndexOnTheStorageToAction);
            this.RefreshEncampmentStorageHolder();
            this.TooltipItemSlot.SetActive(false);
            this.GetScrapSound();
        }
        else
        {
            this.auxCurrentLocation.GetComponent<Location>().AddScrappedItem(this.mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory()[this.auxIndexOnTheStorageToAction].GetItemID());
            this.mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetItemsInInventory().RemoveAt(this.auxIndexOnTheStorageToAction);
            this.RefreshEncampmentStorageHolder();
            this.TooltipItemSlot.SetActive(false);
            this.GetScrapSound();
        }
        // Child 9 is the confirmation panel. It is hidden here whether it was shown or the call
        // came directly from DisplayScrapConfirmationPanel.
        this.EncampmentStorageStuffHolder.transform.GetChild(9).gameObject.SetActive(false);
    }

    /// <summary>
    /// Cancels by hiding the panel. The stored index and flag stay as they are until the next
    /// DisplayScrapConfirmationPanel call overwrites them.
    /// </summary>
    public void PressConfirmScrapNo()
    {
        this.EncampmentStorageStuffHolder.transform.GetChild(9).gameObject.SetActive(false);
    }

    /// <summary>
    /// boolValue true means the index points into location storage; false means it points into the
    /// selected group's inventory. With the scrap confirmation off the item is scrapped at once.
    /// </summary>
    public void DisplayScrapConfirmationPanel(bool boolValue, int intValue)
    {
        this.auxIsToScrapStorageItem = boolValue;
        this.auxIndexOnTheStorageToAction = intValue;
        if (!this.IsScrapConfirmation())
        {
            this.PressConfirmScrapYes();
            return;
        }
        // The Yes or No button resolves the scrap later using the index stored above, so the
        // inventory must not be reordered while the panel is open.
        this.EncampmentStorageStuffHolder.transform.GetChild(9).gameObject.SetActive(true);
    }

    /// <summary>
    /// Starts the coroutine by its name string, so renaming SetLoseBySurvivorsDeath would stop this
    /// call from finding it.
    /// </summary>
    public void SetEndingLoseBySurvivorsAllDeath()
    {
        base.StartCoroutine("SetLoseBySurvivorsDeath");
    }

    /// <summary>
    /// Waits one second in real time, so it still runs if Time.timeScale is zero, then deletes the
    /// save file and clears hasSavedGame before fading in. The fader and its child 3 tween to full
    /// alpha over one second. Child 4 appears only after child 3 has stopped tweening.
    /// </summary>
    private System.Collections.IEnumerator SetLoseBySurvivorsDeath()
    {
        yield return new WaitForSecondsRealtime(1f);
        ES2.Delete("savegame.txt");
        ES2.Save<bool>(false, "settings.txt?tag=hasSavedGame");
        this.BlackFader.SetActive(true);
        this.BlackFader.transform.GetChild(3).gameObject.SetActive(true);
        LeanTween.alpha(this.BlackFader.GetComponent<RectTransform>(), 1f, 1f);
        LeanTween.alpha(this.BlackFader.transform.GetChild(3).GetComponent<RectTransform>(), 1f, 1f);
        yield return new WaitUntil(() => !LeanTween.isTweening(this.BlackFader.transform.GetChild(3).gameObject));
        this.BlackFader.transform.GetChild(4).gameObject.SetActive(true);
    }

    /// <summary>
    /// Cycles the selection through the player's groups. currentPlayerGroupIndexSelected holds the
    /// index of the group to select next and is incremented after each selection. For example, with
    /// 3 groups and the value 3, the third branch wraps to group 0 and leaves the value at 1.
    /// Nothing happens when there are no player groups.
    /// </summary>
    public void SelectNextPlayerGroup()
    {
        int totalNumberOfPlayerGroups = this.mapGenerator.GetTotalNumberOfPlayerGroups();
        if (totalNumberOfPlayerGroups > 0)
        {
            // With no current selection, cycling restarts at group 0. Only this branch also
            // activates the group's characterGroupPlayerInfoUI.
            if (this.mapGenerator.selectedCharacterGroup == null)
            {
                this.mapGenerator.DeselectAnyCharacterGroup();
                this.DisableSplitJoinMode();
                this.DisableThrowItemMode();
                this.currentPlayerGroupIndexSelected = 0;
                GameObject gameObject = this.mapGenerator.ReturnListOfPlayerCharacterGroups()[this.currentPlayerGroupIndexSelected];
                gameObject.GetComponent<CharacterGroup>().SetSelectCharacter();
                gameObject.GetComponent<CharacterGroup>().characterGroupPlayerInfoUI.SetActive(true);
                this.mapGenerator.selectedCharacterGroup = gameObject;
                this.mapGenerator.HasSelectedPlayerCharacterGroup = true;
                this.ShowAndRefreshCharacterGroupInfo(gameObject);
                // The camera target is moved to 60 units above the group so the RTS camera centers
                // on it.
                Camera.main.GetComponent<CameraRTS>().target.transform.position = gameObject.transform.position + new Vector3(0f, 60f, 0f);
                this.currentPlayerGroupIndexSelected++;
                return;
            }
            // Selects the group at the stored index while it is still within the current group
            // count.
            if (this.currentPlayerGroupIndexSelected < totalNumberOfPlayerGroups)
            {
                this.mapGenerator.DeselectAnyCharacterGroup();
                this.DisableSplitJoinMode();
                this.DisableThrowItemMode();
                GameObject gameObject = this.mapGenerator.ReturnListOfPlayerCharacterGroups()[this.currentPlayerGroupIndexSelected];
                gameObject.GetComponent<CharacterGroup>().SetSelectCharacter();
                this.mapGenerator.selectedCharacterGroup = gameObject;
                this.mapGenerator.HasSelectedPlayerCharacterGroup = true;
                this.ShowAndRefreshCharacterGroupInfo(gameObject);
                Camera.main.GetComponent<CameraRTS>().target.transform.position = gameObject.transform.position + new Vector3(0f, 60f, 0f);
                this.currentPlayerGroupIndexSelected++;
                return;
            }
            // Past the last group, wrap to the first one.
            this.mapGenerator.DeselectAnyCharacterGroup();
            this.DisableSplitJoinMode();
            this.DisableThrowItemMode();
            this.currentPlayerGroupIndexSelected = 0;
            GameObject gameObject2 = this.mapGenerator.ReturnListOfPlayerCharacterGroups()[this.currentPlayerGroupIndexSelected];
            gameObject2.GetComponent<CharacterGroup>().SetSelectCharacter();
            this.mapGenerator.selectedCharacterGroup = gameObject2;
            this.mapGenerator.HasSelectedPlayerCharacterGroup = true;
            this.ShowAndRefreshCharacterGroupInfo(gameObject2);
            Camera.main.GetComponent<CameraRTS>().target.transform.position = gameObject2.transform.position + new Vector3(0f, 60f, 0f);
            this.currentPlayerGroupIndexSelected++;
        }
    }

    /// <summary>
    /// The player encampment's locationPosition is used as a child index of the map generator's
    /// transform to find the tile. The camera target is then placed 60 units above that tile.
    /// </summary>
    public void SelectHomePoint()
    {
        this.soundClickSelect.Play();
        Camera.main.GetComponent<CameraRTS>().target.transform.position = this.mapGenerator.transform.GetChild(this.mapGenerator.GetPlayerEncampment().GetComponent<Location>().locationPosition).transform.position + new Vector3(0f, 60f, 0f);
    }

    /// <summary>
    /// Compares the typed text exactly and case-sensitively against three commands. SeeAll reveals
    /// all groups and removes fog, while SetCheatsOn and SetCheatsOff show or hide the cheats
    /// button. Any other text is ignored. In every case the InputField on the parent is cleared and
    /// the input window closed.
    /// </summary>
    public void InputText()
    {
        if (this.TextInputed.GetComponent<Text>().text == "SeeAll")
        {
            this.mapGenerator.ShowAllCharacterGroups();
            this.mapGenerator.RemoveFog();
            this.SetMessageFromConsole("Everything is visible");
        }
        if (this.TextInputed.GetComponent<Text>().text == "SetCheatsOn")
        {
            this.ButtonCheats.SetActive(true);
        }
        if (this.TextInputed.GetComponent<Text>().text == "SetCheatsOff")
        {
            this.ButtonCheats.SetActive(false);
        }
        this.TextInputed.transform.parent.GetComponent<InputField>().text = "";
        this.InputCodeField.SetActive(false);
    }

    /// <summary>
    /// Sends the message through the coroutine that appends, trims and scrolls the console.
    /// </summary>
    public void SetMessageFromConsole(string message)
    {
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(message));
    }

    public void SetMoraleLevelOnThisChar(int characterPos, bool isRising)
    {
        base.StartCoroutine(this.SetMoraleDisplay(characterPos, isRising));
    }

    /// <summary>
    /// Plays the morale arrow on child 21 of the character's card. Rising uses sprite 0 in green
    /// and moves from y 0 up to y 25; falling uses sprite 1 in red and moves from y 25 down to 0.
    /// Setting the color with alpha 1 undoes the fade left by a previous run.
    /// </summary>
    private System.Collections.IEnumerator SetMoraleDisplay(int characterPos, bool isRising)
    {
        float tweenTime = 1.6f;
        if (isRising)
        {
            this.characterGroupListingList[characterPos].transform.GetChild(21).GetComponent<Image>().sprite = this.moralRisingSprites[0];
            this.characterGroupListingList[characterPos].transform.GetChild(21).GetComponent<Image>().color = new Color(0.4f, 0.68235296f, 0.16470589f, 1f);
            this.characterGroupListingList[characterPos].transform.GetChild(21).GetComponent<RectTransform>().anchoredPosition = new Vector2(-15f, 0f);
            this.characterGroupListingList[characterPos].transform.GetChild(21).gameObject.SetActive(true);
            // Alpha fades to 0 over the second half only: with tweenTime 1.6, the fade waits 0.8 s
            // and lasts 0.8 s, so it ends together with the 1.6 s move.
            LeanTween.alpha(this.characterGroupListingList[characterPos].transform.GetChild(21).GetComponent<RectTransform>(), 0f, tweenTime / 2f).setDelay(tweenTime / 2f);
            LeanTween.move(this.characterGroupListingList[characterPos].transform.GetChild(21).GetComponent<RectTransform>(), new Vector3(-15f, 25f, 0f), tweenTime);
        }
        else
        {
            this.characterGroupListingList[characterPos].transform.GetChild(21).GetComponent<Image>().sprite = this.moralRisingSprites[1];
            this.characterGroupListingList[characterPos].transform.GetChild(21).GetComponent<Image>().color = new Color(0.68235296f, 0.16470589f, 0.16470589f, 1f);
            this.characterGroupListingList[characterPos].transform.GetChild(21).GetComponent<RectTransform>().anchoredPosition = new Vector2(-15f, 25f);
            this.characterGroupListingList[characterPos].transform.GetChild(21).gameObject.SetActive(true);
            LeanTween.alpha(this.characterGroupListingList[characterPos].transform.GetChild(21).GetComponent<RectTransform>(), 0f, tweenTime / 2f).setDelay(tweenTime / 2f);
            LeanTween.move(this.characterGroupListingList[characterPos].transform.GetChild(21).GetComponent<RectTransform>(), new Vector3(-15f, 0f, 0f), tweenTime);
        }
        // Waits until no tween is left on the icon, then hides it so the next call can reuse it.
        yield return new WaitUntil(() => !LeanTween.isTweening(this.characterGroupListingList[characterPos].transform.GetChild(21).gameObject));
        this.characterGroupListingList[characterPos].transform.GetChild(21).gameObject.SetActive(false);
        yield break;
    }

    public void SetHealthEffectOnThisChar(int characterPos)
    {
        base.StartCoroutine(this.SethealthEffectDisplay(characterPos));
    }

    /// <summary>
    /// Same pattern as SetMoraleDisplay, here for the red health icon on child 22, which rises from
    /// (0,0) toward (0,30) while fading out over its last 0.8 s.
    /// </summary>
    private System.Collections.IEnumerator SethealthEffectDisplay(int characterPos)
    {
        float tweenTime = 1.6f;
        this.characterGroupListingList[characterPos].transform.GetChild(22).GetComponent<Image>().color = new Color(0.7647059f, 0f, 0f, 1f);
        this.characterGroupListingList[characterPos].transform.GetChild(22).GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, 0f);
        this.characterGroupListingList[characterPos].transform.GetChild(22).gameObject.SetActive(true);
        LeanTween.alpha(this.characterGroupListingList[characterPos].transform.GetChild(22).GetComponent<RectTransform>(), 0f, tweenTime / 2f).setDelay(tweenTime / 2f);
        LeanTween.move(this.characterGroupListingList[characterPos].transform.GetChild(22).GetComponent<RectTransform>(), new Vector3(0f, 30f, 0f), tweenTime);
        yield return new WaitUntil(() => !LeanTween.isTweening(this.characterGroupListingList[characterPos].transform.GetChild(22).gameObject));
        this.characterGroupListingList[characterPos].transform.GetChild(22).gameObject.SetActive(false);
        yield break;
    }

    public void SetPhilosoferSpeech(int positionOfTheCharacter)
    {
        // Random.Range with ints excludes the upper bound, so this picks index 0 to 7 and
        // philosopherSpeeches needs at least 8 entries. This path neither checks nor sets
        // isRunningASpeech, but the coroutine clears it when done.
        this.characterGroupListingList[positionOfTheCharacter].transform.GetChild(20).GetChild(0).GetComponent<Text>().text = this.philosopherSpeeches[UnityEngine.Random.Range(0, 8)];
        base.StartCoroutine(this.SetSpeechTestInCharacterPosition(positionOfTheCharacter));
    }

    public void SetPriestSpeech(int positionOfTheCharacter)
    {
        // Picks index 0 to 4, so priestSpeeches needs at least 5 entries.
        this.characterGroupListingList[positionOfTheCharacter].transform.GetChild(20).GetChild(0).GetComponent<Text>().text = this.priestSpeeches[UnityEngine.Random.Range(0, 5)];
        base.StartCoroutine(this.SetSpeechTestInCharacterPosition(positionOfTheCharacter));
    }

    public void SetCharacterCardSpeech(int positionOfTheCharacter, string speechToPut)
    {
        // Skips the speech in three cases: the index is -1, this card's bubble (child 20) is
        // already visible, or any speech is running on any card. isRunningASpeech allows one
        // bubble at a time until the coroutine clears it.
        if (positionOfTheCharacter != -1 && !this.characterGroupListingList[positionOfTheCharacter].transform.GetChild(20).gameObject.activeSelf && !isRunningASpeech)
        {
            this.characterGroupListingList[positionOfTheCharacter].transform.GetChild(20).GetChild(0).GetComponent<Text>().text = speechToPut;
            this.isRunningASpeech = true;
            base.StartCoroutine(this.SetSpeechTestInCharacterPosition(positionOfTheCharacter));
        }
    }

    /// <summary>
    /// Shows child 20 as a speech bubble whose text the caller has already set. It waits 1 s in
    /// scaled time, starts fully transparent and fades bubble and text in over 0.5 s. After holding
    /// for 8 s it fades out over 0.5 s, then hides the bubble and clears isRunningASpeech, about 10
    /// s in all.
    /// </summary>
    private System.Collections.IEnumerator SetSpeechTestInCharacterPosition(int positionOfTheCharacter)
    {
        yield return new WaitForSeconds(1f);
        this.characterGroupListingList[positionOfTheCharacter].transform.GetChild(20).GetComponent<Image>().color = new Color(1f, 1f, 1f, 0f);
        this.characterGroupListingList[positionOfTheCharacter].transform.GetChild(20).GetChild(0).GetComponent<Text>().color = new Color(0f, 0f, 0f, 0f);
        this.characterGroupListingList[positionOfTheCharacter].transform.GetChild(20).gameObject.SetActive(true);
        LeanTween.alphaText(this.characterGroupListingList[positionOfTheCharacter].transform.GetChild(20).GetChild(0).GetComponent<RectTransform>(), 1f, 0.5f);
        LeanTween.alpha(this.characterGroupListingList[positionOfTheCharacter].transform.GetChild(20).GetComponent<RectTransform>(), 1f, 0.5f);
        yield return new WaitForSeconds(8f);
        LeanTween.alphaText(this.characterGroupListingList[positionOfTheCharacter].transform.GetChild(20).GetChild(0).GetComponent<RectTransform>(), 0f, 0.5f);
        LeanTween.alpha(this.characterGroupListingList[positionOfTheCharacter].transform.GetChild(20).GetComponent<RectTransform>(), 0f, 0.5f);
        // Waits on tweens of the bubble object itself; the text fade runs on its child with the
        // same 0.5 s duration.
        yield return new WaitUntil(() => !LeanTween.isTweening(this.characterGroupListingList[positionOfTheCharacter].transform.GetChild(20).gameObject));
        this.characterGroupListingList[positionOfTheCharacter].transform.GetChild(20).gameObject.SetActive(false);
        this.isRunningASpeech = false;
        yield break;
    }

    public void SetCharacterTalkFoundWeapon(int indexOfCharThatFound)
    {
        // Picks entry 0 to 3 of foundWeapon.
        this.SetCharacterCardSpeech(indexOfCharThatFound, this.foundWeapon[UnityEngine.Random.Range(0, 4)]);
    }

    public void SetCharacterTalkBoom()
    {
        // The speaker comes from ReturnRandomAliveCharIndex, and SetCharacterCardSpeech skips the
        // index -1.
        this.SetCharacterCardSpeech(this.mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex(), this.explosionBoom[0]);
    }

    public void SetPoliticianSpeech(int charPos)
    {
        this.SetCharacterCardSpeech(charPos, this.politicianTalk[0]);
    }

    public void SetPoliticianEatSpeech(int charPos)
    {
        // Range(1, 3) yields 1 or 2, leaving entry 0 for SetPoliticianSpeech.
        this.SetCharacterCardSpeech(charPos, this.politicianTalk[UnityEngine.Random.Range(1, 3)]);
    }

    /// <summary>
    /// Has one random alive character speak a random chat line, which may name a second character.
    /// </summary>
    public void SetCharacterRandomTalk()
    {
        int num = this.mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex();
        int num2 = this.mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex();
        // Redraws until the two indices differ, so the group must have at least two alive
        // characters or this loop never ends.
        while (num == num2)
        {
            num2 = this.mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ReturnRandomAliveCharIndex();
        }
        // num3 is 0 to 4. Values 0 and 2 put the other character's name before the line, 1 puts it
        // after, and 3 or 4 use the line alone, so randomChat needs at least 5 entries.
        int num3 = UnityEngine.Random.Range(0, 5);
        if (num3 < 3)
        {
            string str = this.mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ListOfAliveCharacters()[num2].CharacterName;
            switch (num3)
            {
                case 0:
                    this.SetCharacterCardSpeech(num, str + this.randomChat[num3]);
                    break;
                case 1:
                    this.SetCharacterCardSpeech(num, this.randomChat[num3] + str);
                    break;
                case 2:
                    this.SetCharacterCardSpeech(num, str + this.randomChat[num3]);
                    break;
            }
        }
        else
        {
            this.SetCharacterCardSpeech(num, this.randomChat[num3]);
        }
    }

    /// <summary>
    /// Swaps the console window for its maximize button.
    /// </summary>
    public void OnClick_MinimizeConsole()
    {
        this.soundClickSelect.Play();
        this.MaximizeConsole.SetActive(true);
        this.ConsoleWindow.SetActive(false);
    }

    public void OnClick_MaximizeConsole()
    {
        this.soundClickSelect.Play();
        this.MaximizeConsole.SetActive(false);
        this.ConsoleWindow.SetActive(true);
        // Reopening jumps the console to its newest line.
        this.ConsoleTextScrollRect.GetComponent<ScrollRect>().verticalNormalizedPosition = 0f;
    }

    /// <summary>
    /// Appends textToAdd as a new line. Past 50 lines the first two lines are dropped. For example,
    /// 51 lines keep indices 2 to 50, which gives 49 lines joined with newlines and no trailing
    /// newline.
    /// </summary>
    private System.Collections.IEnumerator SetTextConsoleScrollCorrect(string textToAdd)
    {
        this.ConsoleText.GetComponent<Text>().text = this.ConsoleText.GetComponent<Text>().text + "\n" + textToAdd;
        string[] lines = this.ConsoleText.GetComponent<Text>().text.Split(new char[]
        {
            '\n'
        });
        string text = "";
        if (lines.Length > 50)
        {
            for (int i = 0; i < lines.Length; i++)
            {
                if (i == 2)
                {
                    text = text + lines[i] + "\n";
                }
                else if (i > 2)
                {
                    if (i == lines.Length - 1)
                    {
                        text += lines[i];
                    }
                    else
                    {
                        text = text + lines[i] + "\n";
                    }
                }
            }
            this.ConsoleText.GetComponent<Text>().text = text;
        }
        // Scrolls to the bottom now and again one frame later, after the layout has had a chance
        // to rebuild for the longer text, so the newest line stays in view.
        this.ConsoleTextScrollRect.GetComponent<ScrollRect>().verticalNormalizedPosition = 0f;
        yield return null;
        this.ConsoleTextScrollRect.GetComponent<ScrollRect>().verticalNormalizedPosition = 0f;
        yield break;
    }

    /// <summary>
    /// Builds a red rich-text line in Chinese, Spanish or Portuguese. For any other language t
    /// stays empty, and an empty line is appended to the console.
    /// </summary>
    public void SetMessageCharacterKilledByZombification(CharacterStats thisCharacter)
    {
        string t = "";
        if (this.language == Language.Chinese)
        {
            t = "<color=#ff0002>" + thisCharacter.CharacterName + "死于丧尸感染</color>";
        }
        if (this.language == Language.Spanish)
        {
            t = "<color=#ff0002>" + thisCharacter.CharacterName + " ha sucumbido a la infección zombie</color>";
        }
        if (this.language == Language.Portuguese)
        {
            t = "<color=#ff0002>" + thisCharacter.CharacterName + " sucumbiu à infecção zumbi</color>";
        }
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(t));
    }

    /// <summary>
    /// Shows the attack kill count in white after the translated label.
    /// </summary>
    public void SetKilledZombiesConsoleMessage(int killedZombies)
    {
        string t = "";
        if (this.language == Language.Chinese)
        {
            t = "进攻而亡的丧尸数量:  <color=#FFFFFFFF>" + killedZombies + "</color>";
        }
        if (this.language == Language.Spanish)
        {
            t = "Zombies muertos en el ataque:  <color=#FFFFFFFF>" + killedZombies + "</color>";
        }
        if (this.language == Language.Portuguese)
        {
            t = "Zumbis mortos no ataque:  <color=#FFFFFFFF>" + killedZombies + "</color>";
        }
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(t));
    }

    /// <summary>
    /// Reports damage dealt to the brute, with the number in white, using the same language
    /// selection as the kill messages.
    /// </summary>
    public void SetDamageDoneToBruteZombie(int healthTaken)
    {
        string t = "";
        if (this.language == Language.Chinese)
        {
            t = "Damage done to Zombie Brute:  <color=#FFFFFFFF>" + healthTaken + "</color>";
        }
        if (this.language == Language.Spanish)
        {
            t = "Daños al zombie bruto:  <color=#FFFFFFFF>" + healthTaken + "</color>";
        }
        if (this.language == Language.Portuguese)
        {
            t = "Dano ao zumbi brutamontes:  <color=#FFFFFFFF>" + healthTaken + "</color>";
        }
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(t));
    }

    /// <summary>
    /// Kill count while defending, formatted like the attack version.
    /// </summary>
    public void SetKilledZombiesDefendingConsoleMessage(int killedZombies)
    {
        string t = "";
        if (this.language == Language.Chinese)
        {
            t = "防守而亡的丧尸数量:  <color=#FFFFFFFF>" + killedZombies + "</color>";
        }
        if (this.language == Language.Spanish)
        {
            t = "Zombies muertos mientras defendían:  <color=#FFFFFFFF>" + killedZombies + "</color>";
        }
        if (this.language == Language.Portuguese)
        {
            t = "Zumbis mortos enquanto defendendo:  <color=#FFFFFFFF>" + killedZombies + "</color>";
        }
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(t));
    }

    /// <summary>
    /// Defending variant of the brute damage message.
    /// </summary>
    public void SetDamageDoneToBruteZombieDefendind(int healthTaken)
    {
        string t = "";
        if (this.language == Language.Chinese)
        {
            t = "Damage to Zombie Brute while defending:  <color=#FFFFFFFF>" + healthTaken + "</color>";
        }
        if (this.language == Language.Spanish)
        {
            t = "Daños al zombie bruto mientras defendían: <color=#FFFFFFFF>" + healthTaken + "</color>";
        }
        if (this.language == Language.Portuguese)
        {
            t = "Dano ao Zumbi brutamontes enquanto defendendo:  <color=#FFFFFFFF>" + healthTaken + "</color>";
        }
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(t));
    }

    /// <summary>
    /// Yellow line reporting that the character was bitten.
    /// </summary>
    public void SetMessageWasInfected(int indexOfCharacter, CharacterStats thisCharacter)
    {
        string t = "";
        if (this.language == Language.Chinese)
        {
            t = "<color=#ffdb00>" + thisCharacter.CharacterName + "被丧尸咬了</color>";
        }
        if (this.language == Language.Spanish)
        {
            t = "<color=#ffdb00>" + thisCharacter.CharacterName + " fue mordido por un zombie</color>";
        }
        if (this.language == Language.Portuguese)
        {
            t = "<color=#ffdb00>" + thisCharacter.CharacterName + " foi mordido por um zumbi</color>";
        }
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(t));
    }

    /// <summary>
    /// Green line. GetIsFemale picks the gendered wording before the language branch.
    /// </summary>
    public void SetMessageisImuneToVirus(int indexOfCharacter, CharacterStats thisCharacter)
    {
        string t = "";
        if (thisCharacter.GetIsFemale())
        {
            if (this.language == Language.Chinese)
            {
                t = "<color=#087B00>" + thisCharacter.CharacterName + "虽然被丧尸咬了，但她对这种病毒免疫。</color>";
            }
            if (this.language == Language.Spanish)
            {
                t = "<color=#087B00>" + thisCharacter.CharacterName + " mordida por un zombie, pero es inmune al virus.</color>";
            }
            if (this.language == Language.Portuguese)
            {
                t = "<color=#087B00>" + thisCharacter.CharacterName + " mordida por um zumbi, mas é imune ao vírus.</color>";
            }
        }
        else
        {
            if (this.language == Language.Chinese)
            {
                t = "<color=#087B00>" + thisCharacter.CharacterName + "虽然被丧尸咬了，但他对这种病毒免疫。</color>";
            }
            if (this.language == Language.Spanish)
            {
                t = "<color=#087B00>" + thisCharacter.CharacterName + " mordido por un zombie, pero es inmune al virus.</color>";
            }
            if (this.language == Language.Portuguese)
            {
                t = "<color=#087B00>" + thisCharacter.CharacterName + " mordido por um zumbi, mas ele é imune ao vírus.</color>";
            }
        }
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(t));
    }

    /// <summary>
    /// Reddish line warning about the character's low health.
    /// </summary>
    public void SetMessageLowHealth(int indexOfCharacter, CharacterStats thisCharacter)
    {
        string t = "";
        if (this.language == Language.Chinese)
        {
            t = "<color=#ad4041>" + thisCharacter.CharacterName + "的生命值较低</color>";
        }
        if (this.language == Language.Spanish)
        {
            t = "<color=#ad4041>" + thisCharacter.CharacterName + " tiene poco de Salud</color>";
        }
        if (this.language == Language.Portuguese)
        {
            t = "<color=#ad4041>" + thisCharacter.CharacterName + " está com pouca Vida</color>";
        }
        base.StartCoroutine(this.SetTextConsoleScrollCorrect(t));
    }
}

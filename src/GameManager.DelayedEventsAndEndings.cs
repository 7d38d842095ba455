/*
 * Runs GameManager's delayed event triggers, the late save, panel refreshes, evacuation progress
 * bars, the two ending screens and the watch tower and wood house panels. Most coroutines wait a
 * short real-time delay and then call SetGameEvent with an event id and a character group. Each
 * such call is mirrored by SetInfoOnevent with the same values joined as "event;groupIndex;0". The
 * ending screens reuse the BlackFader object and its children 5 to 8. The sprite placed on child 5
 * later tells ContinuePlayingAfterEnding which follow-up event to raise. The two encampment panels
 * first hide all their cards, then fill the first inactive card for each matching character.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Gamelogic.Grids;

public partial class GameManager : MonoBehaviour
{
    #region EVENTS

    #region Instant Events

    /// <summary>
    /// Reads mapGenerator.selectedCharacterGroup only after the delay, so the event goes to
    /// whichever group is selected when the coroutine resumes, not when it was started.
    /// </summary>
    IEnumerator SetEventDelayed(int eventNumber)
    {
        // WaitForSecondsRealtime ignores Time.timeScale, so this delay elapses even while the game
        // is paused or slowed.
        yield return new WaitForSecondsRealtime(0.1f);
        SetGameEvent(eventNumber, mapGenerator.selectedCharacterGroup, 0);
        // Records the event in the form "event;groupIndex;0", for example event 211 on group index
        // 3 gives "211;3;0". The fields match the arguments passed to SetGameEvent just before.
        mapGenerator.SetInfoOnevent(eventNumber + ";" + mapGenerator.GetIndexOfCharacterGroupForSaving(mapGenerator.selectedCharacterGroup) + ";" + 0);
    }
    /// <summary>
    /// Same as the overload above, but the group is fixed by the caller when the coroutine starts,
    /// so a later change of selection does not redirect the event.
    /// </summary>
    IEnumerator SetEventDelayed(int eventNumber, GameObject thisCharGroup)
    {
        yield return new WaitForSecondsRealtime(0.1f);
        SetGameEvent(eventNumber, thisCharGroup, 0);
        mapGenerator.SetInfoOnevent(eventNumber + ";" + mapGenerator.GetIndexOfCharacterGroupForSaving(thisCharGroup) + ";" + 0);
    }
    /// <summary>
    /// Raises the event and records it first, and only then asks mapGenerator to generate the plane
    /// crash for the survivors in the rescue plane.
    /// </summary>
    IEnumerator SetDelayedCrashSurvivors(int eventNumber, GameObject thisCharGroup)
    {
        yield return new WaitForSecondsRealtime(0.1f);
        SetGameEvent(eventNumber, thisCharGroup, 0);
        mapGenerator.SetInfoOnevent(eventNumber + ";" + mapGenerator.GetIndexOfCharacterGroupForSaving(thisCharGroup) + ";" + 0);
        mapGenerator.GeneratePlaneCrashForSurvivorsInRescuePlane();
    }
    /// <summary>
    /// Same order as SetDelayedCrashSurvivors, ending with the chopper crash generation instead of
    /// the plane crash.
    /// </summary>
    IEnumerator SetDelayedChopperCrashSurvivors(int eventNumber, GameObject thisCharGroup)
    {
        yield return new WaitForSecondsRealtime(0.1f);
        SetGameEvent(eventNumber, thisCharGroup, 0);
        mapGenerator.SetInfoOnevent(eventNumber + ";" + mapGenerator.GetIndexOfCharacterGroupForSaving(thisCharGroup) + ";" + 0);
        mapGenerator.GenerateChopperCrashForSurvivorsInRescuePlane();
    }

    /// <summary>
    /// Scripted sequence of about 2.2 real-time seconds: it focuses the camera on the location,
    /// closes the encampment panel and hides the canvas, plays the location's CallEffect and the
    /// horde sound, then restores the canvas and sends every zombie toward the given point.
    /// </summary>
    IEnumerator FirstTimeZombieAllIn(PointyHexPoint thisPoint)
    {
        PointyHexPoint targetPoint = thisPoint;

        yield return new WaitForSecondsRealtime(0.1f);
        // Puts the camera target 60 units above the location at the point, the same offset the
        // other camera jumps in this class use.
        Camera.main.GetComponent<CameraRTS>().target.transform.position = mapGenerator.GetLocationWithThePoint(targetPoint).transform.position + new Vector3(0, 60, 0);
        OnClick_CloseManageEncampment();
        // The canvas stays hidden until the horde sound has started, so the UI is off during the
        // effect.
        canvas.SetActive(false);

        yield return new WaitForSecondsRealtime(0.2f);
        mapGenerator.GetLocationWithThePoint(targetPoint).GetComponent<Location>().CallEffect.SetActive(true);
        yield return new WaitForSecondsRealtime(1.5f);
        sound_ZombieHordeHuge.Play();
        yield return new WaitForSecondsRealtime(0.4f);
        canvas.SetActive(true);
        SetMessageRadioStrangeRadioBurst();
        // Zombies are redirected only after the radio message is set, at the very end of the
        // sequence.
        mapGenerator.TurnAllZombiesToAttackPlayerEncampment(targetPoint);
    }

    #endregion

    /// <summary>
    /// Writes the whole game state to "savegame.txt" after a 0.2 s real-time delay, while the
    /// "hasSavedGame" flag goes into the separate "settings.txt". Deleting savegame.txt first keeps
    /// the flag out of reach of that delete.
    /// </summary>
    IEnumerator SaveLateGame()
    {
        yield return new WaitForSecondsRealtime(0.2f);

        //SAVE GAME, INFO OF EACH ENTITY
        ES2.Delete("savegame.txt");

        // The three plane tags are written only once the emergency radio has happened, so the
        // delete above is what keeps an earlier save's plane values from surviving into this one.
        // The remaining save calls run in a fixed sequence: tiles, characters, locations, game
        // info, quests and rain.
        if (mapGenerator.alreadyPlaneEmergencyRadio)
        {
            ES2.Save(mapGenerator.alreadyPlaneEmergencyRadio, "savegame.txt?tag=" + "alreadyPlaneEmergencyRadio");
            ES2.Save(mapGenerator.planePlaneCrashTimer, "savegame.txt?tag=" + "planePlaneCrashTimer");
            ES2.Save(mapGenerator.alreadyPlaneCrashEvent, "savegame.txt?tag=" + "alreadyPlaneCrashEvent");
        }

        //SAVE A BOOLEAN TO KNOW IF THE GAME HAS ALREADY SAVED BEFORE TO SHOW THE CONTINUE MENU OPTION
        ES2.Save(true, "settings.txt?tag=" + "hasSavedGame");

        //all tiles objects
        mapGenerator.SaveTileObjects();

        //character unit data
        mapGenerator.SaveListOfCharacters();

        //info of the location cells, if they have explored or not, zombies or not, etc..
        mapGenerator.SaveLocationsAndTempObjectsObjects();

        //save the global game rules, days passed, etc..
        mapGenerator.SaveGameInfo();

        //save each quest
        mapGenerator.SaveQuests();

        //save if is raining or not
        mapGenerator.SaveRainState();
    }

    #region UI PANELS
    //refresh the info of the UI listing if is open
    public void RefreshUICharacterSelected()
    {
        // Refreshes the group listing only when both the card container and the selection UI are
        // open, a group is selected and that group supports the player encampment. The stats panel
        // check below is independent of this.
        if (CharacterUI_ContainerCharacterCards.activeSelf && CharacterSelectionUI.activeSelf)
        {
            if (mapGenerator.selectedCharacterGroup != null)
            {
                if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().SupportFaction == CharacterGroup.SupportFactionName.playerEncampment)
                {
                    ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                }
            }
        }

        if (characterStatsPanel.activeSelf)
        {
            RefreshCharacterStats();
        }
    }
    #endregion

    /// <summary>
    /// Starts the military evacuation countdown in quest slot 4 and shows its progress on
    /// RefuelPanel, whose child 0 is the label and child 2 the fill image.
    /// </summary>
    public void SetStartMilitaryEndingEvent(int startValue)
    {
        // GetQuests() is written through by index, so the value set here is what the fill below
        // and later refreshes read.
        GetQuests()[4] = startValue;
        RefuelPanel.SetActive(true);

        // Only these three languages replace the label. Any other language keeps whatever text the
        // label already has.
        if (language == Language.Chinese)
            RefuelPanel.transform.GetChild(0).GetComponent<Text>().text = "Refueling";
        if (language == Language.Spanish)
            RefuelPanel.transform.GetChild(0).GetComponent<Text>().text = "Repostaje";
        if (language == Language.Portuguese)
            RefuelPanel.transform.GetChild(0).GetComponent<Text>().text = "Reabastecimento";

        // The fill is the slot value divided by GetMaxTurnsEvacuationFInal1(). The dark red tint
        // set next tells this bar apart from the civilian one.
        RefuelPanel.transform.GetChild(2).GetComponent<Image>().fillAmount = GetQuests()[4] / mapGenerator.GetMaxTurnsEvacuationFInal1();
        RefuelPanel.transform.GetChild(2).GetComponent<Image>().color = new Color(0.5f, 0.25f, 0.25f);
    }
    /// <summary>
    /// Civilian counterpart of SetStartMilitaryEndingEvent, using quest slot 7 and an amber bar.
    /// Both write the same RefuelPanel, so whichever runs last sets the label, fill and color.
    /// </summary>
    public void SetStartCivilianEndingEvent(int startValue)
    {
        GetQuests()[7] = startValue;
        RefuelPanel.SetActive(true);

        if (language == Language.Chinese)
            RefuelPanel.transform.GetChild(0).GetComponent<Text>().text = "等待救援直升机";
        if (language == Language.Spanish)
            RefuelPanel.transform.GetChild(0).GetComponent<Text>().text = "Esperando el helicóptero de rescate";
        if (language == Language.Portuguese)
            RefuelPanel.transform.GetChild(0).GetComponent<Text>().text = "À espera de helicóptero de resgate";

        RefuelPanel.transform.GetChild(2).GetComponent<Image>().fillAmount = GetQuests()[7] / mapGenerator.GetMaxTurnsEvacuationFInal2();
        RefuelPanel.transform.GetChild(2).GetComponent<Image>().color = new Color(1, 0.75f, 0);
    }

    /// <summary>
    /// Shows the first ending over an opaque black BlackFader, with endingImageSprites[0] on child
    /// 5. That sprite is later compared in ContinuePlayingAfterEnding to choose event 105.
    /// </summary>
    public void SetFinal1Ending()
    {
        // Reports the "ending1" achievement through the SteamAchievements component on this same
        // GameObject.
        gameObject.GetComponent<SteamAchievements>().SetUnlockAchievement("ending1");

        BlackFader.SetActive(true);

        BlackFader.GetComponent<Image>().color = new Color(0, 0, 0, 1);

        BlackFader.transform.GetChild(5).GetComponent<Image>().sprite = endingImageSprites[0];
        BlackFader.transform.GetChild(5).GetComponent<Image>().color = new Color(1, 1, 1, 1);
        // Children 7 and 8 are given their dark grey color here but stay inactive until
        // SetFinal1Stuff turns them on.
        BlackFader.transform.GetChild(7).GetComponent<Image>().color = new Color(0.1764706f, 0.1764706f, 0.1764706f, 1);
        BlackFader.transform.GetChild(8).GetComponent<Image>().color = new Color(0.1764706f, 0.1764706f, 0.1764706f, 1);
        BlackFader.transform.GetChild(5).gameObject.SetActive(true);
        BlackFader.transform.GetChild(6).gameObject.SetActive(true);

        // Started by method name as a string, so renaming SetFinal1Stuff without updating this
        // string would keep the coroutine from being found.
        StartCoroutine("SetFinal1Stuff");
    }
    /// <summary>
    /// Uses scaled WaitForSeconds, unlike the event coroutines above, so it advances only while
    /// Time.timeScale is above zero. The order is a 2 s wait, a 1 s fade of child 6's text to full
    /// alpha, then a 1 s wait so children 7 and 8 appear once the fade has finished.
    /// </summary>
    IEnumerator SetFinal1Stuff()
    {
        yield return new WaitForSeconds(2.0f);
        LeanTween.textAlpha(BlackFader.transform.GetChild(6).GetComponent<RectTransform>(), 1f, 1f);
        yield return new WaitForSeconds(1.0f);

        BlackFader.transform.GetChild(7).gameObject.SetActive(true);
        BlackFader.transform.GetChild(8).gameObject.SetActive(true);
    }
    /// <summary>
    /// Same as SetFinal1Ending but with the "ending2" achievement and endingImageSprites[1], which
    /// leads ContinuePlayingAfterEnding to event 107.
    /// </summary>
    public void SetFinal2Ending()
    {
        gameObject.GetComponent<SteamAchievements>().SetUnlockAchievement("ending2");

        BlackFader.SetActive(true);

        BlackFader.GetComponent<Image>().color = new Color(0, 0, 0, 1);

        BlackFader.transform.GetChild(5).GetComponent<Image>().sprite = endingImageSprites[1];
        BlackFader.transform.GetChild(5).GetComponent<Image>().color = new Color(1, 1, 1, 1);
        BlackFader.transform.GetChild(7).GetComponent<Image>().color = new Color(0.1764706f, 0.1764706f, 0.1764706f, 1);
        BlackFader.transform.GetChild(8).GetComponent<Image>().color = new Color(0.1764706f, 0.1764706f, 0.1764706f, 1);
        BlackFader.transform.GetChild(5).gameObject.SetActive(true);
        BlackFader.transform.GetChild(6).gameObject.SetActive(true);

        StartCoroutine("SetFinal2Stuff");
    }
    /// <summary>
    /// Same timing as SetFinal1Stuff: 2 s, text fade over 1 s, 1 s, then children 7 and 8.
    /// </summary>
    IEnumerator SetFinal2Stuff()
    {
        yield return new WaitForSeconds(2.0f);
        LeanTween.textAlpha(BlackFader.transform.GetChild(6).GetComponent<RectTransform>(), 1f, 1f);
        yield return new WaitForSeconds(1.0f);

        BlackFader.transform.GetChild(7).gameObject.SetActive(true);
        BlackFader.transform.GetChild(8).gameObject.SetActive(true);
    }

    /// <summary>
    /// Short form of the end of FirstTimeZombieAllIn, with no camera move, effect or canvas
    /// handling.
    /// </summary>
    public void SetAllZombiesGoTo(PointyHexPoint thisPoint)
    {
        sound_ZombieHordeHuge.Play();
        mapGenerator.TurnAllZombiesToAttackPlayerEncampment(thisPoint);
    }

    //event buttons in event panel
    public void SetPendingEventQuest(int number)
    {
        // Stores the number on the button's TooltipScript, where SetEventByQuestLocation reads it
        // back when the button is pressed. This number is the link between the icon chosen here
        // and the event raised there.
        LocationButtonEvent.GetComponent<TooltipScript>().tooltipNumber = number;
        LocationPendingEventsPanel.SetActive(true);

        // Numbers 50 to 57 choose the icon: 50 uses sprite 6, 51 and 52 use 8, 53 to 56 use 1, and
        // 57 uses 12. Any other number leaves the previous icon in place.
        switch (number)
        {
            default:
                break;
            case 50:
                LocationButtonEvent.transform.GetChild(1).GetComponent<Image>().sprite = EventSprites[6];
                break;
            case 51:
                LocationButtonEvent.transform.GetChild(1).GetComponent<Image>().sprite = EventSprites[8];
                break;
            case 52:
                LocationButtonEvent.transform.GetChild(1).GetComponent<Image>().sprite = EventSprites[8];
                break;
            case 53:
                LocationButtonEvent.transform.GetChild(1).GetComponent<Image>().sprite = EventSprites[1];
                break;
            case 54:
                LocationButtonEvent.transform.GetChild(1).GetComponent<Image>().sprite = EventSprites[1];
                break;
            case 55:
                LocationButtonEvent.transform.GetChild(1).GetComponent<Image>().sprite = EventSprites[1];
                break;
            case 56:
                LocationButtonEvent.transform.GetChild(1).GetComponent<Image>().sprite = EventSprites[1];
                break;
            case 57:
                LocationButtonEvent.transform.GetChild(1).GetComponent<Image>().sprite = EventSprites[12];
                break;
        }
    }
    /// <summary>
    /// Does nothing while EventPanel is already open. Otherwise it maps the button's tooltip number
    /// to an event id for the selected group: 50→211, 51→231, 52→232, 53→241, 54→242, 55→244,
    /// 56→246, 57→213.
    /// </summary>
    public void SetEventByQuestLocation(GameObject thisButton)
    {
        if (!EventPanel.activeSelf)
        {
            switch (thisButton.GetComponent<TooltipScript>().tooltipNumber)
            {
                default:
                    break;
                case 50:
                    // Each case repeats the same three steps: raise the event, record it as
                    // "event;groupIndex;0", and move the camera 60 units above the selected
                    // group's current cell.
                    SetGameEvent(211, mapGenerator.selectedCharacterGroup, 0);
                    mapGenerator.SetInfoOnevent(211 + ";" + mapGenerator.GetIndexOfCharacterGroupForSaving(mapGenerator.selectedCharacterGroup) + ";" + 0);
                    Camera.main.GetComponent<CameraRTS>().target.transform.position = mapGenerator.GetLocationWithThePoint(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell).transform.position + new Vector3(0, 60, 0);
                    break;
                case 51:
                    SetGameEvent(231, mapGenerator.selectedCharacterGroup, 0);
                    mapGenerator.SetInfoOnevent(231 + ";" + mapGenerator.GetIndexOfCharacterGroupForSaving(mapGenerator.selectedCharacterGroup) + ";" + 0);
                    Camera.main.GetComponent<CameraRTS>().target.transform.position = mapGenerator.GetLocationWithThePoint(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell).transform.position + new Vector3(0, 60, 0);
                    break;
                case 52:
                    SetGameEvent(232, mapGenerator.selectedCharacterGroup, 0);
                    mapGenerator.SetInfoOnevent(232 + ";" + mapGenerator.GetIndexOfCharacterGroupForSaving(mapGenerator.selectedCharacterGroup) + ";" + 0);
                    Camera.main.GetComponent<CameraRTS>().target.transform.position = mapGenerator.GetLocationWithThePoint(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell).transform.position + new Vector3(0, 60, 0);
                    break;
                case 53:
                    SetGameEvent(241, mapGenerator.selectedCharacterGroup, 0);
                    mapGenerator.SetInfoOnevent(241 + ";" + mapGenerator.GetIndexOfCharacterGroupForSaving(mapGenerator.selectedCharacterGroup) + ";" + 0);
                    Camera.main.GetComponent<CameraRTS>().target.transform.position = mapGenerator.GetLocationWithThePoint(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell).transform.position + new Vector3(0, 60, 0);
                    break;
                case 54:
                    SetGameEvent(242, mapGenerator.selectedCharacterGroup, 0);
                    mapGenerator.SetInfoOnevent(242 + ";" + mapGenerator.GetIndexOfCharacterGroupForSaving(mapGenerator.selectedCharacterGroup) + ";" + 0);
                    Camera.main.GetComponent<CameraRTS>().target.transform.position = mapGenerator.GetLocationWithThePoint(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell).transform.position + new Vector3(0, 60, 0);
                    break;
                case 55:
                    SetGameEvent(244, mapGenerator.selectedCharacterGroup, 0);
                    mapGenerator.SetInfoOnevent(244 + ";" + mapGenerator.GetIndexOfCharacterGroupForSaving(mapGenerator.selectedCharacterGroup) + ";" + 0);
                    Camera.main.GetComponent<CameraRTS>().target.transform.position = mapGenerator.GetLocationWithThePoint(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell).transform.position + new Vector3(0, 60, 0);
                    break;
                case 56:
                    SetGameEvent(246, mapGenerator.selectedCharacterGroup, 0);
                    mapGenerator.SetInfoOnevent(246 + ";" + mapGenerator.GetIndexOfCharacterGroupForSaving(mapGenerator.selectedCharacterGroup) + ";" + 0);
                    Camera.main.GetComponent<CameraRTS>().target.transform.position = mapGenerator.GetLocationWithThePoint(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell).transform.position + new Vector3(0, 60, 0);
                    break;
                case 57:
                    SetGameEvent(213, mapGenerator.selectedCharacterGroup, 0);
                    mapGenerator.SetInfoOnevent(213 + ";" + mapGenerator.GetIndexOfCharacterGroupForSaving(mapGenerator.selectedCharacterGroup) + ";" + 0);
                    Camera.main.GetComponent<CameraRTS>().target.transform.position = mapGenerator.GetLocationWithThePoint(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell).transform.position + new Vector3(0, 60, 0);
                    break;
            }
        }
    }

    /// <summary>
    /// Deletes the save file and sets "hasSavedGame" to false before starting the ExitGameplay
    /// coroutine by name, so a finished game cannot be resumed from the save.
    /// </summary>
    public void PressBackToMenuFromEnding()
    {
        ES2.Delete("savegame.txt");
        ES2.Save(false, "settings.txt?tag=" + "hasSavedGame");

        StartCoroutine("ExitGameplay");
    }
    /// <summary>
    /// Plays the click sound and starts ContinuePlayingAfterEnding by name. That coroutine closes
    /// the ending screen and raises the follow-up event.
    /// </summary>
    public void PressContinuePlayingAfterEnding()
    {
        soundClickSelect.Play();
        StartCoroutine("ContinuePlayingAfterEnding");
    }
    /// <summary>
    /// Reverses the ending screen step by step and then resumes play with a follow-up event. Which
    /// event is chosen depends on the sprite left on child 5 by SetFinal1Ending or SetFinal2Ending.
    /// </summary>
    IEnumerator ContinuePlayingAfterEnding()
    {
        // Children 7 and 8 are hidden first so they cannot be pressed again while the screen
        // fades.
        BlackFader.transform.GetChild(7).gameObject.SetActive(false);
        BlackFader.transform.GetChild(8).gameObject.SetActive(false);
        LeanTween.textAlpha(BlackFader.transform.GetChild(6).GetComponent<RectTransform>(), 0f, 0.8f);
        // Polls each frame until no tween runs on child 6, then deactivates it. Without this wait
        // the text would vanish before its 0.8 s fade ends.
        yield return new WaitUntil(() => LeanTween.isTweening(BlackFader.transform.GetChild(6).gameObject) == false);
        BlackFader.transform.GetChild(6).gameObject.SetActive(false);
        yield return new WaitForSeconds(1.0f);
        // The background and the ending image fade together over 2 s. Only BlackFader's own tweens
        // are awaited before it is deactivated.
        LeanTween.alpha(BlackFader.GetComponent<RectTransform>(), 0f, 2f);
        LeanTween.alpha(BlackFader.transform.GetChild(5).GetComponent<RectTransform>(), 0f, 2f);
        yield return new WaitUntil(() => LeanTween.isTweening(BlackFader) == false);
        BlackFader.SetActive(false);
        // The sprite acts as the record of which ending was shown. Ending 1 raises event 105 for
        // the group at the airport point, and ending 2 raises event 107 for the group at the city
        // point, each recorded and focused 60 units above that group.
        if (BlackFader.transform.GetChild(5).GetComponent<Image>().sprite == endingImageSprites[0])
        {
            //set the promt event of the plane
            SetGameEvent(105, mapGenerator.ReturnCharacterGroupIn(mapGenerator.GetAirportPoint()), 0);
            mapGenerator.SetInfoOnevent(105 + ";" + mapGenerator.GetIndexOfCharacterGroupForSaving(mapGenerator.ReturnCharacterGroupIn(mapGenerator.GetAirportPoint())) + ";" + 0);
            Camera.main.GetComponent<CameraRTS>().target.transform.position = mapGenerator.ReturnCharacterGroupIn(mapGenerator.GetAirportPoint()).transform.position + new Vector3(0, 60, 0);
        }
        if (BlackFader.transform.GetChild(5).GetComponent<Image>().sprite == endingImageSprites[1])
        {
            SetGameEvent(107, mapGenerator.ReturnCharacterGroupIn(mapGenerator.GetCityPoint()), 0);
            mapGenerator.SetInfoOnevent(107 + ";" + mapGenerator.GetIndexOfCharacterGroupForSaving(mapGenerator.ReturnCharacterGroupIn(mapGenerator.GetCityPoint())) + ";" + 0);
            Camera.main.GetComponent<CameraRTS>().target.transform.position = mapGenerator.ReturnCharacterGroupIn(mapGenerator.GetCityPoint()).transform.position + new Vector3(0, 60, 0);
        }
    }

    //watch tower panel
    public void RefreshWatchTowerPanel()
    {
        // Hides every card under child 2 first, so the cards below are filled from the first slot
        // in the group's character order.
        for (int i = 0; i < EncampmentWatchTowerPanel.transform.GetChild(2).childCount; i++)
        {
            EncampmentWatchTowerPanel.transform.GetChild(2).GetChild(i).gameObject.SetActive(false);
        }

        // Only characters whose job is watching and whose health is above zero get a card.
        for (int i = 0; i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count; i++)
        {
            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentJob == CharacterStats.Job.watching && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentHealth > 0)
            {
                SetAssignToWatchCharacterCards(i);
            }
        }
    }
    /// <summary>
    /// Fills the first inactive card and returns, so each call uses at most one card. When every
    /// card is already active, the character is not shown.
    /// </summary>
    void SetAssignToWatchCharacterCards(int indexOfCharacterCard)
    {
        for (int i = 0; i < EncampmentWatchTowerPanel.transform.GetChild(2).childCount; i++)
        {
            if (!EncampmentWatchTowerPanel.transform.GetChild(2).GetChild(i).gameObject.activeSelf)
            {
                // The portrait comes from characterGroupListingList at the same index as the
                // character list, so both lists have to be in the same order.
                EncampmentWatchTowerPanel.transform.GetChild(2).GetChild(i).GetChild(0).GetChild(0).GetComponent<Image>().sprite = characterGroupListingList[indexOfCharacterCard].transform.GetChild(1).GetChild(0).GetComponent<Image>().sprite;

                if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacterCard].EquipmentWeaponItem != null)
                {
                    // Sets the bonus text from the equipped weapon. Item id 3005 shows +50% in
                    // yellow, a melee weapon shows +0% in red, and any other weapon shows +20% in
                    // yellow. Languages other than these three keep the card's previous text.
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacterCard].EquipmentWeaponItem.GetItemID() == 3005)
                    {
                        if (language == Language.Chinese)
                            EncampmentWatchTowerPanel.transform.GetChild(2).GetChild(i).GetChild(1).GetComponent<Text>().text = "<color=#ffdb00>+50%</color>伤害";
                        if (language == Language.Spanish)
                            EncampmentWatchTowerPanel.transform.GetChild(2).GetChild(i).GetChild(1).GetComponent<Text>().text = "<color=#ffdb00>+50%</color>伤害";
                        if (language == Language.Portuguese)
                            EncampmentWatchTowerPanel.transform.GetChild(2).GetChild(i).GetChild(1).GetComponent<Text>().text = "<color=#ffdb00>+50%</color>伤害";
                    }
                    else if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacterCard].EquipmentWeaponItem.IsMelee())
                    {
                        if (language == Language.Chinese)
                            EncampmentWatchTowerPanel.transform.GetChild(2).GetChild(i).GetChild(1).GetComponent<Text>().text = "<color=#FF0000FF>+0%</color>伤害";
                        if (language == Language.Spanish)
                            EncampmentWatchTowerPanel.transform.GetChild(2).GetChild(i).GetChild(1).GetComponent<Text>().text = "<color=#FF0000FF>+0%</color>伤害";
                        if (language == Language.Portuguese)
                            EncampmentWatchTowerPanel.transform.GetChild(2).GetChild(i).GetChild(1).GetComponent<Text>().text = "<color=#FF0000FF>+0%</color>伤害";
                    }
                    else
                    {
                        if (language == Language.Chinese)
                            EncampmentWatchTowerPanel.transform.GetChild(2).GetChild(i).GetChild(1).GetComponent<Text>().text = "<color=#ffdb00>+20%</color>伤害";
                        if (language == Language.Spanish)
                            EncampmentWatchTowerPanel.transform.GetChild(2).GetChild(i).GetChild(1).GetComponent<Text>().text = "<color=#ffdb00>+20%</color>伤害";
                        if (language == Language.Portuguese)
                            EncampmentWatchTowerPanel.transform.GetChild(2).GetChild(i).GetChild(1).GetComponent<Text>().text = "<color=#ffdb00>+20%</color>伤害";
                    }
                }
                else
                {
                    // With no weapon equipped, the card shows the same red +0% as a melee weapon.
                    if (language == Language.Chinese)
                        EncampmentWatchTowerPanel.transform.GetChild(2).GetChild(i).GetChild(1).GetComponent<Text>().text = "<color=#FF0000FF>+0%</color>伤害";
                    if (language == Language.Spanish)
                        EncampmentWatchTowerPanel.transform.GetChild(2).GetChild(i).GetChild(1).GetComponent<Text>().text = "<color=#FF0000FF>+0%</color>伤害";
                    if (language == Language.Portuguese)
                        EncampmentWatchTowerPanel.transform.GetChild(2).GetChild(i).GetChild(1).GetComponent<Text>().text = "<color=#FF0000FF>+0%</color>伤害";
                }

                EncampmentWatchTowerPanel.transform.GetChild(2).GetChild(i).gameObject.SetActive(true);
                // The card field indexOfCharacterCard is given the character's characterID here,
                // not the list index used for the portrait.
                EncampmentWatchTowerPanel.transform.GetChild(2).GetChild(i).GetComponent<LocationZoneCard>().indexOfCharacterCard = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacterCard].characterID;
                return;
            }
        }
    }

    //wood houses panel
    public void RefreshWoodHousesRecoverPanel()
    {
        // Same two-pass pattern as RefreshWatchTowerPanel, but it selects living characters whose
        // job is resting and fills the wood houses panel.
        for (int i = 0; i < EncampmentWoodHousesRecoverPanel.transform.GetChild(2).childCount; i++)
        {
            EncampmentWoodHousesRecoverPanel.transform.GetChild(2).GetChild(i).gameObject.SetActive(false);
        }

        for (int i = 0; i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count; i++)
        {
            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentJob == CharacterStats.Job.resting && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentHealth > 0)
            {
                SetAssignToRestCharacterCards(i);
            }
        }
    }

    /// <summary>
    /// Fills the first inactive rest card and returns. As with the watch cards, a character is
    /// dropped when no inactive card is left.
    /// </summary>
    void SetAssignToRestCharacterCards(int indexOfCharacterCard)
    {
        // "Turns" is the fallback for any language not listed below.
        string turnsWord = "Turns";
        if (language == Language.Chinese)
        {
            turnsWord = "Turns";
        }
        if (language == Language.Spanish)
        {
            turnsWord = "Turnos";
        }
        if (language == Language.Portuguese)
        {
            turnsWord = "Turnos";
        }
        for (int i = 0; i < EncampmentWoodHousesRecoverPanel.transform.GetChild(2).childCount; i++)
        {
            if (!EncampmentWoodHousesRecoverPanel.transform.GetChild(2).GetChild(i).gameObject.activeSelf)
            {
                EncampmentWoodHousesRecoverPanel.transform.GetChild(2).GetChild(i).GetChild(0).GetChild(0).GetComponent<Image>().sprite = characterGroupListingList[indexOfCharacterCard].transform.GetChild(1).GetChild(0).GetComponent<Image>().sprite;
                // Shows "z z z z", a line break, then the recovering level and the turns word. For
                // example, a level of 3 in Spanish gives "z z z z\n3 Turnos".
                EncampmentWoodHousesRecoverPanel.transform.GetChild(2).GetChild(i).GetChild(1).GetComponent<Text>().text = "z z z z\n" + mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacterCard].GetRecoveringLevel() + " " + turnsWord;
                EncampmentWoodHousesRecoverPanel.transform.GetChild(2).GetChild(i).gameObject.SetActive(true);
                // Like the watch cards, the card stores the character's characterID in
                // indexOfCharacterCard.
                EncampmentWoodHousesRecoverPanel.transform.GetChild(2).GetChild(i).GetComponent<LocationZoneCard>().indexOfCharacterCard = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacterCard].characterID;
                return;
            }
        }
    }

    #endregion
}

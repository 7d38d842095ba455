/*
 * Keeps the camp's radio, electric fence, kill-counter and training panels in step with the
 * Location component on auxCurrentLocation and with the selected character group. The Refresh
 * methods only read state and redraw a panel by child index. The Press handlers write the Location
 * flag first, then redraw and play sounds. Toggle visuals are duplicated between each Refresh and
 * its Press method, so a colour or child-index change must be made in both. The training panel is
 * rebuilt in two steps: every card slot is hidden, then each eligible character is placed into the
 * first free slot of its stat column.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class GameManager : MonoBehaviour
{
    #region sistema de rádio
    /// <summary>
    /// Redraws the radio panel from isRadioOn without changing it, then redraws the tower-upgrade
    /// section from the Location's item counts.
    /// </summary>
    public void RefreshRadioPanel()
    {
        // Children 3 and 4 act as a pair: the one matching the current state gets the bright 0.25
        // grey background with white text, and the other gets the dim 0.125 grey at alpha 90/255
        // with grey text.
        if (auxCurrentLocation.GetComponent<Location>().isRadioOn == true)
        {
            EncampmentRadioPanel.transform.GetChild(1).gameObject.SetActive(true);
            EncampmentRadioPanel.transform.GetChild(2).gameObject.SetActive(true);
            EncampmentRadioPanel.transform.GetChild(3).GetComponent<Image>().color = new Color(0.25f, 0.25f, 0.25f, 255f / 255f); EncampmentRadioPanel.transform.GetChild(3).GetChild(0).GetComponent<Text>().color = new Color(255f / 255f, 255f / 255f, 255f / 255f, 255f / 255f);
            EncampmentRadioPanel.transform.GetChild(4).GetComponent<Image>().color = new Color(0.125f, 0.125f, 0.125f, 90f / 255f); EncampmentRadioPanel.transform.GetChild(4).GetChild(0).GetComponent<Text>().color = new Color(0.25f, 0.25f, 0.25f, 255f / 255f);
        }
        else
        {
            EncampmentRadioPanel.transform.GetChild(1).gameObject.SetActive(false);
            EncampmentRadioPanel.transform.GetChild(2).gameObject.SetActive(false);
            EncampmentRadioPanel.transform.GetChild(3).GetComponent<Image>().color = new Color(0.125f, 0.125f, 0.125f, 90f / 255f); EncampmentRadioPanel.transform.GetChild(3).GetChild(0).GetComponent<Text>().color = new Color(0.25f, 0.25f, 0.25f, 255f / 255f);
            EncampmentRadioPanel.transform.GetChild(4).GetComponent<Image>().color = new Color(0.25f, 0.25f, 0.25f, 255f / 255f); EncampmentRadioPanel.transform.GetChild(4).GetChild(0).GetComponent<Text>().color = new Color(255f / 255f, 255f / 255f, 255f / 255f, 255f / 255f);
        }

        #region upgrade da torre de rádio
        // Child 7 holds the upgrade cost and button and child 8 the already-upgraded view; exactly
        // one of them is active after this block.
        if (auxCurrentLocation.GetComponent<Location>().GetHasAdvancedRadioTower() == false)
        {
            EncampmentRadioPanel.transform.GetChild(7).gameObject.SetActive(true);
            EncampmentRadioPanel.transform.GetChild(8).gameObject.SetActive(false);
            // These cost labels are fixed strings and must match the thresholds tested below (3
            // dishes, 1 transmitter, 1 code), or the panel will show a cost that differs from the
            // real requirement.
            EncampmentRadioPanel.transform.GetChild(7).GetChild(2).GetComponent<Text>().text = "3";
            EncampmentRadioPanel.transform.GetChild(7).GetChild(4).GetComponent<Text>().text = "1";
            EncampmentRadioPanel.transform.GetChild(7).GetChild(6).GetComponent<Text>().text = "1";


            // A requirement that is not met is tinted dark red (0.75, 0, 0), for example 2 dishes
            // against the needed 3; a met one is white.
            if (auxCurrentLocation.GetComponent<Location>().GetNumberOfSatDishes() < 3)
            {
                EncampmentRadioPanel.transform.GetChild(7).GetChild(2).GetComponent<Text>().color = new Color(0.75f, 0f, 0f);
            }
            else
            {
                EncampmentRadioPanel.transform.GetChild(7).GetChild(2).GetComponent<Text>().color = new Color(255f / 255f, 255f / 255f, 255f / 255f);
            }

            if (auxCurrentLocation.GetComponent<Location>().GetNumberOfTransmissor() < 1)
            {
                EncampmentRadioPanel.transform.GetChild(7).GetChild(4).GetComponent<Text>().color = new Color(0.75f, 0f, 0f);
            }
            else
            {
                EncampmentRadioPanel.transform.GetChild(7).GetChild(4).GetComponent<Text>().color = new Color(255f / 255f, 255f / 255f, 255f / 255f);
            }

            if (auxCurrentLocation.GetComponent<Location>().GetNumberOfMilitaryCodes() < 1)
            {
                EncampmentRadioPanel.transform.GetChild(7).GetChild(6).GetComponent<Text>().color = new Color(0.75f, 0f, 0f);
            }
            else
            {
                EncampmentRadioPanel.transform.GetChild(7).GetChild(6).GetComponent<Text>().color = new Color(255f / 255f, 255f / 255f, 255f / 255f);
            }

            // The button is clickable only when all three requirements hold, because raycastTarget
            // is switched with them; with 3 dishes, 1 transmitter and 0 codes it stays dim and
            // ignores clicks.
            if (auxCurrentLocation.GetComponent<Location>().GetNumberOfSatDishes() >= 3 && auxCurrentLocation.GetComponent<Location>().GetNumberOfTransmissor() >= 1 && auxCurrentLocation.GetComponent<Location>().GetNumberOfMilitaryCodes() >= 1)
            {
                // PressUpgradeRadioTower does not check these counts itself, so disabling
                // raycastTarget here is the only gate in this file that keeps the upgrade from
                // being bought early.
                EncampmentRadioPanel.transform.GetChild(7).GetChild(7).GetComponent<Image>().raycastTarget = true;
                EncampmentRadioPanel.transform.GetChild(7).GetChild(7).GetComponent<Image>().color = new Color(0.25f, 0.25f, 0.25f);
                EncampmentRadioPanel.transform.GetChild(7).GetChild(7).GetChild(1).GetComponent<Text>().color = new Color(255f / 255f, 255f / 255f, 255f / 255f);
            }
            else
            {
                EncampmentRadioPanel.transform.GetChild(7).GetChild(7).GetComponent<Image>().raycastTarget = false;
                EncampmentRadioPanel.transform.GetChild(7).GetChild(7).GetComponent<Image>().color = new Color(0.125f, 0.125f, 0.125f, 255f / 255f);
                EncampmentRadioPanel.transform.GetChild(7).GetChild(7).GetChild(1).GetComponent<Text>().color = new Color(0.25f, 0.25f, 0.25f);
            }
        }
        else
        {
            EncampmentRadioPanel.transform.GetChild(7).gameObject.SetActive(false);
            EncampmentRadioPanel.transform.GetChild(8).gameObject.SetActive(true);
        }
        #endregion


    }

    /// <summary>
    /// Same visuals as RefreshRadioPanel, but it also writes isRadioOn, so the flag and the panel
    /// change together in one click.
    /// </summary>
    public void PressRadioButton(bool activate)
    {
        soundClickSelect.Play();
        if (activate == true)
        {
            EncampmentRadioPanel.transform.GetChild(1).gameObject.SetActive(true);
            EncampmentRadioPanel.transform.GetChild(2).gameObject.SetActive(true);
            EncampmentRadioPanel.transform.GetChild(3).GetComponent<Image>().color = new Color(0.25f, 0.25f, 0.25f, 255f / 255f); EncampmentRadioPanel.transform.GetChild(3).GetChild(0).GetComponent<Text>().color = new Color(255f / 255f, 255f / 255f, 255f / 255f, 255f / 255f);
            EncampmentRadioPanel.transform.GetChild(4).GetComponent<Image>().color = new Color(0.125f, 0.125f, 0.125f, 90f / 255f); EncampmentRadioPanel.transform.GetChild(4).GetChild(0).GetComponent<Text>().color = new Color(0.25f, 0.25f, 0.25f, 255f / 255f);
            // The flag is set after the visuals, but nothing in between reads it, so the order
            // does not matter here.
            auxCurrentLocation.GetComponent<Location>().isRadioOn = true;
            sound_Radio.Play();
            // Runs on every activation, not just the first, so SetUnlockAchievement is asked to
            // unlock "radio" each time the radio is turned on.
            GetComponent<SteamAchievements>().SetUnlockAchievement("radio");

        }
        else
        {
            EncampmentRadioPanel.transform.GetChild(1).gameObject.SetActive(false);
            EncampmentRadioPanel.transform.GetChild(2).gameObject.SetActive(false);
            EncampmentRadioPanel.transform.GetChild(3).GetComponent<Image>().color = new Color(0.125f, 0.125f, 0.125f, 90f / 255f); EncampmentRadioPanel.transform.GetChild(3).GetChild(0).GetComponent<Text>().color = new Color(0.25f, 0.25f, 0.25f, 255f / 255f);
            EncampmentRadioPanel.transform.GetChild(4).GetComponent<Image>().color = new Color(0.25f, 0.25f, 0.25f, 255f / 255f); EncampmentRadioPanel.transform.GetChild(4).GetChild(0).GetComponent<Text>().color = new Color(255f / 255f, 255f / 255f, 255f / 255f, 255f / 255f);
            auxCurrentLocation.GetComponent<Location>().isRadioOn = false;

        }
    }

    #region upgrade da torre de rádio
    /// <summary>
    /// The steps run in order: set the flag, consume the required items, rebuild the buildings,
    /// then refresh the manager. RefreshEncampmentManager therefore sees the upgraded tower and the
    /// reduced item counts.
    /// </summary>
    public void PressUpgradeRadioTower()
    {
        soundClickSelect.Play();
        auxCurrentLocation.GetComponent<Location>().SetHasAdvancedRadioTower(true);
        auxCurrentLocation.GetComponent<Location>().RemoveAdvancedRadioTowerItems();
        auxCurrentLocation.GetComponent<Location>().RefreshEncampmentBuildings();
        RefreshEncampmentManager(false);
        buildingCompleteSound.Play();
    }

    /// <summary>
    /// Chooses what happens from quest slot 1. Values 0 and 1 start game event 220 for the selected
    /// group, 2 and 3 only show a message, and any other value does nothing.
    /// </summary>
    public void PressContactMilitaryRadioTower()
    {
        soundClickSelect.Play();

        // The tests are separate ifs, not else-if, so quest slot 1 is read again before each one.
        // If a block changes that value, a later block can also run in the same call.
        if (GetQuests()[1] == 0)
        {
            // The info string built next mirrors these arguments as "220;<saved group index>;0".
            // For a group stored at index 2 it becomes "220;2;0".
            SetGameEvent(220, mapGenerator.selectedCharacterGroup, 0);

            mapGenerator.SetInfoOnevent("220" + ";" + mapGenerator.GetIndexOfCharacterGroupForSaving(mapGenerator.selectedCharacterGroup) +
                ";" + "0");

            // The camera target moves to the Location holding the group's current cell, raised 60
            // units, so the view centres above the group when the event opens.
            Camera.main.GetComponent<CameraRTS>().target.transform.position = mapGenerator.GetLocationWithThePoint
                (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell).transform.position + new Vector3(0, 60, 0);
           
            // Only the slot-1 value 0 path unlocks "military_contact"; value 1 runs the same event
            // without it.
            GetComponent<SteamAchievements>().SetUnlockAchievement("military_contact");
        }
        if (GetQuests()[1] == 1)
        {
            SetGameEvent(220, mapGenerator.selectedCharacterGroup, 0);

            mapGenerator.SetInfoOnevent("220" + ";" + mapGenerator.GetIndexOfCharacterGroupForSaving(mapGenerator.selectedCharacterGroup) +
                ";" + "0");

            Camera.main.GetComponent<CameraRTS>().target.transform.position = mapGenerator.GetLocationWithThePoint
             (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell).transform.position + new Vector3(0, 60, 0);
        }
        if (GetQuests()[1] == 2)
        {
            SetMessageWaitForMillitaryToContact();
        }
        if (GetQuests()[1] == 3)
        {
            SetMessageMilitaryUnnavailable();
        }
    }

    #endregion
    #endregion


    #region sistema de cerca elétrica
    /// <summary>
    /// Redraws the fence toggle from isEletricFenceOn without changing it. Child 1 is shown only
    /// when the fence is on, and children 2 and 3 swap bright and dim styles like the radio pair,
    /// except the dim style here keeps full alpha.
    /// </summary>
    public void RefreshElectricFencePanel()
    {
        if (auxCurrentLocation.GetComponent<Location>().isEletricFenceOn == true)
        {
            EncampmentElectricFencePanel.transform.GetChild(1).gameObject.SetActive(true);
            EncampmentElectricFencePanel.transform.GetChild(2).GetComponent<Image>().color = new Color(0.25f, 0.25f, 0.25f, 255f / 255f);
            EncampmentElectricFencePanel.transform.GetChild(2).GetChild(0).GetComponent<Text>().color = new Color(255f / 255f, 255f / 255f, 255f / 255f, 255f / 255f);
            EncampmentElectricFencePanel.transform.GetChild(3).GetComponent<Image>().color = new Color(0.125f, 0.125f, 0.125f, 255f / 255f);
            EncampmentElectricFencePanel.transform.GetChild(3).GetChild(0).GetComponent<Text>().color = new Color(0.25f, 0.25f, 0.25f, 255f / 255f);
        }
        else
        {
            EncampmentElectricFencePanel.transform.GetChild(1).gameObject.SetActive(false);
            EncampmentElectricFencePanel.transform.GetChild(2).GetComponent<Image>().color = new Color(0.125f, 0.125f, 0.125f, 255f / 255f);
            EncampmentElectricFencePanel.transform.GetChild(2).GetChild(0).GetComponent<Text>().color = new Color(0.25f, 0.25f, 0.25f, 255f / 255f);
            EncampmentElectricFencePanel.transform.GetChild(3).GetComponent<Image>().color = new Color(0.25f, 0.25f, 0.25f, 255f / 255f);
            EncampmentElectricFencePanel.transform.GetChild(3).GetChild(0).GetComponent<Text>().color = new Color(255f / 255f, 255f / 255f, 255f / 255f, 255f / 255f);
        }
    }

    /// <summary>
    /// Turning the fence on needs a powered camp, but turning it off has no condition.
    /// </summary>
    public void PressElectricFenceButton(bool activate)
    {
        if (activate == true)
        {
            // Without power only SetMessageRequiresPower runs: the flag, the panel and the
            // buildings stay as they were and no sound plays.
            if (auxCurrentLocation.GetComponent<Location>().GetIsPoweredEncampment() == true)
            {
                EncampmentElectricFencePanel.transform.GetChild(1).gameObject.SetActive(true);
                EncampmentElectricFencePanel.transform.GetChild(2).GetComponent<Image>().color = new Color(0.25f, 0.25f, 0.25f, 255f / 255f);
                EncampmentElectricFencePanel.transform.GetChild(2).GetChild(0).GetComponent<Text>().color = new Color(255f / 255f, 255f / 255f, 255f / 255f, 255f / 255f);
                EncampmentElectricFencePanel.transform.GetChild(3).GetComponent<Image>().color = new Color(0.125f, 0.125f, 0.125f, 255f / 255f);
                EncampmentElectricFencePanel.transform.GetChild(3).GetChild(0).GetComponent<Text>().color = new Color(0.25f, 0.25f, 0.25f, 255f / 255f);
                auxCurrentLocation.GetComponent<Location>().isEletricFenceOn = true;

                // Buildings are refreshed after the flag changes so their state follows the new
                // fence setting. The off branch does the same for the same reason.
                auxCurrentLocation.GetComponent<Location>().RefreshEncampmentBuildings();

                electricFence_Sound.Play(); //som
            }
            else
            {
                SetMessageRequiresPower();
            }
        }
        else
        {
            EncampmentElectricFencePanel.transform.GetChild(1).gameObject.SetActive(false);
            EncampmentElectricFencePanel.transform.GetChild(2).GetComponent<Image>().color = new Color(0.125f, 0.125f, 0.125f, 255f / 255f);
            EncampmentElectricFencePanel.transform.GetChild(2).GetChild(0).GetComponent<Text>().color = new Color(0.25f, 0.25f, 0.25f, 255f / 255f);
            EncampmentElectricFencePanel.transform.GetChild(3).GetComponent<Image>().color = new Color(0.25f, 0.25f, 0.25f, 255f / 255f);
            EncampmentElectricFencePanel.transform.GetChild(3).GetChild(0).GetComponent<Text>().color = new Color(255f / 255f, 255f / 255f, 255f / 255f, 255f / 255f);
            auxCurrentLocation.GetComponent<Location>().isEletricFenceOn = false;

            auxCurrentLocation.GetComponent<Location>().RefreshEncampmentBuildings();
        }
    }
    #endregion

    #region kills de zumbis
    /// <summary>
    /// currentBuildingOpen picks which kill counter is shown: 4 is spiked wall, 6 is electric
    /// fence, 7 is traps. Any other value leaves the label text unchanged.
    /// </summary>
    public void RefreshZombiesKilledCampPanel(int currentBuildingOpen)
    {
        // English text is the default and stays for Chinese. Only Spanish and Portuguese replace
        // it.
        string txt = "Kills";

        if (language == Language.Chinese)
        {
            txt = "Kills";
        }
        else if (language == Language.Spanish)
        {
            txt = "Muertos";
        }
        else if (language == Language.Portuguese)
        {
            txt = "Mortos";
        }

        switch (currentBuildingOpen)
        {
            case 4:
                // The label is "<word>: <count>". With Spanish selected and 12 electric-fence
                // kills, case 6 writes "Muertos: 12".
                EncampmentZombieKillsPanel.transform.GetChild(0).GetComponent<Text>().text = txt + ": " + auxCurrentLocation.GetComponent<Location>().GetSpikedWallKills().ToString();
                break;
            case 6:
                EncampmentZombieKillsPanel.transform.GetChild(0).GetComponent<Text>().text = txt + ": " + auxCurrentLocation.GetComponent<Location>().GetElectricFenceKills().ToString();
                break;
            case 7:
                EncampmentZombieKillsPanel.transform.GetChild(0).GetComponent<Text>().text = txt + ": " + auxCurrentLocation.GetComponent<Location>().GetTrapKills().ToString();
                break;
        }
    }
    #endregion


    #region painel do centro de treinamento
    /// <summary>
    /// Rebuilds the training panel from scratch. Children 1 to 5 are one stat column each, and each
    /// column's child 1 holds a fixed set of card slots.
    /// </summary>
    public void RefreshEncampmentTrainStatPanel()
    {
        #region reseta o painel e deixa vazio
        // All slots are hidden first because SetAssignToTrainCharacterCards treats an inactive
        // slot as free. Skipping this would leave earlier cards in place and push characters into
        // later slots or duplicate them.
        for (int i = 0; i < EncampmentTrainStatPanel.transform.GetChild(1).GetChild(1).childCount; i++)
        {
            EncampmentTrainStatPanel.transform.GetChild(1).GetChild(1).GetChild(i).gameObject.SetActive(false);
        }

        for (int i = 0; i < EncampmentTrainStatPanel.transform.GetChild(2).GetChild(1).childCount; i++)
        {
            EncampmentTrainStatPanel.transform.GetChild(2).GetChild(1).GetChild(i).gameObject.SetActive(false);
        }

        for (int i = 0; i < EncampmentTrainStatPanel.transform.GetChild(3).GetChild(1).childCount; i++)
        {
            EncampmentTrainStatPanel.transform.GetChild(3).GetChild(1).GetChild(i).gameObject.SetActive(false);
        }

        for (int i = 0; i < EncampmentTrainStatPanel.transform.GetChild(4).GetChild(1).childCount; i++)
        {
            EncampmentTrainStatPanel.transform.GetChild(4).GetChild(1).GetChild(i).gameObject.SetActive(false);
        }

        for (int i = 0; i < EncampmentTrainStatPanel.transform.GetChild(5).GetChild(1).childCount; i++)
        {
            EncampmentTrainStatPanel.transform.GetChild(5).GetChild(1).GetChild(i).gameObject.SetActive(false);
        }
        #endregion
        // Only characters whose job is training and whose health is above 0 get a card. The list
        // position i is passed on, not the character ID.
        for (int i = 0; i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count; i++)
        {
            if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentJob == CharacterStats.Job.training &&
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentHealth > 0)
            {
                SetAssignToTrainCharacterCards(i);
            }
        }
    }

    /// <summary>
    /// currentBuildingWorking picks the column: 0 strength, 1 speed, 2 focus, 3 endurance, 4
    /// intelligence, which are panel children 1 to 5. Any other value places no card.
    /// </summary>
    void SetAssignToTrainCharacterCards(int indexOfCharacterCard)
    {
        int aux;

        aux = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacterCard].currentBuildingWorking;

        // Every case follows the same pattern: take the first inactive slot in the column, copy
        // the portrait, write the level label, show the slot and store the character's ID. The
        // break then stops after one slot.
        switch (aux)
        {
            case 0:
                // If every slot in the column is already active, the loop ends without placing a
                // card, so that character does not appear.
                for (int i = 0; i < EncampmentTrainStatPanel.transform.GetChild(1).GetChild(1).childCount; i++)
                {
                    // A base stat of 10 or more blocks the card. A trainee at 10 strength is
                    // listed as training but never shown. The check sits inside the loop but does
                    // not depend on the slot.
                    if (EncampmentTrainStatPanel.transform.GetChild(1).GetChild(1).GetChild(i).gameObject.activeSelf == false &&
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacterCard].BaseStrength < 10)
                    {
                        // The portrait is taken from characterGroupListingList at the same index
                        // as the character list. This relies on both lists being in the same
                        // order.
                        EncampmentTrainStatPanel.transform.GetChild(1).GetChild(1).GetChild(i).GetChild(0).GetChild(0).GetComponent<Image>().sprite = characterGroupListingList[indexOfCharacterCard].transform.GetChild(1).GetChild(0).GetComponent<Image>().sprite;
                        // The label is the stat level followed by a fixed suffix string, so a
                        // level of 3 gives "3" plus that suffix.
                        EncampmentTrainStatPanel.transform.GetChild(1).GetChild(1).GetChild(i).GetChild(1).GetComponent<Text>().text = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacterCard].GetStrengthLevel() + "回合";
                        EncampmentTrainStatPanel.transform.GetChild(1).GetChild(1).GetChild(i).gameObject.SetActive(true);
                        // Despite the field's name, LocationZoneCard receives the characterID, not
                        // the list index. Code that reads this field back must look the character
                        // up by ID.
                        EncampmentTrainStatPanel.transform.GetChild(1).GetChild(1).GetChild(i).GetComponent<LocationZoneCard>().indexOfCharacterCard =
                            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacterCard].characterID;
                        break;
                    }
                }
                break;
            case 1:
                for (int i = 0; i < EncampmentTrainStatPanel.transform.GetChild(2).GetChild(1).childCount; i++)
                {
                    if (EncampmentTrainStatPanel.transform.GetChild(2).GetChild(1).GetChild(i).gameObject.activeSelf == false &&
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacterCard].BaseSpeed < 10)
                    {
                        // Same placement as the strength column, but for speed in child 2, capped
                        // by BaseSpeed below 10 and labelled with GetSpeedLevel.
                        EncampmentTrainStatPanel.transform.GetChild(2).GetChild(1).GetChild(i).GetChild(0).GetChild(0).GetComponent<Image>().sprite = characterGroupListingList[indexOfCharacterCard].transform.GetChild(1).GetChild(0).GetComponent<Image>().sprite;
                        EncampmentTrainStatPanel.transform.GetChild(2).GetChild(1).GetChild(i).GetChild(1).GetComponent<Text>().text = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacterCard].GetSpeedLevel() + "回合";
                        EncampmentTrainStatPanel.transform.GetChild(2).GetChild(1).GetChild(i).gameObject.SetActive(true);
                        EncampmentTrainStatPanel.transform.GetChild(2).GetChild(1).GetChild(i).GetComponent<LocationZoneCard>().indexOfCharacterCard =
                            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacterCard].characterID;
                        break;
                    }
                }
                break;
            case 2:
                for (int i = 0; i < EncampmentTrainStatPanel.transform.GetChild(3).GetChild(1).childCount; i++)
                {
                    if (EncampmentTrainStatPanel.transform.GetChild(3).GetChild(1).GetChild(i).gameObject.activeSelf == false &&
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacterCard].BaseFocus < 10)
                    {
                        // Same placement for focus in child 3, capped by BaseFocus below 10 and
                        // labelled with GetFocusLevel.
                        EncampmentTrainStatPanel.transform.GetChild(3).GetChild(1).GetChild(i).GetChild(0).GetChild(0).GetComponent<Image>().sprite = characterGroupListingList[indexOfCharacterCard].transform.GetChild(1).GetChild(0).GetComponent<Image>().sprite;
                        EncampmentTrainStatPanel.transform.GetChild(3).GetChild(1).GetChild(i).GetChild(1).GetComponent<Text>().text = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacterCard].GetFocusLevel() + "回合";
                        EncampmentTrainStatPanel.transform.GetChild(3).GetChild(1).GetChild(i).gameObject.SetActive(true);
                        EncampmentTrainStatPanel.transform.GetChild(3).GetChild(1).GetChild(i).GetComponent<LocationZoneCard>().indexOfCharacterCard =
                            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacterCard].characterID;
                        break;
                    }
                }
                break;
            case 3:
                for (int i = 0; i < EncampmentTrainStatPanel.transform.GetChild(4).GetChild(1).childCount; i++)
                {
                    if (EncampmentTrainStatPanel.transform.GetChild(4).GetChild(1).GetChild(i).gameObject.activeSelf == false &&
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacterCard].BaseEndurance < 10)
                    {
                        // Same placement for endurance in child 4, capped by BaseEndurance below
                        // 10 and labelled with GetEnduranceLevel.
                        EncampmentTrainStatPanel.transform.GetChild(4).GetChild(1).GetChild(i).GetChild(0).GetChild(0).GetComponent<Image>().sprite = characterGroupListingList[indexOfCharacterCard].transform.GetChild(1).GetChild(0).GetComponent<Image>().sprite;
                        EncampmentTrainStatPanel.transform.GetChild(4).GetChild(1).GetChild(i).GetChild(1).GetComponent<Text>().text = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacterCard].GetEnduranceLevel() + "回合";
                        EncampmentTrainStatPanel.transform.GetChild(4).GetChild(1).GetChild(i).gameObject.SetActive(true);
                        EncampmentTrainStatPanel.transform.GetChild(4).GetChild(1).GetChild(i).GetComponent<LocationZoneCard>().indexOfCharacterCard =
                            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacterCard].characterID;
                        break;
                    }
                }
                break;
            case 4:
                for (int i = 0; i < EncampmentTrainStatPanel.transform.GetChild(5).GetChild(1).childCount; i++)
                {
                    if (EncampmentTrainStatPanel.transform.GetChild(5).GetChild(1).GetChild(i).gameObject.activeSelf == false &&
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacterCard].BaseIntelligence < 10)
                    {
                        // Same placement for intelligence in child 5, capped by BaseIntelligence
                        // below 10 and labelled with GetIntelligenceLevel.
                        EncampmentTrainStatPanel.transform.GetChild(5).GetChild(1).GetChild(i).GetChild(0).GetChild(0).GetComponent<Image>().sprite = characterGroupListingList[indexOfCharacterCard].transform.GetChild(1).GetChild(0).GetComponent<Image>().sprite;
                        EncampmentTrainStatPanel.transform.GetChild(5).GetChild(1).GetChild(i).GetChild(1).GetComponent<Text>().text = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacterCard].GetIntelligenceLevel() + "回合";
                        EncampmentTrainStatPanel.transform.GetChild(5).GetChild(1).GetChild(i).gameObject.SetActive(true);
                        EncampmentTrainStatPanel.transform.GetChild(5).GetChild(1).GetChild(i).GetComponent<LocationZoneCard>().indexOfCharacterCard =
                            mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacterCard].characterID;
                        break;
                    }
                }
                break;
        }
    }
    #endregion
}

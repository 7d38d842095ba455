/*
 * Fills the camp management panel from the camp at the selected group's cell and handles packing
 * that camp up. RefreshEncampmentManager looks up that camp, stores it in auxCurrentLocation and
 * redraws the resource counts, defense, survivor count and every building slot. If a building's
 * detail view is open, it also shows the matching sub-panel. The turn-count helpers and
 * ConfirmPackUpEncampment read auxCurrentLocation, so a refresh must have run before they are
 * used. Closing the panel resets currentEncampmentBuildingOpen to -1, so the next refresh starts
 * with no detail view open.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/**
 * @file GameManager.cs
 * @brief Main script of the game.
 */
public partial class GameManager : MonoBehaviour
{
    /**
    * @brief Refreshes the camp management panel.
    *
    * @param isExecutingAfterBuilding Check whether the function is called after construction or not.
    */
    public void RefreshEncampmentManager(bool isExecutingAfterBuilding)
    {
        soundClickSelect.Play();

        // The auto-feed button label is rewritten on every refresh, so it matches the autoFeed
        // flag even when the flag changed while the panel was closed.
        if (autoFeed)
        {
            ButtonAutoFeed.transform.GetChild(3).GetComponent<Text>().text = "ON";
        }
        else
        {
            ButtonAutoFeed.transform.GetChild(3).GetComponent<Text>().text = "OFF";
        }


        // When called after a construction, the selection and currentEncampmentBuildingOpen are
        // kept, so the open building's detail section below is redrawn instead of being closed.
        if (isExecutingAfterBuilding == false)
        {
            DeselectAllAcampmentBuildings();

            // Setting -1 here makes the whole detail block near the end of this method skip until
            // a building is selected again.
            currentEncampmentBuildingOpen = -1; //Auxiliary for deal with panels
            for (int i = 0; i < EncampmentBuildings.Length; ++i)
            {
                EncampmentBuildings[i].transform.GetChild(0).gameObject.SetActive(false);
                EncampmentBuildings[i].transform.GetChild(1).GetComponent<Text>().color = new Color(1f, 1f, 1f);
            }
        }

        // auxCurrentLocation is shared state. GetTurnsUntilContructionComplete, the crafting turn
        // helpers and ConfirmPackUpEncampment all read the camp stored here.
        auxCurrentLocation = mapGenerator.GetLocationWithThePoint(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell);

        // Only the Chinese, Spanish and Portuguese labels of slot 14 are replaced; for any other
        // language the slot keeps its existing text.
        if (auxCurrentLocation.GetComponent<Location>().GetHasAdvancedRadioTower())
        {
            if(GetLanguage() == Language.Chinese) EncampmentBuildings[14].transform.GetChild(1).GetComponent<Text>().text = "高级无线电塔";
            if(GetLanguage() == Language.Spanish) EncampmentBuildings[14].transform.GetChild(1).GetComponent<Text>().text = "Torre de Radio Avanzada";
            if(GetLanguage() == Language.Portuguese) EncampmentBuildings[14].transform.GetChild(1).GetComponent<Text>().text = "Torre de Rádio Avançada";
        }



        EncampmentManagerPanel.transform.GetChild(2).GetComponent<InputField>().text = auxCurrentLocation.GetComponent<Location>().GetCampName();

        // Resource values sit at the odd child indices 1 to 11 of the holder. Each is turned into
        // text by concatenating with an empty string.
        EncampmentResourcesHolder.transform.GetChild(1).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetWoodInNumber();
        EncampmentResourcesHolder.transform.GetChild(3).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetConstructionMaterialsNumber();
        EncampmentResourcesHolder.transform.GetChild(5).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetToolsNumber();
        EncampmentResourcesHolder.transform.GetChild(7).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetMechanicPiecesNumber();
        EncampmentResourcesHolder.transform.GetChild(9).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetCircuitsNumber();
        EncampmentResourcesHolder.transform.GetChild(11).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetAdvancedToolsNumber();


        // The label shows the defense value read before UpdateEncampmentDefense is called on the
        // next line, so any change made by that update appears only on a later refresh.
        EncampmentManagerPanel.transform.GetChild(4).GetComponent<Text>().text = "" + auxCurrentLocation.GetComponent<Location>().GetEncampmentDefense();
        auxCurrentLocation.GetComponent<Location>().UpdateEncampmentDefense();

        EncampmentManagerPanel.transform.GetChild(8).GetComponent<Text>().text = "" + mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().ListOfAliveCharacters().Count;


        // Each building slot is drawn from one of three states: under construction (a nonzero
        // GetIsBuildingThisBuilding), built, or neither.
        for (int i = 0; i < EncampmentBuildings.Length; ++i)
        {
            if (auxCurrentLocation.GetComponent<Location>().GetIsBuildingThisBuilding(i) == 0)
            {
                // Child 3 is the construction status text, so it is hidden for any slot that is
                // not being built.
                EncampmentBuildings[i].transform.GetChild(3).gameObject.SetActive(false);

                if (auxCurrentLocation.GetComponent<Location>().GetHasThisBuilding(i))
                {
                    // Any finished building hides the pack-up button and the worker assignment
                    // panel. Nothing in this method turns them back on, except the assignment
                    // panel further down.
                    EncampmentButtonPackUp.SetActive(false);
                    EncampmentAssignWorkersBuild.SetActive(false);

                    EncampmentBuildings[i].transform.GetChild(4).gameObject.SetActive(true);
                    EncampmentBuildings[i].transform.GetChild(5).gameObject.SetActive(true);
                    EncampmentBuildings[i].transform.GetChild(6).gameObject.SetActive(false);


                    // The bar starts green, and its fill is current condition over maximum
                    // condition. For example, 60 of 100 fills it to 0.6.
                    EncampmentBuildings[i].transform.GetChild(5).GetComponent<Image>().color = new Color(0.07450981f, 0.36862746f, 0.0f);
                    EncampmentBuildings[i].transform.GetChild(5).GetComponent<Image>().fillAmount =
                                    (float)auxCurrentLocation.GetComponent<Location>().GetCurrentBuildingCondition(i) /
                                    auxCurrentLocation.GetComponent<Location>().GetBuildingCondition(i);



                    // Mid damage turns the bar yellow and shows the child 6 marker. With a maximum
                    // of 100, a current of 40 passes (40 < 50 and 40 > 25) and a current of 25
                    // does not.
                    if (auxCurrentLocation.GetComponent<Location>().GetCurrentBuildingCondition(i) <
                        auxCurrentLocation.GetComponent<Location>().GetBuildingCondition(i) / 2 &&
                        auxCurrentLocation.GetComponent<Location>().GetCurrentBuildingCondition(i) >
                        auxCurrentLocation.GetComponent<Location>().GetBuildingCondition(i) / 4)
                    {
                        EncampmentBuildings[i].transform.GetChild(5).GetComponent<Image>().color = new Color(0.84705883f, 0.68235296f, 0.0f);
                        EncampmentBuildings[i].transform.GetChild(6).gameObject.SetActive(true);
                    }

                    // Heavy damage, at or below a quarter of the maximum, turns the bar dark red
                    // and shows the marker. For example, 25 of 100 or 10 of 100.
                    if (auxCurrentLocation.GetComponent<Location>().GetCurrentBuildingCondition(i) <=
                        auxCurrentLocation.GetComponent<Location>().GetBuildingCondition(i) / 4)
                    {
                        EncampmentBuildings[i].transform.GetChild(5).GetComponent<Image>().color = new Color(0.39607844f, 0f, 0f);
                        EncampmentBuildings[i].transform.GetChild(6).gameObject.SetActive(true);
                    }
                }
                else
                {
                    // An unbuilt slot with no construction in progress shows neither the bar frame
                    // nor the bar.
                    EncampmentBuildings[i].transform.GetChild(4).gameObject.SetActive(false);
                    EncampmentBuildings[i].transform.GetChild(5).gameObject.SetActive(false);
                }
            }
            else
            {
                // A slot under construction shows the status text and reuses the condition bar as
                // a progress bar.
                EncampmentBuildings[i].transform.GetChild(3).gameObject.SetActive(true);
                EncampmentBuildings[i].transform.GetChild(4).gameObject.SetActive(true);
                EncampmentBuildings[i].transform.GetChild(5).gameObject.SetActive(true);

                // When nobody from the selected group is assigned to this building, the status
                // asks for workers instead of showing a turn count. This also keeps
                // GetTurnsUntilContructionComplete from being called with zero builders.
                if (auxCurrentLocation.GetComponent<Location>().GetTimesToFinishBuilding(i) == auxCurrentLocation.GetComponent<Location>().GetTimesToFinishBuilding(i)  && 
                    HasAtLeastOnePersonBuilding(i)==false)
                {
                    if (language == Language.Chinese) EncampmentBuildings[i].transform.GetChild(3).GetComponent<Text>().text = "建造\n分配建造的人";
                    if (language == Language.Spanish) EncampmentBuildings[i].transform.GetChild(3).GetComponent<Text>().text = "A Construir\nAsignar personas para construir";
                    if (language == Language.Portuguese) EncampmentBuildings[i].transform.GetChild(3).GetComponent<Text>().text = "A Construir\nAtribua pessoas para construir";
                }
                else
                {
                    if (language == Language.Chinese) EncampmentBuildings[i].transform.GetChild(3).GetComponent<Text>().text = "Building\n" + GetTurnsUntilContructionComplete(i) + " Turns left";
                    if (language == Language.Spanish) EncampmentBuildings[i].transform.GetChild(3).GetComponent<Text>().text = "A Construir\n" + GetTurnsUntilContructionComplete(i) + " Turnos restantes";
                    if (language == Language.Portuguese) EncampmentBuildings[i].transform.GetChild(3).GetComponent<Text>().text = "A Construir\n" + GetTurnsUntilContructionComplete(i) + " Turnos restantes";
                }


                // Progress is (total − remaining) / total, with the float cast on total forcing
                // float division. For example, total 10 with 4 remaining fills the bar to 0.6.
                EncampmentBuildings[i].transform.GetChild(5).GetComponent<Image>().fillAmount = 
                    ((float)auxCurrentLocation.GetComponent<Location>().GetTimesToFinishBuilding(i) - 
                     auxCurrentLocation.GetComponent<Location>().GetCurrentTimesBuildings(i))/
                     auxCurrentLocation.GetComponent<Location>().GetTimesToFinishBuilding(i);
            }
        }



        // The rest runs only while one building's detail view is open. Its index chooses which
        // extra panels are shown.
        if (currentEncampmentBuildingOpen != -1)
        {
            // Slots 3, 8 and 15 have an upgraded form. If the building exists without the upgrade,
            // the upgrade control (child 3) is shown; if upgraded, the title switches to the
            // upgrade's name from GetUpgradeBuildingName.
            if (currentEncampmentBuildingOpen == 3)
            {
                if (auxCurrentLocation.GetComponent<Location>().GetHasConcreteWall() == false &&
                    auxCurrentLocation.GetComponent<Location>().GetHasThisBuilding(currentEncampmentBuildingOpen))
                {
                    EncampmentBuildingsInformation.transform.GetChild(3).gameObject.SetActive(true);
                }
                else if(auxCurrentLocation.GetComponent<Location>().GetHasConcreteWall())
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = GetUpgradeBuildingName(3);
                }
            }

            if (currentEncampmentBuildingOpen == 8)
            {
                if (auxCurrentLocation.GetComponent<Location>().GetHasConcreteHouses() == false &&
                    auxCurrentLocation.GetComponent<Location>().GetHasThisBuilding(currentEncampmentBuildingOpen))
                {
                    EncampmentBuildingsInformation.transform.GetChild(3).gameObject.SetActive(true);
                }
                else if(auxCurrentLocation.GetComponent<Location>().GetHasConcreteHouses())
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = GetUpgradeBuildingName(8);
                }
            }

            if (currentEncampmentBuildingOpen == 15)
            {
                if (auxCurrentLocation.GetComponent<Location>().GetHasAdvancedWaterTower() == false &&
                   auxCurrentLocation.GetComponent<Location>().GetHasThisBuilding(currentEncampmentBuildingOpen))
                {
                    EncampmentBuildingsInformation.transform.GetChild(3).gameObject.SetActive(true);
                }
                else if(auxCurrentLocation.GetComponent<Location>().GetHasAdvancedWaterTower())
                {
                    EncampmentBuildingsInformation.transform.GetChild(0).GetComponent<Text>().text = GetUpgradeBuildingName(15);
                }
            }
            

            // A building that already exists no longer needs the build panel.
            if (auxCurrentLocation.GetComponent<Location>().GetHasThisBuilding(currentEncampmentBuildingOpen))
            {
                EncampmentBuildingsBuildPanel.SetActive(false);
            }


            //Menu to choose if the character will be building, meaning, not doing nothing.
            if (auxCurrentLocation.GetComponent<Location>().GetIsBuildingThisBuilding(currentEncampmentBuildingOpen) == 1)
            {
                EncampmentAssignWorkersBuild.SetActive(true);
            }
            else
            {
                EncampmentAssignWorkersBuild.SetActive(false);
            }




            // Slot 6 shows both the electric fence panel and the kill panel. The kill panel is
            // placed lower (y −144) than for slots 4 and 7 (y 10), so the two panels do not
            // overlap.
            if (currentEncampmentBuildingOpen == 6 && auxCurrentLocation.GetComponent<Location>().GetHasThisBuilding(currentEncampmentBuildingOpen))
            {
                EncampmentElectricFencePanel.SetActive(true);
                RefreshElectricFencePanel();

                EncampmentZombieKillsPanel.SetActive(true);
                EncampmentZombieKillsPanel.GetComponent<RectTransform>().anchoredPosition = new Vector2(197.0f, -144.0f);
                RefreshZombiesKilledCampPanel(currentEncampmentBuildingOpen);
            }
            else
            {
                EncampmentElectricFencePanel.SetActive(false);
            }

            // Slots 4 and 7 show only the kill panel, at the upper position. This block never
            // hides that panel, so hiding it depends on the repair block below or on other code.
            if (currentEncampmentBuildingOpen == 4 && auxCurrentLocation.GetComponent<Location>().GetHasThisBuilding(currentEncampmentBuildingOpen))
            {
                EncampmentZombieKillsPanel.SetActive(true);
                EncampmentZombieKillsPanel.GetComponent<RectTransform>().anchoredPosition = new Vector2(197.0f, 10.0f);
                RefreshZombiesKilledCampPanel(currentEncampmentBuildingOpen);
            }

            if (currentEncampmentBuildingOpen == 7 && auxCurrentLocation.GetComponent<Location>().GetHasThisBuilding(currentEncampmentBuildingOpen))
            {
                EncampmentZombieKillsPanel.SetActive(true);
                EncampmentZombieKillsPanel.GetComponent<RectTransform>().anchoredPosition = new Vector2(197.0f, 10.0f);
                RefreshZombiesKilledCampPanel(currentEncampmentBuildingOpen);
            }



            // Slots 12 and 13 share one panel. Slot 12 shows children 1–2 and refreshes the
            // armoury; slot 13 shows child 3 and refreshes the lab. Children 4 and 5 are hidden in
            // both cases.
            if (currentEncampmentBuildingOpen == 12 || currentEncampmentBuildingOpen == 13)
            {

                if (auxCurrentLocation.GetComponent<Location>().GetHasThisBuilding(currentEncampmentBuildingOpen))
                {
                    EncampmentArmouryPanel.SetActive(true);

                    EncampmentArmouryPanel.transform.GetChild(5).gameObject.SetActive(false);
                    EncampmentArmouryPanel.transform.GetChild(4).gameObject.SetActive(false);

                    if (currentEncampmentBuildingOpen == 12)
                    {
                        EncampmentArmouryPanel.transform.GetChild(1).gameObject.SetActive(true);
                        EncampmentArmouryPanel.transform.GetChild(2).gameObject.SetActive(true);
                        EncampmentArmouryPanel.transform.GetChild(3).gameObject.SetActive(false);
                        RefreshArmouryPanel();
                    }

                    if (currentEncampmentBuildingOpen == 13)
                    {
                        EncampmentArmouryPanel.transform.GetChild(1).gameObject.SetActive(false);
                        EncampmentArmouryPanel.transform.GetChild(2).gameObject.SetActive(false);
                        EncampmentArmouryPanel.transform.GetChild(3).gameObject.SetActive(true);
                        RefreshLabPanel();
                    }
                }
                else
                {
                    EncampmentArmouryPanel.SetActive(false);
                }
            }
            else
            {
                EncampmentArmouryPanel.SetActive(false);
            }



            // Slots 10 and 11 share the training panel. Each shows a different set of children 1–5
            // after RefreshEncampmentTrainStatPanel has filled it.
            if (currentEncampmentBuildingOpen == 10 || currentEncampmentBuildingOpen == 11)
            {

                if (auxCurrentLocation.GetComponent<Location>().GetHasThisBuilding(currentEncampmentBuildingOpen))
                {
                    EncampmentTrainStatPanel.SetActive(true);
                    RefreshEncampmentTrainStatPanel();

                    if (currentEncampmentBuildingOpen == 10)
                    {
                        EncampmentTrainStatPanel.transform.GetChild(1).gameObject.SetActive(true);
                        EncampmentTrainStatPanel.transform.GetChild(2).gameObject.SetActive(true);
                        EncampmentTrainStatPanel.transform.GetChild(3).gameObject.SetActive(false);
                        EncampmentTrainStatPanel.transform.GetChild(4).gameObject.SetActive(true);
                        EncampmentTrainStatPanel.transform.GetChild(5).gameObject.SetActive(false);
                    }
                    
                    if (currentEncampmentBuildingOpen == 11)
                    {
                        EncampmentTrainStatPanel.transform.GetChild(1).gameObject.SetActive(false);
                        EncampmentTrainStatPanel.transform.GetChild(2).gameObject.SetActive(false);
                        EncampmentTrainStatPanel.transform.GetChild(3).gameObject.SetActive(true);
                        EncampmentTrainStatPanel.transform.GetChild(4).gameObject.SetActive(false);
                        EncampmentTrainStatPanel.transform.GetChild(5).gameObject.SetActive(true);
                    }
                }
                else
                {
                    EncampmentTrainStatPanel.SetActive(false);
                }
            }
            else
            {
                EncampmentTrainStatPanel.SetActive(false);
            }



            // The radio, watch tower and wood-houses recovery panels are each shown only for their
            // own slot (14, 1, 8) once that building exists, and hidden otherwise.
            if (currentEncampmentBuildingOpen == 14  && auxCurrentLocation.GetComponent<Location>().GetHasThisBuilding(currentEncampmentBuildingOpen))
            {
                EncampmentRadioPanel.SetActive(true);
                RefreshRadioPanel();
            }
            else
            {
                EncampmentRadioPanel.SetActive(false);
            }




            if (currentEncampmentBuildingOpen == 1 && auxCurrentLocation.GetComponent<Location>().GetHasThisBuilding(currentEncampmentBuildingOpen))
            {
                EncampmentWatchTowerPanel.SetActive(true);
                RefreshWatchTowerPanel();
            }
            else
            {
                EncampmentWatchTowerPanel.SetActive(false);
            }




            if (currentEncampmentBuildingOpen == 8 && auxCurrentLocation.GetComponent<Location>().GetHasThisBuilding(currentEncampmentBuildingOpen))
            {
                EncampmentWoodHousesRecoverPanel.SetActive(true);
                RefreshWoodHousesRecoverPanel();
            }
            else
            {
                EncampmentWoodHousesRecoverPanel.SetActive(false);
            }



            // The repair check comes last so it can override everything above. When condition is
            // below half the maximum, every other sub-panel is hidden and the build panel is
            // reopened, with RefreshRepairCosts supplying the repair costs. For example, 40 of 100
            // reaches it, but 50 of 100 does not.
            if (auxCurrentLocation.GetComponent<Location>().GetCurrentBuildingCondition(currentEncampmentBuildingOpen) <
                (auxCurrentLocation.GetComponent<Location>().GetBuildingCondition(currentEncampmentBuildingOpen)) / 2)
            {
                EncampmentRepairPanel.SetActive(true);
                EncampmentBuildingsInformation.transform.GetChild(3).gameObject.SetActive(false);
                EncampmentAssignWorkersBuild.SetActive(false);
                EncampmentArmouryPanel.SetActive(false);
                EncampmentTrainStatPanel.SetActive(false);
                EncampmentRadioPanel.SetActive(false);
                EncampmentElectricFencePanel.SetActive(false);
                EncampmentWatchTowerPanel.SetActive(false);
                EncampmentWoodHousesRecoverPanel.SetActive(false);
                EncampmentBuildingsBuildPanel.SetActive(true);
                EncampmentZombieKillsPanel.SetActive(false);
                RefreshRepairCosts(currentEncampmentBuildingOpen);
            }
        }

        // The upgrade panel is closed on every refresh, whatever building is open.
        EncampmentUpgradeBuildingPanel.SetActive(false);

    }


    /**
    * @brief Defines the time to construction end.
    *
    * @param indexOfBuilding Index of the building.
    */
    private int GetTurnsUntilContructionComplete(int indexOfBuilding)
    {
        // Works out the turns still needed as the ceiling of remaining work over builders, with a
        // minimum of one. It assumes charNum is above zero, because it divides by it.
        int charNum = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfCharactersBuildBuilding(indexOfBuilding);
        int timesToCompleteBuild = auxCurrentLocation.GetComponent<Location>().GetCurrentTimesBuildings(indexOfBuilding);
        int turnNum = timesToCompleteBuild / charNum;

        // Rounds up any partial turn. For example, 7 remaining with 3 builders gives 7/3 = 2, and
        // the remainder 1 raises it to 3.
        if (timesToCompleteBuild % charNum != 0)
        {
            ++turnNum;
        }

        // When builders are at least the remaining work, the answer is forced to 1. For example, 3
        // remaining with 5 builders gives 1, and 0 remaining also gives 1 instead of 0.
        if (charNum >= timesToCompleteBuild)
        {
            turnNum = 1;
        }

        return turnNum;
    }



    /// <summary>
    /// Same ceiling-with-minimum-one rule as the construction helper, applied to the group's
    /// crafting workers and the camp's remaining crafting time. Worker count must be above zero.
    /// </summary>
    private int GetTurnsUntilCraftingIsCompleted()
    {
        int charNum = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfCraftingWorkers();
        int timesToCompleteBuild = auxCurrentLocation.GetComponent<Location>().GetCurrentTimeToFinishCrafting();
        int turnNum = timesToCompleteBuild / charNum;

        if (timesToCompleteBuild % charNum != 0)
        {
            ++turnNum;
        }

        if (charNum >= timesToCompleteBuild)
        {
            turnNum = 1;
        }

        return turnNum;
    }


    /// <summary>
    /// Same rule again, for medicine crafting workers and the camp's remaining medicine time. For
    /// example, 5 remaining with 2 workers gives 5/2 = 2, rounded up to 3.
    /// </summary>
    private int GetTurnsUntilCraftingMedIsCompleted()
    {
        int charNum = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfMedCraftingWorkers();
        int timesToCompleteBuild = auxCurrentLocation.GetComponent<Location>().GetCurrentTimeToFinishMed();
        int turnNum = timesToCompleteBuild / charNum;

        if (timesToCompleteBuild % charNum != 0)
        {
            ++turnNum;
        }

        if (charNum >= timesToCompleteBuild)
        {
            turnNum = 1;
        }

        return turnNum;
    }


    /**
    * @brief Closes camp settings panel.
    */
    public void OnClick_CloseManageEncampment()
    {
        soundClickSelect.Play();

        // Clearing the open building index makes the next RefreshEncampmentManager start with no
        // detail sub-panel.
        currentEncampmentBuildingOpen = -1;
        EncampmentManagerPanel.SetActive(false);

        // Both encampment tutorial tooltips are hidden as well, so they do not stay on screen
        // after the panel closes.
        TooltipsTutorialEncampment.SetActive(false);
        TooltipsTutorialAssignJob.SetActive(false);
    }


    /**
    * @brief Activates a panel if the group is not carrying a full backpack.
    */
    public void OnClick_PackUp()
    {
        // A full inventory blocks packing, because packing adds an item to the group's inventory.
        if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().InventoryIsFull())
        {
            SetMessageInventoryIsFullCantPack();
        }
        else
        {
            // The question type is stored first and then passed to SetQuestionPanel, which sets up
            // the shared confirmation panel for this question.
            questionType = 5;
            QuestionConfirmationPanel.SetActive(true);
            SetQuestionPanel(questionType);
        }
    }

    /**
    * @brief Removes the camp from the game board and gives the packed camp to the group.
    */
    private void ConfirmPackUpEncampment()
    {
        // Removes the camp from the list of locations
        for (int i = 0; i < mapGenerator.GetListOfLocations().Count; ++i)
        {
            // Locations are matched by Unity instance ID against auxCurrentLocation. Only the
            // first match is removed, and its map cell (the mapGenerator child at
            // locationPosition) stops being flagged as a location.
            if (mapGenerator.GetListOfLocations()[i].gameObject.GetInstanceID().Equals(auxCurrentLocation.gameObject.GetInstanceID()))
            {
                mapGenerator.GetListOfLocations().RemoveAt(i);
                mapGenerator.transform.GetChild(auxCurrentLocation.GetComponent<Location>().locationPosition).GetComponent<WalkableNodeCell>().IsLocation = false;
                break;
            }
        }


        //Destroy camp in the game
        Destroy(auxCurrentLocation);

        // After the camp is gone, the group is updated and given the packed camp item (ID 1000),
        // then its info panel is redrawn before the manager panel is closed.
        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().UpdateCharacterAfterMove();
        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GiveItemToGroupAccordingToID(1000);
        ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);

        OnClick_CloseManageEncampment();

    }

    /**
    * @brief Places a proximity mine.
    */
    public void PressProximityMine()
    {
        // Plays the placement sound, asks the selected group to place a mine and hides the tooltip
        // button.
        putMineSound.Play();
        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().SetMine();

        TooltipButton.SetActive(false);
    }
}

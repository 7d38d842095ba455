/*
 * Drives the encampment extension build and manage panels, the throwable-item targeting mode,
 * guard mode and raiding of another encampment for the currently selected character group. Every
 * method reads mapGenerator.selectedCharacterGroup and the cell it stands on, then finds the
 * nearby encampment or the location at that cell. UI parts are reached by fixed child indexes, so
 * these methods depend on the prefab hierarchy keeping its order. The build panel shows each
 * extension's cost from buildingExtensionCosts, and buying runs the same affordability test before
 * spending. The throwable flow shares currentThrowableSelected and isThrowableItem with
 * DisableThrowItemMode, which resets what OnClick_ThrowableItem sets.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;
using UnityEngine.EventSystems;

public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// Redraws the cost row of every extension in EncampmentExtensionBuildBuildings against the
	/// stock of the encampment near the selected group. The build control (child 5) ends up shown
	/// only when every cost is covered or test mode is on.
	/// </summary>
	private void RefreshCostExtendionEncampmentBuildings()
	{
		// The encampment is found from the selected group's cell, so a group must be selected and
		// must stand next to an encampment.
		GameObject encampment = mapGenerator.GetEncampmentNear(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell);

		for (int e = 0; e < EncampmentExtensionBuildBuildings.Length; e++)
		{
			// Child 4 holds six cost slots as pairs: even children are resource icons and odd
			// children are the amount texts, so resource k uses children 2k and 2k+1. All of them
			// are hidden first, because rows are reused between refreshes.
			EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(0).gameObject.SetActive(false);
			EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(2).gameObject.SetActive(false);
			EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(4).gameObject.SetActive(false);
			EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(6).gameObject.SetActive(false);
			EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(8).gameObject.SetActive(false);
			EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(10).gameObject.SetActive(false);	
			
			EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(1).gameObject.SetActive(false);
			EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(3).gameObject.SetActive(false);
			EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(5).gameObject.SetActive(false);
			EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(7).gameObject.SetActive(false);
			EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(9).gameObject.SetActive(false);
			EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(11).gameObject.SetActive(false);
			// Amount texts go back to white, because a red mark left by an earlier refresh would
			// otherwise stay after the stock rises.
			EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(1).GetComponent<Text>().color = new Color(1f, 1f, 1f);
			EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(3).GetComponent<Text>().color = new Color(1f, 1f, 1f);
			EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(5).GetComponent<Text>().color = new Color(1f, 1f, 1f);
			EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(7).GetComponent<Text>().color = new Color(1f, 1f, 1f);
			EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(9).GetComponent<Text>().color = new Color(1f, 1f, 1f);
			EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(11).GetComponent<Text>().color = new Color(1f, 1f, 1f);
			EncampmentExtensionBuildBuildings[e].transform.GetChild(5).gameObject.SetActive(false);

			// Children 7 and 8 are shown only while the encampment lacks building 15, and they are
			// hidden once it has that building.
			if(encampment.GetComponent<Location>().GetHasThisBuilding(15))
			{
				EncampmentExtensionBuildBuildings[e].transform.GetChild(7).gameObject.SetActive(false);
				EncampmentExtensionBuildBuildings[e].transform.GetChild(8).gameObject.SetActive(false);
			}
			else
			{
				EncampmentExtensionBuildBuildings[e].transform.GetChild(7).gameObject.SetActive(true);
				EncampmentExtensionBuildBuildings[e].transform.GetChild(8).gameObject.SetActive(true);
			}
			
			// A cost of zero leaves that slot hidden, so a row shows only the resources it
			// actually needs. Column k of buildingExtensionCosts pairs with resourceIconSprites[k]
			// and with the Location getter tested below.
			if(buildingExtensionCosts[e, 0] > 0)
			{
				EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(0).GetComponent<Image>().sprite = resourceIconSprites[0];
				EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(0).gameObject.SetActive(true);
				EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(1).GetComponent<Text>().text = ""+buildingExtensionCosts[e, 0];
				EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(1).gameObject.SetActive(true);

				// If the cost is 10 wood and the encampment has 6, the text shows "10" in red. If
				// it has 10, the text stays white, because the test is strictly less than.
				if(encampment.GetComponent<Location>().GetWoodInNumber()  < buildingExtensionCosts[e, 0])
				{
					EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(1).GetComponent<Text>().color = new Color(1f, 0f, 0f);
				}
			}
			
			if(buildingExtensionCosts[e, 1] > 0)
			{
				EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(2).GetComponent<Image>().sprite = resourceIconSprites[1];
				EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(2).gameObject.SetActive(true);
				EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(3).GetComponent<Text>().text = ""+buildingExtensionCosts[e,1];
				EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(3).gameObject.SetActive(true);

				if(encampment.GetComponent<Location>().GetConstructionMaterialsNumber()  < buildingExtensionCosts[e, 1])
				{
					EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(3).GetComponent<Text>().color = new Color(1f, 0f, 0f);
				}
			}
			
			if(buildingExtensionCosts[e, 2] > 0)
			{
				EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(4).GetComponent<Image>().sprite = resourceIconSprites[2];
				EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(4).gameObject.SetActive(true);
				EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(5).GetComponent<Text>().text = ""+buildingExtensionCosts[e, 2];
				EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(5).gameObject.SetActive(true);

				if(encampment.GetComponent<Location>().GetToolsNumber()  < buildingExtensionCosts[e, 2])
				{
					EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(5).GetComponent<Text>().color = new Color(1f, 0f, 0f);
				}
			}
			
			if(buildingExtensionCosts[e, 3] > 0)
			{
				EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(6).GetComponent<Image>().sprite = resourceIconSprites[3];
				EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(6).gameObject.SetActive(true);
				EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(7).GetComponent<Text>().text = ""+buildingExtensionCosts[e, 3];
				EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(7).gameObject.SetActive(true);

				if(encampment.GetComponent<Location>().GetMechanicPiecesNumber()  < buildingExtensionCosts[e, 3])
				{
					EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(7).GetComponent<Text>().color = new Color(1f, 0f, 0f);
				}
			}
			
			if(buildingExtensionCosts[e, 4] > 0)
			{
				EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(8).GetComponent<Image>().sprite = resourceIconSprites[4];
				EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(8).gameObject.SetActive(true);
				EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(9).GetComponent<Text>().text = ""+buildingExtensionCosts[e, 4];
				EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(9).gameObject.SetActive(true);

				if(encampment.GetComponent<Location>().GetCircuitsNumber()  < buildingExtensionCosts[e, 4])
				{
					EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(9).GetComponent<Text>().color = new Color(1f, 0f, 0f);
				}
			}
			
			if(buildingExtensionCosts[e, 5] > 0)
			{
				EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(10).GetComponent<Image>().sprite = resourceIconSprites[5];
				EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(10).gameObject.SetActive(true);
				EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(11).GetComponent<Text>().text = ""+buildingExtensionCosts[e, 5];
				EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(11).gameObject.SetActive(true);

				if(encampment.GetComponent<Location>().GetAdvancedToolsNumber()  < buildingExtensionCosts[e, 5])
				{
					EncampmentExtensionBuildBuildings[e].transform.GetChild(4).GetChild(11).GetComponent<Text>().color = new Color(1f, 0f, 0f);
				}
			}

			// The && terms bind tighter than ||, so isTestMode alone makes the row buildable
			// whatever the stock. A zero cost always passes its term.
			if(encampment.GetComponent<Location>().GetWoodInNumber()  >= buildingExtensionCosts[e, 0] 
			   	&& encampment.GetComponent<Location>().GetConstructionMaterialsNumber()  >= buildingExtensionCosts[e, 1]
				&& encampment.GetComponent<Location>().GetToolsNumber() >= buildingExtensionCosts[e, 2]
				&& encampment.GetComponent<Location>().GetMechanicPiecesNumber()  >= buildingExtensionCosts[e, 3]
				&& encampment.GetComponent<Location>().GetCircuitsNumber()  >= buildingExtensionCosts[e, 4]
				&& encampment.GetComponent<Location>().GetAdvancedToolsNumber()  >= buildingExtensionCosts[e, 5] || isTestMode)
			{
				EncampmentExtensionBuildBuildings[e].transform.GetChild(5).gameObject.SetActive(true);
			}
			else
			{
				EncampmentExtensionBuildBuildings[e].transform.GetChild(5).gameObject.SetActive(false);
			}

			// Extension 0 also needs a water tower. This check runs after the affordability test,
			// so without a tower the build control stays hidden even when the extension is
			// affordable.
			if(e == 0)
			{	
				if(!encampment.GetComponent<Location>().HasWaterTower())	
				{
					EncampmentExtensionBuildBuildings[e].transform.GetChild(5).gameObject.SetActive(false);
				}
			}
		}
	}
	
	/// <summary>
	/// Buys extension numberofExtension at the encampment next to the selected group, repeating the
	/// panel's affordability test so a stale panel cannot bypass it. When the test fails, nothing
	/// happens and no message is shown.
	/// </summary>
	public void PressBuyEncampmentExtension(int numberofExtension)
	{
		GameObject encampment = mapGenerator.GetEncampmentNear(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell);

		if(encampment.GetComponent<Location>().GetWoodInNumber()  >= buildingExtensionCosts[numberofExtension, 0] 
			   	&& encampment.GetComponent<Location>().GetConstructionMaterialsNumber()  >= buildingExtensionCosts[numberofExtension, 1]
				&& encampment.GetComponent<Location>().GetToolsNumber() >= buildingExtensionCosts[numberofExtension, 2]
				&& encampment.GetComponent<Location>().GetMechanicPiecesNumber()  >= buildingExtensionCosts[numberofExtension, 3]
				&& encampment.GetComponent<Location>().GetCircuitsNumber()  >= buildingExtensionCosts[numberofExtension, 4]
				&& encampment.GetComponent<Location>().GetAdvancedToolsNumber()  >= buildingExtensionCosts[numberofExtension, 5] || isTestMode)
		{
			// All six cost columns are passed, zeros included, to SpendResourcesByCost on that
			// encampment. This happens in test mode too.
			SpendResourcesByCost(encampment,
				buildingExtensionCosts[numberofExtension, 0],
				buildingExtensionCosts[numberofExtension, 1],
				buildingExtensionCosts[numberofExtension, 2],
				buildingExtensionCosts[numberofExtension, 3],
				buildingExtensionCosts[numberofExtension, 4],
				buildingExtensionCosts[numberofExtension, 5]);

			// The temp location type is the extension index shifted by 5. It is placed on the
			// group's own cell, not on the encampment's cell.
			mapGenerator.SetTempLocationType(numberofExtension+5,
				mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell);

			// The build panel closes before the action point is taken, and the group info is
			// redrawn last so it shows the new point count.
			PressClose_BuildStuff();
			mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().actionPoints--;
			mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().RefreshActionPointsUI();
			ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
		}
	}

	/// <summary>
	/// Remembers which extension building is open in currentEncampmentExtensionBuildingOpen so that
	/// other code can tell which one the workers view belongs to.
	/// </summary>
	public void PressEncampmentExtensionBuilding(int buildingNumber)
	{
		soundClickSelect.Play();

		// The workers view (12/4) opens on this building's workers, where cards are dropped.
		currentEncampmentExtensionBuildingOpen = buildingNumber;
		EncampmentExtensionManager.transform.GetChild(12).GetChild(4).gameObject.SetActive(true);
		RefreshEncampmentExtensionManagerWorkersPanel();
	}

	/// <summary>
	/// Toggles the manage panel. Opening it hides the inventory, the info panel (12/1) and the
	/// workers view (12/4), so only the building list shows until a building is pressed.
	/// </summary>
	public void OnClick_ManageEncampmentExtension()
	{
		soundClickSelect.Play();

		InventoryUI.SetActive(false);
		if(EncampmentExtensionManager.activeSelf)
		{
			OnClick_CloseManageEncampmentExtension();
		}
		else
		{
			EncampmentExtensionManager.SetActive(true);
			EncampmentExtensionManager.transform.GetChild(12).GetChild(1).gameObject.SetActive(false);
			EncampmentExtensionManager.transform.GetChild(12).GetChild(4).gameObject.SetActive(false);
			RefreshEncampmentExtensionManager();
		}
	}
	/// <summary>
	/// Closing sets currentEncampmentExtensionBuildingOpen back to -1, meaning no building is open,
	/// and also hides both tooltips, which may have been opened from inside the panel.
	/// </summary>
	public void OnClick_CloseManageEncampmentExtension()
	{
		soundClickSelect.Play();

		currentEncampmentExtensionBuildingOpen = -1;
		EncampmentExtensionManager.SetActive(false);
		TooltipItemSlot.SetActive(false);
		TooltipPerk.SetActive(false);
	}

	/// <summary>
	/// Only entry 0 of EncampmentExtensionManagerBuildingList is filled, with a harvest countdown
	/// and progress bar for the temp location at the selected group's cell. Every other entry is
	/// left as it is.
	/// </summary>
	public void RefreshEncampmentExtensionManager()
	{
		for(int e = 0; e < EncampmentExtensionManagerBuildingList.Length; e++)
		{
			if(e == 0)
			{
				EncampmentExtensionManagerBuildingList[e].transform.GetChild(0).gameObject.SetActive(false);

				// This assumes a farm temp location exists at the group's cell. The same lookup is
				// repeated for the fill amount below.
				int numberOfTurnToHarvest = GetNumberOfTurnsUntilFoodIsCompleted(mapGenerator.GetTempLocationWithThePoint(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell));
				// Only Chinese, Spanish and Portuguese set the countdown text. For any other
				// language the text keeps its previous contents.
				switch (GetLanguage())
				{
				    case Language.Chinese:
				  		EncampmentExtensionManagerBuildingList[e].transform.GetChild(3).GetComponent<Text>().text = ""+"距收成还有\n"+numberOfTurnToHarvest+"回合";
				        break;
				    case Language.Spanish:
				        EncampmentExtensionManagerBuildingList[e].transform.GetChild(3).GetComponent<Text>().text = ""+"Cosecha lista en\n"+numberOfTurnToHarvest+" Turnos";
				        break;
					case Language.Portuguese:
						EncampmentExtensionManagerBuildingList[e].transform.GetChild(3).GetComponent<Text>().text = ""+"Colheita pronta em\n"+numberOfTurnToHarvest+" Turnos";
						break;
				}


				EncampmentExtensionManagerBuildingList[e].transform.GetChild(4).gameObject.SetActive(true);
				EncampmentExtensionManagerBuildingList[e].transform.GetChild(5).gameObject.SetActive(true);
				// The numerator is cast to float, so the division is not integer division. For
				// example, 3 ready out of 10 needed gives a fill of 0.3 instead of 0.
				EncampmentExtensionManagerBuildingList[e].transform.GetChild(5).GetComponent<Image>().fillAmount = (float)mapGenerator.GetTempLocationWithThePoint(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<TempLocation>().GetReadyToBeLootedValue()/mapGenerator.GetTempLocationWithThePoint(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<TempLocation>().GetFarmReadyValue();
			}
		}
	}
	
	/// <summary>
	/// Returns how many turns remain until the farm's ready value is reached. The per-turn gain is
	/// the farm's own rate plus one for each farm working here.
	/// </summary>
	private int GetNumberOfTurnsUntilFoodIsCompleted(GameObject FarmTempLocation)
	{
		int numberOfFarmsHere = mapGenerator.GetNumberOfFarmsWorkingHere(FarmTempLocation);

		int food = FarmTempLocation.GetComponent<TempLocation>().GetReadyToBeLootedValue();
		float remainToFarmFood = FarmTempLocation.GetComponent<TempLocation>().GetFarmReadyValue() - food;

		// The cast applies to remainToFarmFood before the division, so this is integer division.
		// For example, with 10 needed, 3 food, rate 2 and 1 farm: remain is 7, gain is 3, and 7/3
		// gives 2. The gain must not be zero, or this division throws.
		int numberOfTurns = (int)remainToFarmFood/(FarmTempLocation.GetComponent<TempLocation>().GetFarmRatePerTurnValue() + numberOfFarmsHere);
		
		// The remainder rounds the count up. 7 % 3 is 1, so the 2 above becomes 3 turns, while a
		// remain of 6 stays at 2.
		if(remainToFarmFood % (FarmTempLocation.GetComponent<TempLocation>().GetFarmRatePerTurnValue() + numberOfFarmsHere) != 0f)
		{
			numberOfTurns++;
		}

		// Any remain up to one turn's gain, including zero or a negative remain, reports 1 turn,
		// never 0.
		if(remainToFarmFood <= (FarmTempLocation.GetComponent<TempLocation>().GetFarmRatePerTurnValue() + numberOfFarmsHere))
		{
			numberOfTurns = 1;
		}

		return numberOfTurns;
	}
	
	/// <summary>
	/// Opens the info panel (12/1). Only building 0 fills in a title and description, chosen from
	/// the language field in Chinese, Spanish or Portuguese. Any other building or language leaves
	/// the panel text unchanged.
	/// </summary>
	public void PressEncampmentExtensionManagerBuilding(int buildingNumber)
	{
		soundClickSelect.Play();

		EncampmentExtensionManager.transform.GetChild(12).GetChild(1).gameObject.SetActive(true);
		if(buildingNumber == 0)
		{
			if(language == Language.Chinese)
			{
				EncampmentExtensionManager.transform.GetChild(12).GetChild(1).GetChild(0).GetComponent<Text>().text = "FARM";
				EncampmentExtensionManager.transform.GetChild(12).GetChild(1).GetChild(1).GetComponent<Text>().text = "生产食物。";
			}
			
			if(language == Language.Spanish)
			{
				EncampmentExtensionManager.transform.GetChild(12).GetChild(1).GetChild(0).GetComponent<Text>().text = "Campo de cultivo";
				EncampmentExtensionManager.transform.GetChild(12).GetChild(1).GetChild(1).GetComponent<Text>().text = "Produce comida.";
			}

			if(language == Language.Portuguese)
			{
				EncampmentExtensionManager.transform.GetChild(12).GetChild(1).GetChild(0).GetComponent<Text>().text = "Campo de cultivo";
				EncampmentExtensionManager.transform.GetChild(12).GetChild(1).GetChild(1).GetComponent<Text>().text = "Produz comida.";
			}
		}
	}
	
	/// <summary>
	/// Rebuilds the worker cards from scratch. All slots under 12/4/1 are hidden first, because
	/// SetAssignToFarmCharacterCards fills the first inactive slot and would otherwise pile on top
	/// of earlier cards.
	/// </summary>
	public void RefreshEncampmentExtensionManagerWorkersPanel()
	{
		for(int c = 0; c < EncampmentExtensionManager.transform.GetChild(12).GetChild(4).GetChild(1).childCount; c++)
		{
			EncampmentExtensionManager.transform.GetChild(12).GetChild(4).GetChild(1).GetChild(c).gameObject.SetActive(false);
		}
			
		// Only characters whose job is farming and whose health is above zero get a card. The
		// index c is passed so the card can find the matching listing and character.
		for(int c = 0; c < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count; c++)
		{
			if(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[c].currentJob == CharacterStats.Job.farming
			  && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[c].currentHealth > 0)
			{
				SetAssignToFarmCharacterCards(c);
			}
		}
	}
	
	/// <summary>
	/// Fills the first hidden card slot with this character's portrait, ID and the localized
	/// "farming" label. If every slot is already active, the character gets no card.
	/// </summary>
	private void SetAssignToFarmCharacterCards(int indexOfCharacterCard)
	{
		for(int e = 0; e < EncampmentExtensionManager.transform.GetChild(12).GetChild(4).GetChild(1).childCount; e++)
		{
			if(!EncampmentExtensionManager.transform.GetChild(12).GetChild(4).GetChild(1).GetChild(e).gameObject.activeSelf)
			{
				// The portrait comes from characterGroupListingList at the same index as the
				// group's character list, so both lists must keep the same order.
				EncampmentExtensionManager.transform.GetChild(12).GetChild(4).GetChild(1).GetChild(e).GetChild(0).GetChild(0).GetComponent<Image>().sprite = characterGroupListingList[indexOfCharacterCard].transform.GetChild(1).GetChild(0).GetComponent<Image>().sprite;
				EncampmentExtensionManager.transform.GetChild(12).GetChild(4).GetChild(1).GetChild(e).gameObject.SetActive(true);
				// The card stores the characterID, not the list index, despite its field name.
				EncampmentExtensionManager.transform.GetChild(12).GetChild(4).GetChild(1).GetChild(e).GetComponent<LocationZoneCard>().indexOfCharacterCard = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacterCard].characterID;
				EncampmentExtensionManager.transform.GetChild(12).GetChild(4).GetChild(1).GetChild(e).GetChild(1).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("farming");
				return;
			}
		}
	
	}

	/// <summary>
	/// Right click cycles between the two throwables. Left click toggles targeting mode for the
	/// selected one, but only when the group holds at least one of it. With none held, the click
	/// does nothing and plays no sound.
	/// </summary>
	public void OnClick_ThrowableItem()
	{
		if(Input.GetMouseButtonDown(1))
		{
			ChangeThrowItem();
		}

		if(Input.GetMouseButtonDown(0))
		{	
			if(currentThrowableSelected == 0)
			{
				if(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfGrenades() > 0)
				{
					soundClickSelect.Play();

					InventoryUI.SetActive(false);
					// A second left click while targeting cancels the mode. Cancelling needs no
					// action points, but entering the mode needs at least one.
					if(isThrowableItem)
					{
						DisableThrowItemMode();
					}
					else
					{
						if(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().actionPoints > 0)
						{
							isThrowableItem = true;
							// Target points are marked on the map and child 6 of the throw button
							// is shown. DisableThrowItemMode undoes both the flag and the marker.
							mapGenerator.SetPossibleThrowItemPoints();
							ButtonThrowAThrowable.transform.GetChild(6).gameObject.SetActive(true);
						}
						else
						{
							SetMessageNotEnoughActionPoints();
						}
					}
				}
			}
			else if(currentThrowableSelected == 1)
			{
				if(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfMolotov() > 0)
				{
					soundClickSelect.Play();

					InventoryUI.SetActive(false);
					if(isThrowableItem)
					{
						DisableThrowItemMode();
					}
					else
					{
						if(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().actionPoints > 0)
						{
							isThrowableItem = true;
							mapGenerator.SetPossibleThrowItemPoints();
							ButtonThrowAThrowable.transform.GetChild(6).gameObject.SetActive(true);
						}
						else
						{
							SetMessageNotEnoughActionPoints();
						}
					}
				}
			}
		}
	}
	
	public void DisableThrowItemMode()
	{
		isThrowableItem = false;
		mapGenerator.DisablePossibleSplitJoinHexLocations();
		ButtonThrowAThrowable.transform.GetChild(6).gameObject.SetActive(false);
	}

	/// <summary>
	/// Flips currentThrowableSelected between 0 (grenade) and 1 (molotov), and shows the icon and
	/// count of the newly selected item in the corner UI. Any other value leaves everything
	/// unchanged.
	/// </summary>
	private void ChangeThrowItem()
	{
		switch(currentThrowableSelected)
		{
			case 0:
				CharacterUI_ContainerCorner.transform.GetChild(3).GetChild(3).GetComponent<Image>().sprite = throwableSprites[1];
				CharacterUI_ContainerCorner.transform.GetChild(3).GetChild(5).GetComponent<Text>().text = ""+mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfMolotov();
				currentThrowableSelected = 1;
			break;
			
			case 1:
				CharacterUI_ContainerCorner.transform.GetChild(3).GetChild(3).GetComponent<Image>().sprite = throwableSprites[0];
				CharacterUI_ContainerCorner.transform.GetChild(3).GetChild(5).GetComponent<Text>().text = ""+mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfGrenades();
				currentThrowableSelected = 0;
			break;			
		}
	}
	
	public void CancelThrowGrenade()
	{
		DisableThrowItemMode();
	}
	
	
	/// <summary>
	/// Toggles guard mode on the selected group and mirrors it in two places: the corner button,
	/// which is lighter grey (0.75) when on and darker (0.5) when off, and children 3 and 5 of the
	/// group's info UI. Nothing happens when no group is selected.
	/// </summary>
	public void PressGuardMode()
	{
		if(mapGenerator.selectedCharacterGroup != null)
		{
				if(!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().isGuardMode)
				{
						mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().isGuardMode = true;
						CharacterUI_ContainerCorner.transform.GetChild(0).GetChild(4).GetChild(0).GetComponent<Image>().color = new Color(0.75f, 0.75f, 0.75f);
						CharacterUI_ContainerCorner.transform.GetChild(0).GetChild(4).GetChild(1).gameObject.SetActive(true);
						mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().characterGroupPlayerInfoUI.transform.GetChild(3).gameObject.SetActive(true);
						mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().characterGroupPlayerInfoUI.transform.GetChild(5).gameObject.SetActive(true);
				}
				else
				{
						mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().isGuardMode = false;
						CharacterUI_ContainerCorner.transform.GetChild(0).GetChild(4).GetChild(0).GetComponent<Image>().color = new Color(0.5f, 0.5f, 0.5f);
						CharacterUI_ContainerCorner.transform.GetChild(0).GetChild(4).GetChild(1).gameObject.SetActive(false);
						mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().characterGroupPlayerInfoUI.transform.GetChild(3).gameObject.SetActive(false);
						mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().characterGroupPlayerInfoUI.transform.GetChild(5).gameObject.SetActive(false);
				}
		}
	}

	/// <summary>
	/// Raids the location at the group's cell when its pillage counter is at least 200 and the
	/// group has an action point. The counter resets to 0, so the next raid must wait for it to
	/// climb back to 200. This method does not spend the action point.
	/// </summary>
	public void PressPillageEncampment()
	{
		if(mapGenerator.GetLocationWithThePoint(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().GetPillageCounter() >= 200
		   	&& mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().actionPoints > 0)
		{   
			mapGenerator.GetLocationWithThePoint(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().SetPillageCounter(0);
			// The level is read before RaidAnNPCEncampment runs, so the reward uses the level as
			// it was when the raid began.
			int encampmentLevel = mapGenerator.GetLocationWithThePoint(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().GetEncampmentLevel();
			mapGenerator.GetLocationWithThePoint(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().RaidAnNPCEncampment();
			
			// Random.Range with int arguments excludes the upper bound and returns 0, 1 or 2. That
			// gives resources one time in three and items two times in three.
			if(UnityEngine.Random.Range(0, 3) == 0)
			{
				mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GiveRaidResources(encampmentLevel);
			}
			else
			{
				mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GiveRaidItems(encampmentLevel);
			}
			SetMessageRaidedEnemyEncampment();
		}
		else
		{
			// Missing action points are reported first, so a group with no points gets that
			// message even when there is also nothing to raid.
			if(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().actionPoints <= 0)
			{
				SetMessageNotEnoughActionPoints();
			}
			else
			{
				Debug.Log("没有可掠夺的物品");
				SetMessageNothingToRaid();
			}
		}
	}
}

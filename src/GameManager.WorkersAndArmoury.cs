/*
 * Drives the encampment screens of the game manager: repair costs, workers assigned to a building,
 * and the armoury crafting panel. Each method reads the selected character group through
 * mapGenerator and the current camp through auxCurrentLocation, then writes straight into panel
 * children picked by index, so the child order in the scene hierarchy is part of how this code
 * works. The worker lists are rebuilt the same way each time: every card slot is hidden, then one
 * slot is filled and shown for each qualifying character. RemoveCharacterFromBuildingThis changes
 * a character's job state first and only then reruns the refresh methods, so the panels show the
 * new state.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// Fills the repair panel for one building from buildingsRepairCost[buildingNumber, r], where r
	/// runs over six resources in the order wood, construction materials, tools, mechanic pieces,
	/// circuits and advanced tools. Under child 2 of the panel, slot 2r holds the icon and slot
	/// 2r+1 holds the number, so resource 3 (mechanic pieces) uses children 6 and 7.
	/// </summary>
	private void RefreshRepairCosts(int buildingNumber)
	{
		// The same UI objects are reused on every call, so every icon and number slot is hidden
		// first. Only resources with a positive cost are shown again below, which keeps a previous
		// building's costs from staying visible.
		EncampmentRepairPanel.transform.GetChild(2).GetChild(0).gameObject.SetActive(false);
		EncampmentRepairPanel.transform.GetChild(2).GetChild(2).gameObject.SetActive(false);
		EncampmentRepairPanel.transform.GetChild(2).GetChild(4).gameObject.SetActive(false);
		EncampmentRepairPanel.transform.GetChild(2).GetChild(6).gameObject.SetActive(false);
		EncampmentRepairPanel.transform.GetChild(2).GetChild(8).gameObject.SetActive(false);
		EncampmentRepairPanel.transform.GetChild(2).GetChild(10).gameObject.SetActive(false);

		EncampmentRepairPanel.transform.GetChild(2).GetChild(1).gameObject.SetActive(false);
		EncampmentRepairPanel.transform.GetChild(2).GetChild(3).gameObject.SetActive(false);
		EncampmentRepairPanel.transform.GetChild(2).GetChild(5).gameObject.SetActive(false);
		EncampmentRepairPanel.transform.GetChild(2).GetChild(7).gameObject.SetActive(false);
		EncampmentRepairPanel.transform.GetChild(2).GetChild(9).gameObject.SetActive(false);
		EncampmentRepairPanel.transform.GetChild(2).GetChild(11).gameObject.SetActive(false);

		// Number colours are reset to white because a slot turned red for an earlier building
		// keeps that colour until it is set again.
		EncampmentRepairPanel.transform.GetChild(2).GetChild(1).GetComponent<Text>().color = new Color(1, 1, 1);
		EncampmentRepairPanel.transform.GetChild(2).GetChild(3).GetComponent<Text>().color = new Color(1, 1, 1);
		EncampmentRepairPanel.transform.GetChild(2).GetChild(5).GetComponent<Text>().color = new Color(1, 1, 1);
		EncampmentRepairPanel.transform.GetChild(2).GetChild(7).GetComponent<Text>().color = new Color(1, 1, 1);
		EncampmentRepairPanel.transform.GetChild(2).GetChild(9).GetComponent<Text>().color = new Color(1, 1, 1);
		EncampmentRepairPanel.transform.GetChild(2).GetChild(11).GetComponent<Text>().color = new Color(1, 1, 1);


		// These are the default labels. The language checks below replace them for the listed
		// languages, and any other language keeps the defaults.
		string costString = "Cost";
		string costStringArchitectTinkers = "消耗（有建筑师）";
		if (language == Language.Chinese)
		{
			//English
			costString = "Cost";
			costStringArchitectTinkers = "消耗（有建筑师）";
		}
		if (language == Language.Spanish)
		{
			costString = "Costo";
			costStringArchitectTinkers = "Costo (con Arquitecto)";
		}
		if (language == Language.Portuguese)
		{
			costString = "Custo";
			costStringArchitectTinkers = "Custo (com Arquitecto)";
		}

		// An architect in the selected group changes both the header label and every cost shown
		// below. The same discount is applied to each resource.
		bool hasArchitect = false;
		if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasArchitect())
		{
			hasArchitect = true;
			EncampmentRepairPanel.transform.GetChild(0).GetComponent<Text>().text = costStringArchitectTinkers;
		}
		else
		{
			EncampmentRepairPanel.transform.GetChild(0).GetComponent<Text>().text = costString;
		}
		
		// A cost of zero or less hides the resource completely, so the architect discount never
		// makes a slot appear. With an architect, a cost of 5 becomes 3. A cost of 2 drops to 0
		// and a cost of 1 drops to -1, and both are raised to 1, so a shown cost is never below 1.
		if(buildingsRepairCost[buildingNumber, 0] > 0)
		{
			int toUpdateResourceCost = buildingsRepairCost[buildingNumber, 0];
			if (hasArchitect)
			{
				toUpdateResourceCost = toUpdateResourceCost - 2;
			}
			if(toUpdateResourceCost <= 0)
			{
				toUpdateResourceCost = 1;
			}

			EncampmentRepairPanel.transform.GetChild(2).GetChild(0).GetComponent<Image>().sprite = resourceIconSprites[0];
			EncampmentRepairPanel.transform.GetChild(2).GetChild(0).gameObject.SetActive(true);

			EncampmentRepairPanel.transform.GetChild(2).GetChild(1).GetComponent<Text>().text = "" + toUpdateResourceCost;
			EncampmentRepairPanel.transform.GetChild(2).GetChild(1).gameObject.SetActive(true);
			// The number turns red when the camp holds less of that resource than the adjusted
			// cost. For example, 2 wood in stock against a cost of 3 is shown in red. Equal
			// amounts stay white.
			if (auxCurrentLocation.GetComponent<Location>().GetWoodInNumber() < toUpdateResourceCost)
			{
				EncampmentRepairPanel.transform.GetChild(2).GetChild(1).GetComponent<Text>().color = new Color(1, 0, 0);
			}
		}
		// Same steps as the wood block, for construction materials in slots 2 and 3, checked
		// against the camp's construction materials count.
		if(buildingsRepairCost[buildingNumber, 1] > 0)
		{
			int toUpdateResourceCost = buildingsRepairCost[buildingNumber, 1];
			if (hasArchitect)
			{
				toUpdateResourceCost = toUpdateResourceCost - 2;
			}
			if (toUpdateResourceCost <= 0)
			{
				toUpdateResourceCost = 1;
			}

			EncampmentRepairPanel.transform.GetChild(2).GetChild(2).GetComponent<Image>().sprite = resourceIconSprites[1];
			EncampmentRepairPanel.transform.GetChild(2).GetChild(2).gameObject.SetActive(true);

			EncampmentRepairPanel.transform.GetChild(2).GetChild(3).GetComponent<Text>().text = "" + toUpdateResourceCost;
			EncampmentRepairPanel.transform.GetChild(2).GetChild(3).gameObject.SetActive(true);
			if (auxCurrentLocation.GetComponent<Location>().GetConstructionMaterialsNumber() < toUpdateResourceCost)
			{
				EncampmentRepairPanel.transform.GetChild(2).GetChild(3).GetComponent<Text>().color = new Color(1, 0, 0);
			}
		}
		// Tools use slots 4 and 5.
		if (buildingsRepairCost[buildingNumber, 2] > 0)
		{
			int toUpdateResourceCost = buildingsRepairCost[buildingNumber, 2];
			if (hasArchitect)
			{
				toUpdateResourceCost = toUpdateResourceCost - 2;
			}
			if (toUpdateResourceCost <= 0)
			{
				toUpdateResourceCost = 1;
			}

			EncampmentRepairPanel.transform.GetChild(2).GetChild(4).GetComponent<Image>().sprite = resourceIconSprites[2];
			EncampmentRepairPanel.transform.GetChild(2).GetChild(4).gameObject.SetActive(true);

			EncampmentRepairPanel.transform.GetChild(2).GetChild(5).GetComponent<Text>().text = "" + toUpdateResourceCost;
			EncampmentRepairPanel.transform.GetChild(2).GetChild(5).gameObject.SetActive(true);
			if (auxCurrentLocation.GetComponent<Location>().GetToolsNumber() < toUpdateResourceCost)
			{
				EncampmentRepairPanel.transform.GetChild(2).GetChild(5).GetComponent<Text>().color = new Color(1, 0, 0);
			}
		}
		// Mechanic pieces use slots 6 and 7.
		if (buildingsRepairCost[buildingNumber, 3] > 0)
		{
			int toUpdateResourceCost = buildingsRepairCost[buildingNumber, 3];
			if (hasArchitect)
			{
				toUpdateResourceCost = toUpdateResourceCost - 2;
			}
			if (toUpdateResourceCost <= 0)
			{
				toUpdateResourceCost = 1;
			}

			EncampmentRepairPanel.transform.GetChild(2).GetChild(6).GetComponent<Image>().sprite = resourceIconSprites[3];
			EncampmentRepairPanel.transform.GetChild(2).GetChild(6).gameObject.SetActive(true);

			EncampmentRepairPanel.transform.GetChild(2).GetChild(7).GetComponent<Text>().text = "" + toUpdateResourceCost;
			EncampmentRepairPanel.transform.GetChild(2).GetChild(7).gameObject.SetActive(true);
			if (auxCurrentLocation.GetComponent<Location>().GetMechanicPiecesNumber() < toUpdateResourceCost)
			{
				EncampmentRepairPanel.transform.GetChild(2).GetChild(7).GetComponent<Text>().color = new Color(1, 0, 0);
			}
		}
		// Circuits use slots 8 and 9.
		if (buildingsRepairCost[buildingNumber, 4] > 0)
		{
			int toUpdateResourceCost = buildingsRepairCost[buildingNumber, 4];
			if (hasArchitect)
			{
				toUpdateResourceCost = toUpdateResourceCost - 2;
			}
			if (toUpdateResourceCost <= 0)
			{
				toUpdateResourceCost = 1;
			}

			EncampmentRepairPanel.transform.GetChild(2).GetChild(8).GetComponent<Image>().sprite = resourceIconSprites[4];
			EncampmentRepairPanel.transform.GetChild(2).GetChild(8).gameObject.SetActive(true);

			EncampmentRepairPanel.transform.GetChild(2).GetChild(9).GetComponent<Text>().text = "" + toUpdateResourceCost;
			EncampmentRepairPanel.transform.GetChild(2).GetChild(9).gameObject.SetActive(true);
			if (auxCurrentLocation.GetComponent<Location>().GetCircuitsNumber() < toUpdateResourceCost)
			{
				EncampmentRepairPanel.transform.GetChild(2).GetChild(9).GetComponent<Text>().color = new Color(1, 0, 0);
			}
		}
		// Advanced tools use the last pair of slots, 10 and 11.
		if (buildingsRepairCost[buildingNumber, 5] > 0)
		{
			int toUpdateResourceCost = buildingsRepairCost[buildingNumber, 5];
			if (hasArchitect)
			{
				toUpdateResourceCost = toUpdateResourceCost - 2;
			}
			if (toUpdateResourceCost <= 0)
			{
				toUpdateResourceCost = 1;
			}

			EncampmentRepairPanel.transform.GetChild(2).GetChild(10).GetComponent<Image>().sprite = resourceIconSprites[5];
			EncampmentRepairPanel.transform.GetChild(2).GetChild(10).gameObject.SetActive(true);

			EncampmentRepairPanel.transform.GetChild(2).GetChild(11).GetComponent<Text>().text = "" + toUpdateResourceCost;
			EncampmentRepairPanel.transform.GetChild(2).GetChild(11).gameObject.SetActive(true);
			if (auxCurrentLocation.GetComponent<Location>().GetAdvancedToolsNumber() < toUpdateResourceCost)
			{
				EncampmentRepairPanel.transform.GetChild(2).GetChild(11).GetComponent<Text>().color = new Color(1, 0, 0);
			}
		}
	}

	/// <summary>
	/// Closes the information, build, worker-assignment and every building-specific panel. It also
	/// hides the first child of each entry in EncampmentBuildings, so that no building is left
	/// shown as chosen before another one is opened.
	/// </summary>
	private void DeselectAllAcampmentBuildings()
	{
		EncampmentBuildingsInformation.SetActive(false);
		EncampmentBuildingsBuildPanel.SetActive(false);
		EncampmentAssignWorkersBuild.SetActive(false);

		EncampmentArmouryPanel.SetActive(false);
		EncampmentRepairPanel.SetActive(false);
		EncampmentTrainStatPanel.SetActive(false);
		EncampmentRadioPanel.SetActive(false);
		EncampmentElectricFencePanel.SetActive(false);
		EncampmentWatchTowerPanel.SetActive(false);
		EncampmentZombieKillsPanel.SetActive(false);
		EncampmentWoodHousesRecoverPanel.SetActive(false);
		

		for (int i = 0; i < EncampmentBuildings.Length; i++)
		{
			EncampmentBuildings[i].transform.GetChild(0).gameObject.SetActive(false);
		}
	}


	/// <summary>
	/// Rebuilds the worker cards for the building in currentEncampmentBuildingOpen. A character
	/// gets a card only if all three conditions hold: the job is building, health is above zero,
	/// and the building being worked is the open one.
	/// </summary>
	public void RefreshEncampmentAssignToBuildPanel()
	{
		// Every card slot under child 1 is hidden first, because SetAssignToBuildCharacterCards
		// fills the first inactive slot it finds. Without this reset the cards from the last
		// refresh would stay and new ones would be added after them.
		for (int i = 0; i < EncampmentAssignWorkersBuild.transform.GetChild(1).childCount; i++)
		{
			EncampmentAssignWorkersBuild.transform.GetChild(1).GetChild(i).gameObject.SetActive(false);
		}
		for (int i = 0; i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count; i++)
		{
			if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentJob == CharacterStats.Job.building && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentHealth > 0 && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].GetCurrentBuildingWorking() == currentEncampmentBuildingOpen)
			{
				SetAssignToBuildCharacterCards(i);
			}
		}
	}

	/// <summary>
	/// Puts one character into the first inactive card slot and returns. If every slot is already
	/// active, the character is not shown. The index is used both for characterGroupListingList,
	/// where the portrait comes from, and for the group's character list, where the ID comes from,
	/// so the two lists must share the same order.
	/// </summary>
	private void SetAssignToBuildCharacterCards(int indexOfCharacterCard)
	{
		for(int i = 0; i < EncampmentAssignWorkersBuild.transform.GetChild(1).childCount; i++)
		{
			if (!EncampmentAssignWorkersBuild.transform.GetChild(1).GetChild(i).gameObject.activeSelf)
			{
				EncampmentAssignWorkersBuild.transform.GetChild(1).GetChild(i).GetChild(0).GetChild(0).GetComponent<Image>().sprite = characterGroupListingList[indexOfCharacterCard].transform.GetChild(1).GetChild(0).GetComponent<Image>().sprite;
				EncampmentAssignWorkersBuild.transform.GetChild(1).GetChild(i).gameObject.SetActive(true);
				// The card stores the characterID rather than the list index, and
				// RemoveCharacterFromBuildingThis later uses it to find the character. Because of
				// this the card still points to the right character if the list order changes.
				EncampmentAssignWorkersBuild.transform.GetChild(1).GetChild(i).GetComponent<LocationZoneCard>().indexOfCharacterCard = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacterCard].characterID;
				EncampmentAssignWorkersBuild.transform.GetChild(1).GetChild(i).GetChild(1).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("building");
				return;
			}
		}
	}

	/// <summary>
	/// Returns true as soon as any character in the selected group has this building number as the
	/// building they work on. Job and health are not checked here, unlike in the card refresh.
	/// </summary>
	private bool HasAtLeastOnePersonBuilding(int buildingNumber)
	{
		for (int i = 0; i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count; i++)
		{
			if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].GetCurrentBuildingWorking() == buildingNumber)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Returns true if any character in the group has the crafting job, whatever their health, and
	/// false for an empty group.
	/// </summary>
	private bool HasAtLeastOnePersonCrafting()
	{
		for (int i = 0; i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count; i++)
		{
			if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentJob == CharacterStats.Job.crafting)
			{
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// Same check as above, but for the producing job.
	/// </summary>
	private bool HasAtLeastOnePersonCraftingMeds()
	{
		for (int i = 0; i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count; i++)
		{
			if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentJob == CharacterStats.Job.producing)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Called from a worker card with that card's GameObject. It uses the characterID stored on the
	/// card to find the character, then takes them off their assignment.
	/// </summary>
	public void RemoveCharacterFromBuildingThis(GameObject thisSlot)
	{
		int toSearchIndex = thisSlot.GetComponent<LocationZoneCard>().indexOfCharacterCard;
		for (int i = 0; i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count; i++)
		{
			if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].characterID == toSearchIndex)
			{
				// The location, zone and building fields are all set to -1 and the job to none,
				// which together mark the character as unassigned. Every character whose ID
				// matches is reset, not only the first one.
				mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].SetTypeOfLocationExploring(-1);
				mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].SetIndexOfCurrentLocation(-1);
				mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].SetCurrentLocationZoneExploring(-1);
				mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentJob = CharacterStats.Job.none;
				mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].SetCurrentBuildingWorking(-1);
			}
		}
		// Which panels are refreshed depends on which screen is open. When the extension manager
		// is active, its own worker panel is rebuilt. Otherwise the build-assignment and
		// train-stat panels are rebuilt and the encampment manager is refreshed. The group info is
		// refreshed in both cases.
		if (EncampmentExtensionManager.activeSelf)
		{
			RefreshEncampmentExtensionManagerWorkersPanel();
			RefreshEncampmentExtensionManager();
			ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
		}
		else
		{
			RefreshEncampmentAssignToBuildPanel();
			RefreshEncampmentTrainStatPanel();
			ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
			RefreshEncampmentManager(true);
		}
	}

	/// <summary>
	/// The panel has two layouts under child 1. While the camp has an item being crafted, children
	/// 0 and 1 are hidden and children 2 to 9 show progress, workers and the auto-craft toggle.
	/// With no item, the reverse is true.
	/// </summary>
	public void RefreshArmouryPanel()
	{
		if(auxCurrentLocation.GetComponent<Location>().GetItemBeingCrafted() != null)
		{
			EncampmentArmouryPanel.transform.GetChild(1).GetChild(0).gameObject.SetActive(false);
			EncampmentArmouryPanel.transform.GetChild(1).GetChild(1).gameObject.SetActive(false);


			EncampmentArmouryPanel.transform.GetChild(1).GetChild(2).gameObject.SetActive(true);
			EncampmentArmouryPanel.transform.GetChild(1).GetChild(3).gameObject.SetActive(true);
			EncampmentArmouryPanel.transform.GetChild(1).GetChild(4).gameObject.SetActive(true);
			EncampmentArmouryPanel.transform.GetChild(1).GetChild(5).gameObject.SetActive(true);
			EncampmentArmouryPanel.transform.GetChild(1).GetChild(6).gameObject.SetActive(true);
			EncampmentArmouryPanel.transform.GetChild(1).GetChild(7).gameObject.SetActive(true);
			EncampmentArmouryPanel.transform.GetChild(1).GetChild(8).gameObject.SetActive(true);
			EncampmentArmouryPanel.transform.GetChild(1).GetChild(9).gameObject.SetActive(true);

			// Worker cards are rebuilt before the status text is chosen. Both steps read the same
			// group, but the text only needs to know whether any crafter exists.
			RefreshSurvivorsAssignToCraft();
			if(HasAtLeastOnePersonCrafting() == false)
			{
				// This message asks the player to assign crafters. It is written only for Chinese,
				// Spanish and Portuguese, and in any other language the label keeps the text it
				// already had.
				if (language == Language.Chinese)
				{
					EncampmentArmouryPanel.transform.GetChild(1).GetChild(3).GetComponent<Text>().text = ("分配负责制作的幸存者");
				}
				if (language == Language.Spanish)
				{
					EncampmentArmouryPanel.transform.GetChild(1).GetChild(3).GetComponent<Text>().text = "Asignar personas para construir";
				}
				if (language == Language.Portuguese)
				{
					EncampmentArmouryPanel.transform.GetChild(1).GetChild(3).GetComponent<Text>().text = "Atribua pessoas para construir";
				}
			}
			else
			{
				if (language == Language.Chinese)
				{
					// The remaining-turns figure comes from GetTurnsUntilCraftingIsCompleted and
					// is placed after a line break.
					EncampmentArmouryPanel.transform.GetChild(1).GetChild(3).GetComponent<Text>().text = ("制作中\n剩余回合：" + GetTurnsUntilCraftingIsCompleted());
				}
				if (language == Language.Spanish)
				{
					EncampmentArmouryPanel.transform.GetChild(1).GetChild(3).GetComponent<Text>().text = ("A construir\nTurnos restantes: " + GetTurnsUntilCraftingIsCompleted());
				}
				if (language == Language.Portuguese)
				{
					EncampmentArmouryPanel.transform.GetChild(1).GetChild(3).GetComponent<Text>().text = ("Construindo\nTurnos restantes: " + GetTurnsUntilCraftingIsCompleted());
				}
			}

			SetCorrectItemImageAccordingToItem(EncampmentArmouryPanel.transform.GetChild(1).GetChild(4).GetChild(2).gameObject, auxCurrentLocation.GetComponent<Location>().GetItemBeingCrafted());

			// Shown as a fraction out of a fixed 6. For example, two counted crafters are shown as
			// "2/6".
			EncampmentArmouryPanel.transform.GetChild(1).GetChild(5).GetComponent<Text>().text = (""+mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfCraftingWorkersReal() + "/6");

			// The selected auto-craft option gets the lighter background (0.25) and white text.
			// The other option gets the darker background (0.125) and dim text. Child 8 is
			// highlighted when auto-craft is on and child 9 when it is off. SetAutoCraft uses the
			// same colours, so the two places must be changed together.
			if (auxCurrentLocation.GetComponent<Location>().isAutoCraftOn)
			{
				EncampmentArmouryPanel.transform.GetChild(1).GetChild(8).GetComponent<Image>().color = new Color(0.25f, 0.25f, 0.25f, 1);
				EncampmentArmouryPanel.transform.GetChild(1).GetChild(8).GetChild(1).GetComponent<Text>().color = new Color(1, 1, 1, 1);
				EncampmentArmouryPanel.transform.GetChild(1).GetChild(9).GetComponent<Image>().color = new Color(0.125f, 0.125f, 0.125f, 1);
				EncampmentArmouryPanel.transform.GetChild(1).GetChild(9).GetChild(1).GetComponent<Text>().color = new Color(0.25f, 0.25f, 0.25f, 1);
			}
			else
			{
				EncampmentArmouryPanel.transform.GetChild(1).GetChild(8).GetComponent<Image>().color = new Color(0.125f, 0.125f, 0.125f, 1);
				EncampmentArmouryPanel.transform.GetChild(1).GetChild(8).GetChild(1).GetComponent<Text>().color = new Color(0.25f, 0.25f, 0.25f, 1);
				EncampmentArmouryPanel.transform.GetChild(1).GetChild(9).GetComponent<Image>().color = new Color(0.25f, 0.25f, 0.25f, 1);
				EncampmentArmouryPanel.transform.GetChild(1).GetChild(9).GetChild(1).GetComponent<Text>().color = new Color(1, 1, 1, 1);
			}
		}
		else
		{
			EncampmentArmouryPanel.transform.GetChild(1).GetChild(0).gameObject.SetActive(true);
			EncampmentArmouryPanel.transform.GetChild(1).GetChild(1).gameObject.SetActive(true);


			EncampmentArmouryPanel.transform.GetChild(1).GetChild(2).gameObject.SetActive(false);
			EncampmentArmouryPanel.transform.GetChild(1).GetChild(3).gameObject.SetActive(false);
			EncampmentArmouryPanel.transform.GetChild(1).GetChild(4).gameObject.SetActive(false);
			EncampmentArmouryPanel.transform.GetChild(1).GetChild(5).gameObject.SetActive(false);
			EncampmentArmouryPanel.transform.GetChild(1).GetChild(6).gameObject.SetActive(false);
			EncampmentArmouryPanel.transform.GetChild(1).GetChild(7).gameObject.SetActive(false);
			EncampmentArmouryPanel.transform.GetChild(1).GetChild(8).gameObject.SetActive(false);
			EncampmentArmouryPanel.transform.GetChild(1).GetChild(9).gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Rebuilds the crafter cards in the armoury, the same way as the build-assignment list. All
	/// slots under child 2 are hidden, then one card is filled for each character whose job is
	/// crafting and whose health is above zero.
	/// </summary>
	private void RefreshSurvivorsAssignToCraft()
	{
		for (int i = 0; i < EncampmentArmouryPanel.transform.GetChild(1).GetChild(2).childCount; i++)
		{
			EncampmentArmouryPanel.transform.GetChild(1).GetChild(2).GetChild(i).gameObject.SetActive(false);
		}
		for (int i = 0; i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count; i++)
		{
			if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentJob == CharacterStats.Job.crafting && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentHealth > 0)
			{
				SetAssignToCraftCharacterCards(i);
			}
		}
	}

	/// <summary>
	/// Meant for the two toggle buttons. It sets the camp's isAutoCraftOn flag and repaints both
	/// buttons at once, so the panel does not need a full refresh. The colour pairs match those in
	/// RefreshArmouryPanel.
	/// </summary>
	public void SetAutoCraft(bool value)
	{
		if (value)
		{
			auxCurrentLocation.GetComponent<Location>().isAutoCraftOn = true;
			EncampmentArmouryPanel.transform.GetChild(1).GetChild(8).GetComponent<Image>().color = new Color(0.25f, 0.25f, 0.25f, 1);
			EncampmentArmouryPanel.transform.GetChild(1).GetChild(8).GetChild(1).GetComponent<Text>().color = new Color(1, 1, 1, 1);
			EncampmentArmouryPanel.transform.GetChild(1).GetChild(9).GetComponent<Image>().color = new Color(0.125f, 0.125f, 0.125f, 1);
			EncampmentArmouryPanel.transform.GetChild(1).GetChild(9).GetChild(1).GetComponent<Text>().color = new Color(0.25f, 0.25f, 0.25f, 1);
		}
		else
		{
			auxCurrentLocation.GetComponent<Location>().isAutoCraftOn = false;
			EncampmentArmouryPanel.transform.GetChild(1).GetChild(8).GetComponent<Image>().color = new Color(0.125f, 0.125f, 0.125f, 1);
			EncampmentArmouryPanel.transform.GetChild(1).GetChild(8).GetChild(1).GetComponent<Text>().color = new Color(0.25f, 0.25f, 0.25f, 1);
			EncampmentArmouryPanel.transform.GetChild(1).GetChild(9).GetComponent<Image>().color = new Color(0.25f, 0.25f, 0.25f, 1);
			EncampmentArmouryPanel.transform.GetChild(1).GetChild(9).GetChild(1).GetComponent<Text>().color = new Color(1, 1, 1, 1);

		}
	}

	/// <summary>
	/// Same hide-then-fill pattern, but for characters whose job is producing. It uses the slots
	/// under child 3, child 2 of the armoury panel, and fills them through
	/// SetAssignToCrafMedtCharacterCards.
	/// </summary>
	private void RefreshSurvivorsAssignToProduceMeds()
	{
		for (int i = 0; i < EncampmentArmouryPanel.transform.GetChild(3).GetChild(2).childCount; i++)
		{
			EncampmentArmouryPanel.transform.GetChild(3).GetChild(2).GetChild(i).gameObject.SetActive(false);
		}
		for (int i = 0; i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters().Count; i++)
		{
			if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentJob == CharacterStats.Job.producing && mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[i].currentHealth > 0)
			{
				SetAssignToCrafMedtCharacterCards(i);
			}
		}
	}

	/// <summary>
	/// Crafting version of SetAssignToBuildCharacterCards. It fills the first inactive slot under
	/// child 1, child 2, stores the characterID on the card, and sets the label to the localized
	/// "crafting" value. If all slots are taken, the character is left out.
	/// </summary>
	private void SetAssignToCraftCharacterCards(int indexOfCharacterCard)
	{
		for (int i = 0; i < EncampmentArmouryPanel.transform.GetChild(1).GetChild(2).childCount; i++)
		{
			if (!EncampmentArmouryPanel.transform.GetChild(1).GetChild(2).GetChild(i).gameObject.activeSelf)
			{
				EncampmentArmouryPanel.transform.GetChild(1).GetChild(2).GetChild(i).GetChild(0).GetChild(0).GetComponent<Image>().sprite = characterGroupListingList[indexOfCharacterCard].transform.GetChild(1).GetChild(0).GetComponent<Image>().sprite;
				EncampmentArmouryPanel.transform.GetChild(1).GetChild(2).GetChild(i).gameObject.SetActive(true);

				EncampmentArmouryPanel.transform.GetChild(1).GetChild(2).GetChild(i).GetComponent<LocationZoneCard>().indexOfCharacterCard = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[indexOfCharacterCard].characterID;
				EncampmentArmouryPanel.transform.GetChild(1).GetChild(2).GetChild(i).GetChild(1).GetComponent<Text>().text = LocalizationManager.instance.GetLocalizedValue("crafting");
				return;
			}
		}
	}
}

/*
 * Handles the player's raze, build and repair actions on encampments, and fills the build panel
 * with each building's resource costs. Costs come from the buildingsConstructionCost and
 * buildingsRepairCost tables, indexed by building number and resource column 0 to 5, and each
 * method applies the same architect discount to them. PressRazeEncampment sets auxCurrentLocation
 * to the encampment under the selected group. The build, repair, spend and cost-display methods
 * then read resource stocks from that shared field and spend from it, so it must already point at
 * the encampment whose panel is open. After a raze, the game is saved by starting the SaveLateGame
 * coroutine.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;

using System;

public partial class GameManager : MonoBehaviour
{
	/// <summary>
	/// Razing costs one action point of the selected group. A group at zero points only gets the
	/// not-enough-points message.
	/// </summary>
	public void PressRazeEncampment()
	{
		if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().actionPoints > 0)
		{
			// The encampment level decides the outcome: a level of zero or below removes the
			// location outright, and a higher level keeps it and raids it instead.
			int currentEncampmentLevel = mapGenerator.GetLocationWithThePoint(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().GetEncampmentLevel();

			//Saqueamos el campamento
			auxCurrentLocation = mapGenerator.GetLocationWithThePoint(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell);
			// Ordinary encampment: it is unregistered from the map, its cell is updated and saved,
			// and the location object is destroyed.
			if (currentEncampmentLevel <= 0)
			{
				//Campamento normal
				int auxLocal, idAux;
				// The location list is searched by instance ID rather than by reference, and the
				// loop stops at the first match. If nothing matches, the list and cell are left as
				// they are, but the object is still destroyed further down.
				for (auxLocal = 0; auxLocal < mapGenerator.GetListOfLocations().Count; auxLocal++)
				{
					idAux = mapGenerator.GetListOfLocations()[auxLocal].gameObject.GetInstanceID() ;
					if (idAux.Equals(auxCurrentLocation.GetInstanceID()))
					{
						// Removing at auxLocal is safe only because the loop breaks right after,
						// so the shifted indices are never visited.
						mapGenerator.GetListOfLocations().RemoveAt(auxLocal);
	
						// locationPosition is used as a child index under mapGenerator, so that
						// child is the grid cell the encampment stood on. Clearing IsLocation
						// frees the cell, and SaveTileObject stores the changed cell under its
						// numberInGrid.
						mapGenerator.transform.GetChild(auxCurrentLocation.GetComponent<Location>().locationPosition).GetComponent<WalkableNodeCell>().IsLocation = false;
	
						mapGenerator.SaveTileObject(mapGenerator.transform.GetChild(auxCurrentLocation.GetComponent<Location>().locationPosition).GetComponent<WalkableNodeCell>().numberInGrid);
						break;
					}
				}
	
				// The raze effect is turned on for the cell, not for the location, so the effect
				// still shows after the location is destroyed.
				mapGenerator.transform.GetChild(auxCurrentLocation.GetComponent<Location>().locationPosition).GetComponent<WalkableNodeCell>().razeEffect.SetActive(true);
	
				Destroy(auxCurrentLocation);
				// The spend, the UI refresh and UpdateCharacterAfterMove come after the location
				// is removed, so the group's state is rebuilt against the map without it.
				mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().actionPoints = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().actionPoints - 1;
				mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().RefreshActionPointsUI();
				mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().UpdateCharacterAfterMove();
				ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
				TooltipButton.SetActive(false);
				razeSound.Play();
				// The coroutine is started by its string name, so renaming SaveLateGame would
				// silently stop this save.
				StartCoroutine("SaveLateGame");
			}
			else
			{
				// Campamento avanzado / es Lider Enemigo
				// Restamos el punto de accion
				mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().actionPoints = mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().actionPoints - 1;
				// In this branch the location is not destroyed and the group is not updated after
				// a move. Only the action point and its display change.
				mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().RefreshActionPointsUI();
	
				// llamar funcion saquear del loc
				mapGenerator.GetLocationWithThePoint(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().GetRazed();
				// GetRazed runs before RaidAnNPCEncampment on the same Location, looked up again
				// from the group's current cell each time. The raze effect shown here is the
				// Location's own, not the cell's.
				mapGenerator.GetLocationWithThePoint(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().RaidAnNPCEncampment();
				// llamar funcion efecto de saqueo en el loc
				mapGenerator.GetLocationWithThePoint(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().currentPositionCell).GetComponent<Location>().razeEffect.SetActive(true);
				razeSound.Play();
				StartCoroutine("SaveLateGame");
			}
		}
		else
		{
			// Neither branch above runs here, so no points are spent and no save is started.
			SetMessageNotEnoughActionPoints();
		}
	}
	public void ShowQuestUpdateInformation()
	{
		// Child 1 of the quests button holds the ColorFlash that draws the player's eye to a quest
		// update.
		ButtonQuests.transform.GetChild(1).GetComponent<ColorFlash>().StartFlashingColor();
	}
	/// <summary>
	/// Starts construction of the building whose panel is open, paying for it from
	/// auxCurrentLocation's stock. The panels are refreshed whether or not construction began.
	/// </summary>
	public void PressBuildOnEncampment() {
		soundClickSelect.Play();
		// Copying the open building index keeps every cost lookup and the special-case check on
		// one building number.
		int currentEncampmentBuildingOpenLocal = currentEncampmentBuildingOpen;
		// Columns 0 to 5 of a cost row are, in order, wood, construction materials, tools,
		// mechanic pieces, circuits and advanced tools. The same order is used by the Location
		// getters and SpendResources.
		int woodToTake = buildingsConstructionCost[currentEncampmentBuildingOpenLocal, 0]; // wood
        int materialsToTake = buildingsConstructionCost[currentEncampmentBuildingOpenLocal, 1]; // constructionMaterial
        int toolsToTake = buildingsConstructionCost[currentEncampmentBuildingOpenLocal, 2]; // tool
        int mechanicPiecesToTake = buildingsConstructionCost[currentEncampmentBuildingOpenLocal, 3]; // mechanicPiece
        int circuitsToTake = buildingsConstructionCost[currentEncampmentBuildingOpenLocal, 4]; // circuit
        int advancedToolsToTake = buildingsConstructionCost[currentEncampmentBuildingOpenLocal, 5]; // advancedTool
		
		// Aqui es donde se aplica la reducción de costes por arquitecto
		if(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasArchitect())
		{
			// An architect takes 2 off each non-zero cost, but never below 1. Example: 5 becomes
			// 3, 2 becomes 1 (0 is clamped up), 1 stays 1, and 0 stays 0, so a free resource never
			// becomes a cost.
			if(woodToTake != 0)
            {
                woodToTake -= 2;
                if (woodToTake <= 0)
                {
                    woodToTake = 1;
                }
            }
			if(materialsToTake != 0)
            {
                materialsToTake -= 2;
                if (materialsToTake <= 0)
                {
                    materialsToTake = 1;
                }
            }
            if(toolsToTake !=0)
            {
                toolsToTake -= 2;
                if (toolsToTake <= 0)
                {
                    toolsToTake = 1;
                }
            }
            if(mechanicPiecesToTake !=0)
            {
                mechanicPiecesToTake -= 2;
                if (mechanicPiecesToTake <= 0)
                {
                    mechanicPiecesToTake = 1;
                }
            }
			if(circuitsToTake !=0)
            {
                circuitsToTake -= 2;
                if (circuitsToTake <= 0)
                {
                    circuitsToTake = 1;
                }
            }
			if(advancedToolsToTake != 0)
            {
                advancedToolsToTake -= 2;
                if (advancedToolsToTake <= 0)
                {
                    advancedToolsToTake = 1;
                }
            }
		}

        // Since && binds tighter than ||, isTestMode bypasses every stock check at once. Resources
        // are still spent below, against whatever stock the location has.
        if (auxCurrentLocation.GetComponent<Location>().GetWoodInNumber() >= woodToTake &&
            auxCurrentLocation.GetComponent<Location>().GetConstructionMaterialsNumber() >= materialsToTake &&
            auxCurrentLocation.GetComponent<Location>().GetToolsNumber() >= toolsToTake && 
			auxCurrentLocation.GetComponent<Location>().GetMechanicPiecesNumber() >= mechanicPiecesToTake && 
			auxCurrentLocation.GetComponent<Location>().GetCircuitsNumber() >= circuitsToTake &&
			auxCurrentLocation.GetComponent<Location>().GetAdvancedToolsNumber() >= advancedToolsToTake ||
            isTestMode) {

			// Caso Especial: (Muro metalico) -- No se puede construir sin wire trap activo
			if(currentEncampmentBuildingOpenLocal == 6 && 
			!auxCurrentLocation.GetComponent<Location>().GetHasThisBuilding(5)){
				// Building 6 can only be started once building 5 already exists at this location.
				// Otherwise only a message is shown and nothing is spent.
				SetMessageFenceRequireWire(); 
			}
			else
			{
				// Marks the building as under construction and opens the building-information and
				// assign-workers panels before the resources are taken.
				auxCurrentLocation.GetComponent<Location>().SetIsBuildingThisBuilding(currentEncampmentBuildingOpen, 1);
				EncampmentBuildingsInformation.SetActive(true);
				EncampmentAssignWorkersBuild.SetActive(true);
				SpendResourcesByCost(woodToTake, materialsToTake, toolsToTake, mechanicPiecesToTake, circuitsToTake, advancedToolsToTake);
			}
        }
        // Both refreshes run even when the stock check or the building 5 rule stopped
        // construction, so the panels always match the current state.
        RefreshEncampmentAssignToBuildPanel();
		RefreshEncampmentManager(true);
	}
	
	/// <summary>
	/// Spends from a given location instead of the shared auxCurrentLocation. A null location is
	/// skipped without any message.
	/// </summary>
	private void SpendResourcesByCost(GameObject thisLocation, int woodToTake, int materialsToTake, int toolsToTake, int mechanicPiecesToTake, int circuitsToTake, int advancedToolsToTake){
        if (thisLocation != null)
        {
			thisLocation.GetComponent<Location>().SpendResources(woodToTake, materialsToTake, toolsToTake, mechanicPiecesToTake, circuitsToTake, advancedToolsToTake);
        }
    }

	/// <summary>
	/// Spends from auxCurrentLocation, which the build and repair methods use. If that field is
	/// null, nothing is spent.
	/// </summary>
	private void SpendResourcesByCost(int woodToTake, int materialsToTake, int toolsToTake, int mechanicPiecesToTake, int circuitsToTake, int advancedToolsToTake){
        //Usar el location activo por defecto
        if (auxCurrentLocation != null)
        {
			auxCurrentLocation.GetComponent<Location>().SpendResources(woodToTake, materialsToTake, toolsToTake, mechanicPiecesToTake, circuitsToTake, advancedToolsToTake);
        }
    }

	/// <summary>
	/// Repairs the building whose panel is open, using the repair-cost table with the same
	/// architect discount and stock test as building. A location under attack cannot be repaired.
	/// </summary>
	public void PressRepairOnEncampment() {
		// Only a successful repair sets this flag, and the flag gates the extra refresh at the
		// end.
		bool buildingRepaired = false;
		int currentEncampmentBuildingOpenLocal = currentEncampmentBuildingOpen;

		int woodToTake = buildingsRepairCost[currentEncampmentBuildingOpenLocal, 0]; // wood
        int materialsToTake = buildingsRepairCost[currentEncampmentBuildingOpenLocal, 1]; // constructionMaterial
        int toolsToTake = buildingsRepairCost[currentEncampmentBuildingOpenLocal, 2]; // tool
        int mechanicPiecesToTake = buildingsRepairCost[currentEncampmentBuildingOpenLocal, 3]; // mechanicPiece
        int circuitsToTake = buildingsRepairCost[currentEncampmentBuildingOpenLocal, 4]; // circuit
        int advancedToolsToTake = buildingsRepairCost[currentEncampmentBuildingOpenLocal, 5]; // advancedTool
		
		// Aqui es donde se aplica la reducción de costes por arquitecto
		if(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasArchitect())
		{
			// Same discount as for building: each non-zero cost loses 2, with a floor of 1.
			// Example: a repair costing 4 tools costs 2 with an architect.
			if(woodToTake != 0)
            {
                woodToTake -= 2;
                if (woodToTake <= 0)
                {
                    woodToTake = 1;
                }
            }
			if(materialsToTake != 0)
            {
                materialsToTake -= 2;
                if (materialsToTake <= 0)
                {
                    materialsToTake = 1;
                }
            }
            if(toolsToTake !=0)
            {
                toolsToTake -= 2;
                if (toolsToTake <= 0)
                {
                    toolsToTake = 1;
                }
            }
            if(mechanicPiecesToTake !=0)
            {
                mechanicPiecesToTake -= 2;
                if (mechanicPiecesToTake <= 0)
                {
                    mechanicPiecesToTake = 1;
                }
            }
			if(circuitsToTake !=0)
            {
                circuitsToTake -= 2;
                if (circuitsToTake <= 0)
                {
                    circuitsToTake = 1;
                }
            }
			if(advancedToolsToTake != 0)
            {
                advancedToolsToTake -= 2;
                if (advancedToolsToTake <= 0)
                {
                    advancedToolsToTake = 1;
                }
            }
		}
		
        // The click sound plays on every press, including a refused one.
        soundClickSelect.Play();

        // The under-attack check comes before the stock check. Repair is refused during an attack
        // even in test mode.
        if (auxCurrentLocation.GetComponent<Location>().isUnderAttack())
		{
			SetMessageCantRepairBuildingUnderAttack(); 
		}
		else if (auxCurrentLocation.GetComponent<Location>().GetWoodInNumber() >= woodToTake &&
            auxCurrentLocation.GetComponent<Location>().GetConstructionMaterialsNumber() >= materialsToTake &&
            auxCurrentLocation.GetComponent<Location>().GetToolsNumber() >= toolsToTake && 
			auxCurrentLocation.GetComponent<Location>().GetMechanicPiecesNumber() >= mechanicPiecesToTake && 
			auxCurrentLocation.GetComponent<Location>().GetCircuitsNumber() >= circuitsToTake &&
			auxCurrentLocation.GetComponent<Location>().GetAdvancedToolsNumber() >= advancedToolsToTake ||
            isTestMode) {
            // Passes the fixed value -1000 as the building's new condition, then lets the Location
            // decide on its repaired visuals for that building.
            auxCurrentLocation.GetComponent<Location>().SetCurrentBuildingCondition(currentEncampmentBuildingOpen, -1000);
			auxCurrentLocation.GetComponent<Location>().CheckForVisualRepair(currentEncampmentBuildingOpenLocal);
            // The repair panel closes and the manager refreshes before resources are spent, so
            // this first refresh still shows the stock from before the repair.
            EncampmentRepairPanel.SetActive(false);
            RefreshEncampmentManager(true);
			SpendResourcesByCost(woodToTake, materialsToTake, toolsToTake, mechanicPiecesToTake, circuitsToTake, advancedToolsToTake);
			buildingRepaired = true;
			buildingCompleteSound.Play();
        }

        if (buildingRepaired)
        {
            // Refreshing again after the spend brings the assign panel and manager up to date with
            // the lower stock.
            RefreshEncampmentAssignToBuildPanel();
            RefreshEncampmentManager(true);
        }
	}
	
	/// <summary>
	/// Shows construction costs for buildingNumber in the build panel. Under panel child 2,
	/// resource k uses child 2k for its icon and child 2k+1 for its amount text, with
	/// resourceIconSprites[k] as the sprite.
	/// </summary>
	private void RefreshBuildCosts(int buildingNumber)
    {
        // All twelve icon and text slots are first hidden and their text set back to white. This
        // stops a cost or a red mark from a building shown earlier from staying on screen when the
        // new one has no cost in that slot.
        EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(0).gameObject.SetActive(false);
        EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(2).gameObject.SetActive(false);
        EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(4).gameObject.SetActive(false);
        EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(6).gameObject.SetActive(false);
		EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(8).gameObject.SetActive(false);
        EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(10).gameObject.SetActive(false);
		
        EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(1).gameObject.SetActive(false);
        EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(3).gameObject.SetActive(false);
        EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(5).gameObject.SetActive(false);
        EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(7).gameObject.SetActive(false);
		EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(9).gameObject.SetActive(false);
		EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(11).gameObject.SetActive(false);
		
        EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(1).GetComponent<Text>().color = new Color(1, 1, 1);
        EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(3).GetComponent<Text>().color = new Color(1, 1, 1);
        EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(5).GetComponent<Text>().color = new Color(1, 1, 1);
        EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(7).GetComponent<Text>().color = new Color(1, 1, 1);
        EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(9).GetComponent<Text>().color = new Color(1, 1, 1);
		EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(11).GetComponent<Text>().color = new Color(1, 1, 1);
		

        EncampmentBuildingsBuildPanel.transform.GetChild(3).gameObject.SetActive(false);
        EncampmentBuildingsBuildPanel.transform.GetChild(3).gameObject.SetActive(false);
        // Child 3 of the panel is hidden and child 5 shown each time costs are drawn.
        EncampmentBuildingsBuildPanel.transform.GetChild(5).gameObject.SetActive(true);

        // These defaults are the same as the Chinese branch, so any language other than Spanish or
        // Portuguese keeps them.
        string auxText = "Cost";
        string p_auxText = "消耗（有建筑师）";

        if (language == Language.Chinese)
        {
            auxText = "Cost";
            p_auxText = "消耗（有建筑师）"; // (con Arquitecto)
        }
        if (language == Language.Spanish)
        {
            auxText = "Costo";
            p_auxText = "Costo (con Arquitecto)";
        }
        if (language == Language.Portuguese)
        {
            auxText = "Custo";
            p_auxText = "Custo (com Arquitecto)";
        }
		
		// The architect check is done once here, and then used both for the header label and for
		// each cost below.
		bool hasArchitect = false;

        // Aqui es donde se aplica la reducción de costes por arquitecto
		if(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().HasArchitect())
		{
            hasArchitect = true;
			EncampmentBuildingsBuildPanel.transform.GetChild(0).GetComponent<Text>().text = p_auxText;
		}
		else
		{
			EncampmentBuildingsBuildPanel.transform.GetChild(0).GetComponent<Text>().text = auxText;
		}

        // Wood
        if (buildingsConstructionCost[buildingNumber,0] > 0)
        {
			int internalCost = buildingsConstructionCost[buildingNumber,0];
			
			if(hasArchitect)
			{
				internalCost -= 2;
			}
			
			if(internalCost <= 0)
			{
				internalCost = 1;
			}
			
            EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(0).GetComponent<Image>().sprite = resourceIconSprites[0];
            EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(0).gameObject.SetActive(true);
            EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(1).GetComponent<Text>().text = "" + internalCost;

			
            EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(1).gameObject.SetActive(true);

            // The amount turns red when the location's stock is below the displayed cost. The
            // white reset above means it stays white otherwise.
            if (auxCurrentLocation.GetComponent<Location>().GetWoodInNumber() < internalCost)
            {
                EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(1).GetComponent<Text>().color = new Color(1, 0, 0);
            }
        }

        //Construction Materials
        if (buildingsConstructionCost[buildingNumber,1] > 0)
        {
			int internalCost = buildingsConstructionCost[buildingNumber,1];
			
			if(hasArchitect)
			{
				internalCost -= 2;
			}
			
			if(internalCost <= 0)
			{
				internalCost = 1;
			}
            EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(2).GetComponent<Image>().sprite = resourceIconSprites[1];
            EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(2).gameObject.SetActive(true);
            EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(3).GetComponent<Text>().text = "" + internalCost;
            EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(3).gameObject.SetActive(true);

            if (auxCurrentLocation.GetComponent<Location>().GetConstructionMaterialsNumber() < internalCost)
            {
                EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(3).GetComponent<Text>().color = new Color(1, 0, 0);
            }
        }

        //Tools
        if (buildingsConstructionCost[buildingNumber,2] > 0)
        {
			int internalCost = buildingsConstructionCost[buildingNumber,2];
			
			if(hasArchitect)
			{
				internalCost -= 2;
			}
			
			if(internalCost <= 0)
			{
				internalCost = 1;
			}
            EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(4).GetComponent<Image>().sprite = resourceIconSprites[2];
            EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(4).gameObject.SetActive(true);
            EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(5).GetComponent<Text>().text = "" + internalCost;
            EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(5).gameObject.SetActive(true);

            if (auxCurrentLocation.GetComponent<Location>().GetToolsNumber() < internalCost)
            {
                EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(5).GetComponent<Text>().color = new Color(1, 0, 0);
            }
        }

        //Mechanical Pieces
        if (buildingsConstructionCost[buildingNumber, 3] > 0)
        {
            int internalCost = buildingsConstructionCost[buildingNumber, 3];

            if(hasArchitect)
			{
				internalCost -= 2;
			}
			
			if(internalCost <= 0)
			{
				internalCost = 1;
			}
			
            EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(6).GetComponent<Image>().sprite = resourceIconSprites[3];
            EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(6).gameObject.SetActive(true);
            EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(7).GetComponent<Text>().text = "" + internalCost;
            EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(7).gameObject.SetActive(true);

            if (auxCurrentLocation.GetComponent<Location>().GetMechanicPiecesNumber() < internalCost)
            {
                EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(7).GetComponent<Text>().color = new Color(1, 0, 0);
            }
        }

        //Circuits
        if (buildingsConstructionCost[buildingNumber, 4] > 0)
        {
            int internalCost = buildingsConstructionCost[buildingNumber, 4];

            if(hasArchitect)
			{
				internalCost -= 2;
			}
			
			if(internalCost <= 0)
			{
				internalCost = 1;
			}

            EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(8).GetComponent<Image>().sprite = resourceIconSprites[4];
            EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(8).gameObject.SetActive(true);
            EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(9).GetComponent<Text>().text = "" + internalCost;
            EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(9).gameObject.SetActive(true);

            if (auxCurrentLocation.GetComponent<Location>().GetCircuitsNumber() < internalCost)
            {
                EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(9).GetComponent<Text>().color = new Color(1, 0, 0);
            }
        }

        //AdvancedTools
        if (buildingsConstructionCost[buildingNumber, 5] > 0)
        {
            int internalCost = buildingsConstructionCost[buildingNumber, 5];

            if(hasArchitect)
			{
				internalCost -= 2;
			}
			
			if(internalCost <= 0)
			{
				internalCost = 1;
			}

            EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(10).GetComponent<Image>().sprite = resourceIconSprites[5];
            EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(10).gameObject.SetActive(true);
            EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(11).GetComponent<Text>().text = "" + internalCost;
            EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(11).gameObject.SetActive(true);

            if (auxCurrentLocation.GetComponent<Location>().GetAdvancedToolsNumber() < internalCost)
            {
                EncampmentBuildingsBuildPanel.transform.GetChild(2).GetChild(11).GetComponent<Text>().color = new Color(1, 0, 0);
            }
        }
    }
}

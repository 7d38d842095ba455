/*
 * Runs the split/join and store-at-camp panels: characters and items move between "current" aux
 * lists (the selected group) and "destiny" aux lists (another group or the camp), pooled inventory
 * slots are redrawn, and the result is written back to the game objects. The aux lists are shared
 * working state: RefreshStoreAtCampPanel loads them from the selected group and from the camp at
 * aux_pointClicked, the MoveAux methods shift single entries by index, RefreshStoreAtCamp redraws
 * after each shift, and the Accept methods commit. aux_pointClicked must be set before any refresh
 * or accept runs. The remaining handlers serve the confirm dialog, wood chopping, tutorial
 * tooltips and entering a location.
 */
using System.Collections.Generic;
using UnityEngine;
using Gamelogic.Grids;
using UnityEngine.UI;

public partial class GameManager : MonoBehaviour {

	/// <summary>
	/// Moves the character at numberOfCharacterCardBeingDragged from the destiny list to the
	/// current list, so that field must already hold the dragged card's index. With destiny [A,B,C]
	/// and index 1, current gains B and destiny becomes [A,C]. An index out of range throws on the
	/// first Add, before either list has changed.
	/// </summary>
	public void MoveAuxCharacterToCurrentGroup(){
		aux_currentListOfSelectedChars.Add (aux_destinyListOfChars[numberOfCharacterCardBeingDragged]);
		List<CharacterStats> copyList = new List<CharacterStats>();

		for (int i = 0; i < aux_destinyListOfChars.Count; i++) {
			if (i != numberOfCharacterCardBeingDragged) {
				copyList.Add (aux_destinyListOfChars[i]);
			}
		}

		// The old list object is emptied before the field is pointed at the rebuilt copy, so any
		// other holder of the old reference sees it empty rather than stale.
		aux_destinyListOfChars.Clear ();
		aux_destinyListOfChars = copyList;
	}

	/// <summary>
	/// Moves one item from the current group's list to the destiny list by index, keeping the order
	/// of the items that remain. For example, [x,y,z] with index 0 leaves [y,z], and x is appended
	/// at the end of the destiny list.
	/// </summary>
	public void MoveAuxItemToDestiny(int indexToMove){
		aux_itemsOnDestinyListOfChars.Add(aux_itemOnListOfSelectedChars[indexToMove]);
		List<Item> copyList = new List<Item>();

		for (int i = 0; i < aux_itemOnListOfSelectedChars.Count; i++) {
			if (i != indexToMove) {
				copyList.Add (aux_itemOnListOfSelectedChars[i]);
			}
		}

		aux_itemOnListOfSelectedChars.Clear ();
		aux_itemOnListOfSelectedChars = copyList;
	}

	/// <summary>
	/// Mirror of MoveAuxItemToDestiny: takes the item at indexToMove from the destiny list and
	/// appends it to the current group's list.
	/// </summary>
	public void MoveAuxItemToCurrentGroup(int indexToMove){
		aux_itemOnListOfSelectedChars.Add (aux_itemsOnDestinyListOfChars[indexToMove]);
		List<Item> copyList = new List<Item>();

		for (int i = 0; i < aux_itemsOnDestinyListOfChars.Count; i++) {
			if (i != indexToMove) {
				copyList.Add (aux_itemsOnDestinyListOfChars[i]);
			}
		}

		aux_itemsOnDestinyListOfChars.Clear ();
		aux_itemsOnDestinyListOfChars = copyList;
	}

	/// <summary>
	/// Replaces the destiny list with every member of the selected group, in order. It reads the
	/// group's list afresh on each iteration, so it relies on that list not changing during the
	/// copy.
	/// </summary>
	public void MoveAllAuxCharactersToDestiny(){
		aux_destinyListOfChars.Clear ();

		for (int i = 0; i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().GetListOfCharacters ().Count; i++) {
			aux_destinyListOfChars.Add (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().GetListOfCharacters () [i]);
		}
	}

	/// <summary>
	/// Replaces the destiny item list with the selected group's whole inventory. Together with
	/// MoveAllAuxCharactersToDestiny it prepares a full merge for ConfirmAction_Movejoin.
	/// </summary>
	public void MoveAllItemToDestiny(){
		aux_itemsOnDestinyListOfChars.Clear ();

		for (int i = 0; i < mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().GetItemsInInventory ().Count; i++) {
			aux_itemsOnDestinyListOfChars.Add (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().GetItemsInInventory () [i]);
		}
	}

	/// <summary>
	/// Commits a split/join. The selected group is emptied and given zero action points, and the
	/// destiny characters and items are appended to the player group found at aux_pointClicked,
	/// which then also gets zero action points and a new line of sight.
	/// </summary>
	public void AcceptCurrentSplitJoinConfiguration(){

		// A group standing in a location is hidden inside it first. This must happen while
		// selectedCharacterGroup still refers to the group, because it is deselected further down.
		if (mapGenerator.IsCharacterInLocationButNotPlayerEncampment (mapGenerator.selectedCharacterGroup) || 
			mapGenerator.IsInLocationPlayerEncampment(mapGenerator.selectedCharacterGroup)) {
			mapGenerator.GetLocationWithThePoint (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().currentPositionCell).GetComponent<Location> ().HideGroupInsideIn ();
		}

		mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().SetActionPoints (0);
		mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().GetListOfCharacters ().Clear ();

		// The list was cleared just above, so this branch runs on every call. The reference is
		// kept in g because DeselectAnyCharacterGroup is called before the group is disabled.
		if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().GetListOfCharacters ().Count == 0) {
			GameObject g = mapGenerator.selectedCharacterGroup;
			mapGenerator.DeselectAnyCharacterGroup ();
			g.GetComponent<CharacterGroup> ().DisableCharacterGroup ();
		}

		if(mapGenerator.HasPlayerSurvivorGroup(aux_pointClicked)){
			GameObject aux = mapGenerator.ReturnCharacterGroupIn (aux_pointClicked);
			bool isAlreadyChoppingWood = false;

			if (aux.GetComponent<CharacterGroup> ().isChoppingWood) {
				isAlreadyChoppingWood = true;
			}

			// Each arriving character has its location, zone and building indices set to -1 and
			// its job cleared, so no assignment from the old group carries over.
			foreach(CharacterStats s in aux_destinyListOfChars){
				s.SetTypeOfLocationExploring (-1);
				s.SetTypeOfLocationExploring (-1);
				s.SetIndexOfCurrentLocation (-1);
				s.SetCurrentLocationZoneExploring (-1);
				s.currentJob = CharacterStats.Job.none;
				s.SetCurrentBuildingWorking (-1);
				if (isAlreadyChoppingWood) {
					s.currentJob = CharacterStats.Job.lumberer;
				}
				mapGenerator.ReturnCharacterGroupIn (aux_pointClicked).GetComponent<CharacterGroup> ().GetListOfCharacters ().Add (s);
			}

			foreach(Item it in aux_itemsOnDestinyListOfChars){
				mapGenerator.ReturnCharacterGroupIn (aux_pointClicked).GetComponent<CharacterGroup> ().GetItemsInInventory ().Add (it);
			}

			mapGenerator.ReturnCharacterGroupIn (aux_pointClicked).GetComponent<CharacterGroup> ().SetLineOfSight ();
			mapGenerator.ReturnCharacterGroupIn (aux_pointClicked).GetComponent<CharacterGroup> ().SetActionPoints (0);
			mapGenerator.ReturnCharacterGroupIn (aux_pointClicked).GetComponent<CharacterGroup> ().UpdateCharacterAfterMove ();
		}

		mapGenerator.SetLineOfSightForPlayerGroups ();
	}

	/// <summary>
	/// aux_pointClicked is stored first because RefreshStoreAtCampPanel reads it to find the camp
	/// inventory. Child 8 of the panel starts hidden; only RefreshStoreAtCamp, which runs after a
	/// move, shows it again.
	/// </summary>
	public void OpenStoreAtCampPanel(PointyHexPoint pointClicked){
		aux_pointClicked = pointClicked;
		StoreAtCampPanel.SetActive (true);
		StoreAtCampPanel.transform.GetChild (8).gameObject.SetActive (false);
		RefreshStoreAtCampPanel ();
		DisableSplitJoinMode ();
	}

	public void CloseStoreAtCampPanel(){
		soundClickSelect.Play ();
		StoreAtCampPanel.SetActive (false);
	}

	/// <summary>
	/// Loads the aux lists fresh from the selected group and the camp, then draws both slot grids.
	/// Slots are pooled: currentSlotsCreatedStoreAtCamp counts the instantiated children, so a new
	/// prefab is made only when index i has no slot yet, and slot i always stores
	/// indexInTheInventory i.
	/// </summary>
	public void RefreshStoreAtCampPanel(){
		aux_currentListOfSelectedChars.Clear ();
		aux_destinyListOfChars.Clear ();
		aux_itemOnListOfSelectedChars.Clear ();
		aux_itemsOnDestinyListOfChars.Clear ();

		//First, takes the items and the members of the character group in the inventory
		foreach (CharacterStats s in mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().GetListOfCharacters ()) {
			aux_currentListOfSelectedChars.Add (s);
		}
		foreach(Item i in mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().GetItemsInInventory ()){
			aux_itemOnListOfSelectedChars.Add (i);
		}

		// Sums the carry value of members with health at or below zero, so that they do not count
		// towards the carry limit used below.
		int anyDeadCurrentCarryValue = 0;
		for (int i = 0; i < aux_currentListOfSelectedChars.Count; i++) {
			if (aux_currentListOfSelectedChars [i].currentHealth <= 0) {
				anyDeadCurrentCarryValue += aux_currentListOfSelectedChars [i].GetCarryValueOfCharacter ();
			}
		}

		for (int i = 0; i < aux_itemOnListOfSelectedChars.Count; i++) {
			if (i >= currentSlotsCreatedStoreAtCamp) {
				GameObject aux = Instantiate (InventoryItemSplitJoinPrefab, new Vector3 (0, 0, 0), Quaternion.identity);

				aux.transform.SetParent (StoreAtCampItemsInCharacterSelected.transform);
				aux.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);

				aux.GetComponent<ItemSplitJoin> ().indexInTheInventory = i;
				aux.GetComponent<ItemSplitJoin> ().isCurrentSelectedCharacterGroupItem = true;
				aux.GetComponent<ItemSplitJoin> ().SetIsTransferToStoreItem ();

				SetCorrectItemImageAccordingToItem (aux.transform.GetChild (3).gameObject, aux_itemOnListOfSelectedChars [i]);
				currentSlotsCreatedStoreAtCamp++;

				// Marks items over the living carry limit by showing the slot's children 4 and 5.
				// For example, with a max carry of 8 and a dead member worth 2, the limit is 6, so
				// items at index 6 and above are marked.
				if (i >= (GetMaxCarryValueFromListOfStats (aux_currentListOfSelectedChars) - anyDeadCurrentCarryValue)) {
					// GetChild(i) matches the slot just created only while the container holds
					// nothing but these slots, added in index order.
					StoreAtCampItemsInCharacterSelected.transform.GetChild (i).GetChild (4).gameObject.SetActive (true);
					StoreAtCampItemsInCharacterSelected.transform.GetChild (i).GetChild (5).gameObject.SetActive (true);
				} else {
					StoreAtCampItemsInCharacterSelected.transform.GetChild (i).GetChild (4).gameObject.SetActive (false);
					StoreAtCampItemsInCharacterSelected.transform.GetChild (i).GetChild (5).gameObject.SetActive (false);
				}
			} else {
				SetCorrectItemImageAccordingToItem(StoreAtCampItemsInCharacterSelected.transform.GetChild (i).gameObject.transform.GetChild (3).gameObject, aux_itemOnListOfSelectedChars [i]);
				if (i >= (GetMaxCarryValueFromListOfStats (aux_currentListOfSelectedChars) - anyDeadCurrentCarryValue)) {
					StoreAtCampItemsInCharacterSelected.transform.GetChild (i).GetChild (4).gameObject.SetActive (true);
					StoreAtCampItemsInCharacterSelected.transform.GetChild (i).GetChild (5).gameObject.SetActive (true);
				} else {
					StoreAtCampItemsInCharacterSelected.transform.GetChild (i).GetChild (4).gameObject.SetActive (false);
					StoreAtCampItemsInCharacterSelected.transform.GetChild (i).GetChild (5).gameObject.SetActive (false);
				}
			}
		}

		//Refresh the number of slots
		for (int i = 0; i < StoreAtCampItemsInCharacterSelected.transform.childCount; i++) {
			if (i >= aux_itemOnListOfSelectedChars.Count) {
				StoreAtCampItemsInCharacterSelected.transform.GetChild (i).gameObject.SetActive (false);
				StoreAtCampItemsInCharacterSelected.transform.GetChild (i).GetChild (0).gameObject.SetActive (false);
			} else {
				StoreAtCampItemsInCharacterSelected.transform.GetChild (i).gameObject.SetActive (true);
				StoreAtCampItemsInCharacterSelected.transform.GetChild (i).GetChild (0).gameObject.SetActive (false);
			}
		}

		//Secondly, take the items and the members of the inventory of the camp (if it is player camp)
		if (mapGenerator.IsPointPlayerEncampment (aux_pointClicked)) {
			foreach(Item i in mapGenerator.GetLocationWithThePoint(aux_pointClicked).GetComponent<Location>().GetItemsInInventory()){
				aux_itemsOnDestinyListOfChars.Add (i);
			}
		}

		anyDeadCurrentCarryValue = 0;

		for (int i = 0; i < aux_itemsOnDestinyListOfChars.Count; i++) {
			if (i >= currentSlotsCreatedStoreAtCampStorage) {
				GameObject aux = Instantiate (InventoryItemSplitJoinPrefab, new Vector3 (0, 0, 0), Quaternion.identity);

				aux.transform.SetParent (StoreAtCampItemsInCamp.transform);
				aux.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);

				aux.GetComponent<ItemSplitJoin> ().indexInTheInventory = i;
				aux.GetComponent<ItemSplitJoin> ().isDestinyCharacterGroupItem = true;
				aux.GetComponent<ItemSplitJoin> ().SetIsTransferToStoreItem ();

				SetCorrectItemImageAccordingToItem (aux.transform.GetChild (3).gameObject, aux_itemsOnDestinyListOfChars [i]);
				currentSlotsCreatedStoreAtCampStorage++;
				StoreAtCampItemsInCamp.transform.GetChild (i).GetChild (4).gameObject.SetActive (false);
				StoreAtCampItemsInCamp.transform.GetChild (i).GetChild (5).gameObject.SetActive (false);
			} else {
				SetCorrectItemImageAccordingToItem (StoreAtCampItemsInCamp.transform.GetChild (i).gameObject.transform.GetChild (3).gameObject, aux_itemsOnDestinyListOfChars [i]);
				StoreAtCampItemsInCamp.transform.GetChild (i).GetChild (4).gameObject.SetActive (false);
				StoreAtCampItemsInCamp.transform.GetChild (i).GetChild (5).gameObject.SetActive (false);
			}
		}

		//Refresh the number of slots
		for (int i = 0; i < StoreAtCampItemsInCamp.transform.childCount; i++) {
			if (i >= aux_itemsOnDestinyListOfChars.Count) {
				StoreAtCampItemsInCamp.transform.GetChild (i).gameObject.SetActive (false);
				StoreAtCampItemsInCamp.transform.GetChild (i).GetChild (0).gameObject.SetActive (false);
			} else {
				StoreAtCampItemsInCamp.transform.GetChild (i).gameObject.SetActive (true);
				StoreAtCampItemsInCamp.transform.GetChild (i).GetChild (0).gameObject.SetActive (false);
			}
		}

		// The counter text sums the carry of every member, dead ones included. With members worth
		// 5, 3 and 2 and seven items, it reads "7/10".
		int currentSlots = 0;

		for (int i = 0; i < aux_currentListOfSelectedChars.Count; i++) {
			currentSlots += aux_currentListOfSelectedChars [i].GetCarryValueOfCharacter ();
		}

		StoreAtCampPanel.transform.GetChild (9).GetComponent<Text> ().text = aux_itemOnListOfSelectedChars.Count + "/" + currentSlots;
	}

	/// <summary>
	/// Redraws both grids from the aux lists as they currently stand, without reloading them from
	/// the game, so the moves made in the panel stay visible. It also sets hasItemsToRemove
	/// whenever any item lies past the living carry limit.
	/// </summary>
	public void RefreshStoreAtCamp(){
		hasItemsToRemove = false;

		// Shows child 8, which OpenStoreAtCampPanel hides when the panel first opens.
		StoreAtCampPanel.transform.GetChild (8).gameObject.SetActive (true);

		int anyDeadCurrentCarryValue = 0;

		for (int i = 0; i < aux_currentListOfSelectedChars.Count; i++) {
			if (aux_currentListOfSelectedChars [i].currentHealth <= 0) {
				anyDeadCurrentCarryValue += aux_currentListOfSelectedChars [i].GetCarryValueOfCharacter ();
			}
		}

		//Refresh the slots, following the max carry value of the inventory
		for (int i = 0; i < aux_itemOnListOfSelectedChars.Count; i++) {
			if (i >= currentSlotsCreatedStoreAtCamp) {
				GameObject aux = Instantiate (InventoryItemSplitJoinPrefab, new Vector3 (0, 0, 0), Quaternion.identity);

				aux.transform.SetParent (StoreAtCampItemsInCharacterSelected.transform);
				aux.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);

				aux.GetComponent<ItemSplitJoin> ().SetIsTransferToStoreItem ();
				aux.GetComponent<ItemSplitJoin> ().indexInTheInventory = i;
				aux.GetComponent<ItemSplitJoin> ().isCurrentSelectedCharacterGroupItem = true;
				SetCorrectItemImageAccordingToItem (aux.transform.GetChild (3).gameObject, aux_itemOnListOfSelectedChars [i]);
				currentSlotsCreatedStoreAtCamp++;

				if (i >= (GetMaxCarryValueFromListOfStats (aux_currentListOfSelectedChars) - anyDeadCurrentCarryValue)) {
					StoreAtCampItemsInCharacterSelected.transform.GetChild (i).GetChild (4).gameObject.SetActive (true);
					StoreAtCampItemsInCharacterSelected.transform.GetChild (i).GetChild (5).gameObject.SetActive (true);
					hasItemsToRemove = true;
				} else {
					StoreAtCampItemsInCharacterSelected.transform.GetChild (i).GetChild (4).gameObject.SetActive (false);
					StoreAtCampItemsInCharacterSelected.transform.GetChild (i).GetChild (5).gameObject.SetActive (false);
				}
			} else {
				SetCorrectItemImageAccordingToItem (StoreAtCampItemsInCharacterSelected.transform.GetChild (i).gameObject.transform.GetChild (3).gameObject, aux_itemOnListOfSelectedChars [i]);
				if (i >= (GetMaxCarryValueFromListOfStats (aux_currentListOfSelectedChars) - anyDeadCurrentCarryValue)) {
					StoreAtCampItemsInCharacterSelected.transform.GetChild (i).GetChild (4).gameObject.SetActive (true);
					StoreAtCampItemsInCharacterSelected.transform.GetChild (i).GetChild (5).gameObject.SetActive (true);
					hasItemsToRemove = true;
				} else {
					StoreAtCampItemsInCharacterSelected.transform.GetChild (i).GetChild (4).gameObject.SetActive (false);
					StoreAtCampItemsInCharacterSelected.transform.GetChild (i).GetChild (5).gameObject.SetActive (false);
				}
			}
		}

		//Refresh the number of slots
		for (int i = 0; i < StoreAtCampItemsInCharacterSelected.transform.childCount; i++) {
			if (i >= aux_itemOnListOfSelectedChars.Count) {
				StoreAtCampItemsInCharacterSelected.transform.GetChild (i).gameObject.SetActive (false);
			} else {
				StoreAtCampItemsInCharacterSelected.transform.GetChild (i).gameObject.SetActive (true);
			}
		}

		anyDeadCurrentCarryValue = 0;

		for (int i = 0; i < aux_itemsOnDestinyListOfChars.Count; i++) {
			if (i >= currentSlotsCreatedStoreAtCampStorage) {
				GameObject aux = Instantiate (InventoryItemSplitJoinPrefab, new Vector3 (0, 0, 0), Quaternion.identity);

				aux.transform.SetParent (StoreAtCampItemsInCamp.transform);
				aux.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);

				aux.GetComponent<ItemSplitJoin> ().SetIsTransferToStoreItem ();
				aux.GetComponent<ItemSplitJoin> ().indexInTheInventory = i;
				aux.GetComponent<ItemSplitJoin> ().isDestinyCharacterGroupItem = true;
				SetCorrectItemImageAccordingToItem (aux.transform.GetChild (3).gameObject, aux_itemsOnDestinyListOfChars [i]);
				currentSlotsCreatedStoreAtCampStorage++;
				StoreAtCampItemsInCamp.transform.GetChild (i).GetChild (4).gameObject.SetActive (false);
				StoreAtCampItemsInCamp.transform.GetChild (i).GetChild (5).gameObject.SetActive (false);
			} else {
				SetCorrectItemImageAccordingToItem (StoreAtCampItemsInCamp.transform.GetChild (i).gameObject.transform.GetChild (3).gameObject, aux_itemsOnDestinyListOfChars [i]);
				StoreAtCampItemsInCamp.transform.GetChild (i).GetChild (4).gameObject.SetActive (false);
				StoreAtCampItemsInCamp.transform.GetChild (i).GetChild (5).gameObject.SetActive (false);
			}
		}

		for (int i = 0; i < StoreAtCampItemsInCamp.transform.childCount; i++) {
			if (i >= aux_itemsOnDestinyListOfChars.Count) {
				StoreAtCampItemsInCamp.transform.GetChild (i).gameObject.SetActive (false);
			} else {
				StoreAtCampItemsInCamp.transform.GetChild (i).gameObject.SetActive (true);
			}
		}

		int currentSlots = 0;

		for (int i = 0; i < aux_currentListOfSelectedChars.Count; i++) {
			currentSlots += aux_currentListOfSelectedChars[i].GetCarryValueOfCharacter();
		}

		StoreAtCampPanel.transform.GetChild (9).GetComponent<Text> ().text = aux_itemOnListOfSelectedChars.Count + "/" + currentSlots;
	}

	/// <summary>
	/// Commits the store-at-camp panel when a player group is at aux_pointClicked. The camp's item
	/// list is rebuilt from the destiny list, with items for which isUseResource is true going to
	/// AddResourceToLocation instead of the list. The group's inventory is then rebuilt from the
	/// current list.
	/// </summary>
	public void AcceptStoreAtCampConfiguration(){
		if(mapGenerator.HasPlayerSurvivorGroup(aux_pointClicked)){
			GameObject location = mapGenerator.GetLocationWithThePoint (aux_pointClicked);
			location.GetComponent<Location> ().GetItemsInInventory ().Clear ();

			foreach(Item i in aux_itemsOnDestinyListOfChars){
				if (i.isUseResource ()) {
					location.GetComponent<Location> ().AddResourceToLocation (i);
				} else {
					location.GetComponent<Location> ().GetItemsInInventory ().Add (i);
				}
			}

			mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().GetItemsInInventory ().Clear ();

			// As in the split/join accept, the items the panel marks past the carry limit (the
			// living members' carry) are removed.
			int deadCarryValue = 0;
			foreach (CharacterStats s in aux_currentListOfSelectedChars) {
				if (s.currentHealth <= 0) {
					deadCarryValue += s.GetCarryValueOfCharacter ();
				}
			}
			// Both bounds are checked again on every iteration. With 7 items and a limit of 5,
			// indices 0 to 4 are kept and items 5 and 6 go to neither the group nor the camp.
			for (int i = 0; i < aux_itemOnListOfSelectedChars.Count && i < GetMaxCarryValueFromListOfStats (aux_currentListOfSelectedChars) - deadCarryValue; i++) {
				mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().GetItemsInInventory ().Add (aux_itemOnListOfSelectedChars [i]);
			}

			// Any job of the group is removed, and its action points drop to 0, so storing at camp
			// uses up the group's turn.
			mapGenerator.RemoveAnyCharacterJob (mapGenerator.selectedCharacterGroup);
			mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().SetLineOfSight ();
			mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().SetActionPoints (0);
			mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().UpdateCharacterAfterMove ();
			mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().RefreshActionPointsUI ();
		}

		mapGenerator.SetLineOfSightForPlayerGroups ();

		CloseStoreAtCampPanel ();
	}

	/// <summary>
	/// Each confirm handler hides the ConfirmActionForDouble dialog after acting on
	/// aux_pointClicked, which must already hold the clicked point.
	/// </summary>
	public void ConfirmAction_OpenSplitJoin(){
		OpenSplitJoinGroupPanel (aux_pointClicked);
		ConfirmActionForDouble.SetActive (false);
	}

	/// <summary>
	/// Merges the whole selected group into the group at aux_pointClicked without opening a panel:
	/// every character and item is moved to the destiny lists, then the split/join commit runs.
	/// </summary>
	public void ConfirmAction_Movejoin(){
		MoveAllAuxCharactersToDestiny();
		MoveAllItemToDestiny();
		AcceptCurrentSplitJoinConfiguration ();
		ConfirmActionForDouble.SetActive (false);
	}

	public void ConfirmAction_StoreResources(){
		soundClickSelect.Play ();
		OpenStoreAtCampPanel (aux_pointClicked);
		ConfirmActionForDouble.SetActive (false);
	}

	public void ConfirmAction_Cancel(){
		ConfirmActionForDouble.SetActive (false);
	}

	/// <summary>
	/// Asks for confirmation through SetQuestionPanel(3) only when a group is selected, is not
	/// already chopping wood and has action points left. Otherwise it shows the matching message,
	/// and with no group selected it only plays the click sound.
	/// </summary>
	public void PressCollectWood(){
		soundClickSelect.Play ();

		if (mapGenerator.selectedCharacterGroup != null) {
			
			if (!mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().isChoppingWood) {

				if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().actionPoints > 0) {
					SetQuestionPanel (3);
				} else {
					SetMessageNotEnoughActionPoints ();
				}

			} else {
				SetMessageAlreadyChoppingWood ();
			}
		} 
	}

	/// <summary>
	/// Values 0 to 5 each mark one tutorial as already shown, so it does not appear again. All six
	/// tooltips are hidden whatever the value, and any other value hides them without marking
	/// anything.
	/// </summary>
	public void CloseTutorialTooltips (int value){
		switch (value) {
		case 0:
			alreadyShowTutorialLocation = true;
			break;
		case 1:
			alreadyShowTutorialAssignJob = true;
			break;
		case 2:
			alreadyShowTutorialEncampment = true;
			break;
		case 3:
			alreadyShowTutorialAfterAmputation = true;
			break;
		case 4:
			alreadyShowTutorialCollectWood = true;
			break;
		case 5:
			alreadyShowTutorialEnterLocation = true;
			break;
		default:
			break;
		}
		soundClickSelect.Play ();
		TooltipsTutorialLocation.SetActive (false);
		TooltipsTutorialAssignJob.SetActive (false);
		TooltipsTutorialEncampment.SetActive (false);
		TooltipsTutorialAfterAmputation.SetActive (false);
		TooltipsTutorialEnterLocation.SetActive (false);
		TooltipsTutorialCollectWood.SetActive (false);
	}

	/// <summary>
	/// Opens the location panel for the place under the selected group. A group must be selected,
	/// because its currentPositionCell is read without a null check.
	/// </summary>
	public void OnClick_EnterLocation(){

		// The drop zone is reset to -1 and child 5 of each area panel is hidden, so no selection
		// or highlight from an earlier visit carries over.
		selectedLocationDropZone = -1;

		LocationAreaAction.SetActive (false);
		AttackDialogPanelChoice.SetActive (false);

		LocationAreaType1.transform.GetChild (5).gameObject.SetActive (false);
		LocationAreaType2.transform.GetChild (5).gameObject.SetActive (false);
		LocationAreaType3.transform.GetChild (5).gameObject.SetActive (false);
		LocationAreaType4.transform.GetChild (5).gameObject.SetActive (false);
		LocationAreaAction.transform.GetChild (5).gameObject.SetActive (false);
		LocationPendingEventsPanel.SetActive (false);

		// auxCurrentLocation is assigned before the refresh calls below run.
		auxCurrentLocation = mapGenerator.GetLocationWithThePoint (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup> ().currentPositionCell);

		// The location tooltip appears only while tooltips are enabled and until
		// CloseTutorialTooltips(0) has marked it as shown.
		if (hasShowTooltips && !alreadyShowTutorialLocation)
			TooltipsTutorialLocation.SetActive (true);
		else
			TooltipsTutorialLocation.SetActive (false);

		soundClickSelect.Play ();
		InventoryUI.SetActive (false);
		LocationPanel.SetActive (true);
		RefreshLocationExploreAreasAndQuests ();
		PressLastLayoutExplore ();
		RefreshLocationPanel ();
	}
}

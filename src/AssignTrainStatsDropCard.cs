/*
 * Handles a character card dropped on the training slot for one stat, putting the dragged
 * character of the selected group to training on that stat. The GameManager holds the drag flag
 * and the dragged card's index, and the MapGenerator holds the selected group. A character already
 * full in the stat gets a maximum-stat message instead.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;
using static CharacterStats;

public class AssignTrainStatsDropCard : MonoBehaviour, IDropHandler {
	private GameManager gameManager;
	private MapGenerator mapGenerator;
	private GameObject canvas;
	/// <summary>
	/// Stat this slot trains, stored in the character's currentBuildingWorking on a successful
	/// drop.
	/// </summary>
	public int stat;
	/// <summary>
	/// Objects tagged manager and generator must exist before Awake runs, or GetComponent throws.
	/// </summary>
	void Awake() {
		this.gameManager = GameObject.FindGameObjectWithTag ("manager").GetComponent<GameManager>();
		this.mapGenerator = GameObject.FindGameObjectWithTag ("generator").GetComponent<MapGenerator>();
		this.canvas = GameObject.FindGameObjectWithTag ("canvas");
	}
	public void OnDrop(PointerEventData eventData) {
		if(gameManager.isDraggingCharacterCard && !mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.numberOfCharacterCardBeingDragged].IsCharacterFullInStat(stat) && !gameManager.LocationDropZoneTrainStatFull(stat))
        {
            Debug.Log("Dropou carta no train stat mode mode!");
			gameManager.isDraggingCharacterCard = false;
			mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.numberOfCharacterCardBeingDragged].currentJob = Job.training;
			mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.numberOfCharacterCardBeingDragged].currentBuildingWorking = this.stat;
			gameManager.RefreshEncampmentTrainStatPanel();
			gameManager.RefreshEncampmentManager(true);
			gameManager.ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
		}
		else if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.numberOfCharacterCardBeingDragged].IsCharacterFullInStat(stat))
		{
			gameManager.SetMessageCharacterMaximumStat(mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.numberOfCharacterCardBeingDragged], stat);
		}
	}
}

/*
 * Handles a character card dropped onto a UI target during encampment management. Depending on
 * which encampment panel is open, it changes the job of the dragged character in the selected
 * character group and refreshes the panels that show it. GameManager supplies the drag state, the
 * dragged card's index into the group's character list, and the open building. MapGenerator
 * supplies the selected group. Both are found by tag in Awake, so the tagged objects must already
 * be in the scene when this component wakes.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class AssignBuilderDropCard : MonoBehaviour, IDropHandler
{
    private GameManager gameManager;
    private MapGenerator mapGenerator;
    private GameObject canvas;

    private void Awake()
    {
        // The tag lookups run once per component. If no object carries a tag,
        // FindGameObjectWithTag returns null and the GetComponent call on it throws.
        gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
        mapGenerator = GameObject.FindGameObjectWithTag("generator").GetComponent<MapGenerator>();
        canvas = GameObject.FindGameObjectWithTag("canvas");
    }

    public void OnDrop(PointerEventData eventData)
    {
        // Drops do nothing unless GameManager reports a character-card drag in progress.
        // numberOfCharacterCardBeingDragged then selects the character from the selected group's
        // list.
        if (gameManager.isDraggingCharacterCard == true)
        {
            // The panel checks are separate ifs rather than else-ifs. If several of these panels
            // were active at once, one drop would run every matching branch against the same
            // character.
            if (gameManager.EncampmentAssignWorkersBuild.activeSelf == true)
            {
                // Of the four branches, only this one clears the drag flag.
                gameManager.isDraggingCharacterCard = false;
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.numberOfCharacterCardBeingDragged].currentJob = CharacterStats.Job.building;
                // Besides the building job, the character records which building is open, copied
                // from currentEncampmentBuildingOpen.
                mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.numberOfCharacterCardBeingDragged].currentBuildingWorking = gameManager.currentEncampmentBuildingOpen;
                gameManager.RefreshEncampmentAssignToBuildPanel();
                gameManager.RefreshEncampmentManager(true);
                gameManager.ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);

            }

            //24.05 - 瞭望塔管理面板
            if (gameManager.EncampmentWatchTowerPanel.activeSelf == true)
            {
                // The watch tower branch needs building 1 open and fewer than 3 current watchers,
                // so at most 3 characters end up watching. At 3 the drop changes nothing and shows
                // no message.
                if (gameManager.currentEncampmentBuildingOpen == 1)
                {
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfWatcherTower() < 3)
                    {
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.numberOfCharacterCardBeingDragged].currentJob = CharacterStats.Job.watching;
                        gameManager.RefreshWatchTowerPanel();
                        gameManager.RefreshEncampmentManager(true);
                        gameManager.ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                    }
                }
            }
            //24.05 - 木屋管理面板

            if (gameManager.EncampmentWoodHousesRecoverPanel.activeSelf == true)
            {
                // Building 8 must be open and fewer than 21 survivors recovering. The 21st resting
                // survivor is accepted, and the 22nd is ignored without a message.
                if (gameManager.currentEncampmentBuildingOpen == 8)
                {
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfSurvivorsRecovering() < 21)
                    {
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.numberOfCharacterCardBeingDragged].currentJob = CharacterStats.Job.resting;
                        gameManager.RefreshWoodHousesRecoverPanel();
                        gameManager.RefreshEncampmentManager(true);
                        gameManager.ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                    }
                }

            }

            if (gameManager.EncampmentExtensionManager.activeSelf)
            {
                // The farming slot is recognised by the active state of child 4 of child 12 under
                // the extension manager. Reordering that hierarchy changes which object is
                // checked.
                if (gameManager.EncampmentExtensionManager.transform.GetChild(12).GetChild(4).gameObject.activeSelf)
                {

                    // Up to 4 farmers, as counted by GetNumberOfFarmersNoSkill, can be assigned.
                    // At the limit the player sees the no-slots message instead.
                    if (mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetNumberOfFarmersNoSkill() < 4)
                    {
                        mapGenerator.selectedCharacterGroup.GetComponent<CharacterGroup>().GetListOfCharacters()[gameManager.numberOfCharacterCardBeingDragged].currentJob = CharacterStats.Job.farming;
                        gameManager.RefreshEncampmentExtensionManagerWorkersPanel();
                        gameManager.RefreshEncampmentExtensionManager();
                        gameManager.ShowAndRefreshCharacterGroupInfo(mapGenerator.selectedCharacterGroup);
                    }
                    else
                    {
                        gameManager.SetMessageNoMoreSlotsAvailable();
                    }
                }
            }

        }
    }
}

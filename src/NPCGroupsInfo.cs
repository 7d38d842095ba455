using UnityEngine;

public class NPCGroupsInfo : MonoBehaviour
{
    // The index in MapGenerator.listOfCharacterGroups of the group this row shows.
    public int indexOfGroup;
}

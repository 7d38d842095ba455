using UnityEngine;

public class ItemSlotScript : MonoBehaviour
{
    // The index of this slot's item in the inventory it shows.
    public int indexInTheInventory;
}

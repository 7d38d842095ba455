using UnityEngine;

/// <summary>
/// A row of the armoury workshop: a craftable item, or an upgradable firearm and its bearer.
/// </summary>
public class ArmouryItem : MonoBehaviour
{
    public int indexOfWorkshopItem;
    public Item item;
    public CharacterStats charWithFireArm;
}

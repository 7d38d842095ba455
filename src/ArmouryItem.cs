using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A row of the armoury workshop: a craftable item, or an upgradable firearm and its bearer. A
/// click on a craftable row selects its item; on an upgrade row, a click on a mod button (children
/// 3 to 5, mod slots 0 to 2) buys that mod.
/// </summary>
public class ArmouryItem : MonoBehaviour, IPointerClickHandler
{
    public int indexOfWorkshopItem;
    public Item item;
    public CharacterStats charWithFireArm;

    public void OnPointerClick(PointerEventData eventData)
    {
        GameManager gameManager = GameObject.FindGameObjectWithTag("manager").GetComponent<GameManager>();
        if (charWithFireArm == null)
        {
            gameManager.SelectThisCraftableItem(indexOfWorkshopItem);
            return;
        }
        // The row's child under the pointer.
        Transform button = eventData.pointerCurrentRaycast.gameObject.transform;
        while (button != transform && button.parent != transform)
        {
            button = button.parent;
        }
        int modNumber = button.GetSiblingIndex() - 3;
        if (button != transform && modNumber >= 0 && modNumber <= 2)
        {
            gameManager.PressUpgradeItemMod(charWithFireArm, modNumber);
        }
    }
}

using UnityEngine;

/// <summary>
/// Base of the slots that take an inventory item: the needed item, dropped from the gamepad cursor,
/// shows the placed-item object and is used up; any other name changes nothing.
/// </summary>
public class ItemSlot : MonoBehaviour
{
    public string neededItem;
    public GameObject placedItem;

    protected void PlaceItem(string itemName)
    {
        if (itemName == neededItem)
        {
            placedItem.SetActive(true);
            GamepadCursor.Instance.HideCursorInventoryItem();
        }
    }
}

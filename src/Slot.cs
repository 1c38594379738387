/// <summary>
/// A slot that takes an item dropped on it.
/// </summary>
public class Slot : ItemSlot
{
    public void OnDrop(string itemName)
    {
        PlaceItem(itemName);
    }
}

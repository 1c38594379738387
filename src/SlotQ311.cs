/// <summary>
/// A slot that takes an item dropped on it by the gamepad cursor.
/// </summary>
public class SlotQ311 : ItemSlot
{
    public void OnDropByGamepad(string itemName)
    {
        PlaceItem(itemName);
    }
}

/// <summary>
/// A slot that takes an item dropped on it by the gamepad cursor.
/// </summary>
public class Loc05LiftSlot : ItemSlot
{
    public void OnDropByGamepad(string itemName)
    {
        PlaceItem(itemName);
    }
}

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One of the inventory's two windows; its frame shows while the gamepad selects it.
/// </summary>
public class InventoryWindow : MonoBehaviour
{
    public static bool selected; // Is one of the windows selected
    public Image frame;
}

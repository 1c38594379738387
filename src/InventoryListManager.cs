using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The inventory: its items' hints and the left and right windows, one of which the gamepad selects.
/// </summary>
public class InventoryListManager : SceneSingleton<InventoryListManager>
{
    public List<GameObject> hints = new List<GameObject>();
    public InventoryWindow leftWindow;
    public InventoryWindow rightWindow;
    public int collectedItemIndex; // Index of the item taken from the selected window

    public void ShowAllHints(bool value)
    {
        foreach (GameObject hint in hints)
        {
            hint.SetActive(value);
        }
    }

    public void SelectWindow(bool right)
    {
        leftWindow.frame.enabled = !right;
        rightWindow.frame.enabled = right;
        InventoryWindow.selected = true;
    }

    public void DeselectWindows()
    {
        leftWindow.frame.enabled = false;
        rightWindow.frame.enabled = false;
        InventoryWindow.selected = false;
    }

    public void ResetCollectedItemIndex()
    {
        collectedItemIndex = 0;
    }
}

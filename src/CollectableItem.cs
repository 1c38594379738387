using UnityEngine;

/// <summary>
/// An item in the scene that the player takes.
/// </summary>
public class CollectableItem : MonoBehaviour
{
    public void TryTakeItem()
    {
        gameObject.SetActive(false);
    }
}

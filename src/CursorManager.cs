using UnityEngine;

/// <summary>
/// Persistent singleton for the mouse cursor object, which follows the mouse in the world.
/// </summary>
public class CursorManager : PersistentSingleton<CursorManager>
{
    // Update is called once per frame
    void Update()
    {
        transform.position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
    }
}

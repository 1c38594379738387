using UnityEngine;

/// <summary>
/// Follows the CursorManager object each frame, not GamepadCursor.
/// </summary>
public class GamepadCursorRedDot : MonoBehaviour {

    // Update is called once per frame
    void Update () {
        transform.position = CursorManager.Instance.gameObject.transform.position;
	}
}

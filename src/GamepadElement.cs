using UnityEngine;

/// <summary>
/// Marker component; ShowAllGamepadElements finds objects by this type to toggle them.
/// </summary>
public class GamepadElement : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
}

using UnityEngine;

/// <summary>
/// Marker component; the gamepad cursor shows its gear sprite over it.
/// </summary>
public class CursorGearChanger : MonoBehaviour
{
}

using UnityEngine;

/// <summary>
/// Marker component; the gamepad cursor shows its transition sprite over it.
/// </summary>
public class CursorTransitionChanger : MonoBehaviour
{
}

using UnityEngine;

/// <summary>
/// Marker component; the gamepad cursor shows its search sprite over it.
/// </summary>
public class CursorSearchCharger : MonoBehaviour
{
}

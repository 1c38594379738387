using UnityEngine;

/// <summary>
/// A button of its minigame that turns its target by 90 degrees.
/// </summary>
public class L1MG3Button : MonoBehaviour
{
    public Transform target;

    public void RotateObject()
    {
        target.Rotate(0f, 0f, 90f);
    }
}

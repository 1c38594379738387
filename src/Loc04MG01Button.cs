using UnityEngine;

/// <summary>
/// A button of its minigame, pressed or not.
/// </summary>
public class Loc04MG01Button : MonoBehaviour
{
    public bool pressed;

    public void Press()
    {
        pressed = !pressed;
    }
}

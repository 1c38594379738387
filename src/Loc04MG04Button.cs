using UnityEngine;

/// <summary>
/// A button of its minigame that moves the bug its own way.
/// </summary>
public class Loc04MG04Button : MonoBehaviour
{
    public bool right;

    public void Click()
    {
        if (right)
        {
            Loc04MG04Bug.Instance.MoveRight();
        }
        else
        {
            Loc04MG04Bug.Instance.MoveLeft();
        }
    }
}

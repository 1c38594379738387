using UnityEngine;

/// <summary>
/// Base of the minigame parts that the gamepad cursor grabs: the held part follows the cursor until
/// it is released.
/// </summary>
public class GrabbedPart<T> : MonoBehaviour where T : GrabbedPart<T>
{
    public static bool grab;
    protected static T held;

    public void Grab()
    {
        held = (T)this;
        grab = true;
    }

    /// <summary>
    /// Lets the held part go where it is.
    /// </summary>
    public static void Release()
    {
        held = null;
        grab = false;
    }

    private void Update()
    {
        if (held == this)
        {
            transform.position = GamepadCursor.Instance.transform.position;
        }
    }
}

using UnityEngine;

/// <summary>
/// A bucket of its minigame that the gamepad cursor grabs and sets down on what it presses.
/// </summary>
public class Loc02MG02Bucket : GrabbedPart<Loc02MG02Bucket>
{
    public static void Release(GameObject target)
    {
        held.transform.position = target.transform.position;
        Release();
    }
}

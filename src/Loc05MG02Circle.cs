/// <summary>
/// A part of its minigame that the gamepad cursor grabs and releases.
/// </summary>
public class Loc05MG02Circle : GrabbedPart<Loc05MG02Circle>
{
}

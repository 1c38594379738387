/// <summary>
/// A part of its minigame that the gamepad cursor grabs and releases.
/// </summary>
public class Loc03MG02Part : GrabbedPart<Loc03MG02Part>
{
}

/// <summary>
/// The camera of location 5.
/// </summary>
public class Loc05Camera : LocationCamera<Loc05Camera>
{
}

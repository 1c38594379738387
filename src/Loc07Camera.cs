/// <summary>
/// The camera of location 7.
/// </summary>
public class Loc07Camera : LocationCamera<Loc07Camera>
{
}

/// <summary>
/// The camera of location 4.
/// </summary>
public class Loc04Camera : LocationCamera<Loc04Camera>
{
}

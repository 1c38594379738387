/// <summary>
/// The camera of location 6.
/// </summary>
public class Loc06Camera : LocationCamera<Loc06Camera>
{
}

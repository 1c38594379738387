/// <summary>
/// The camera of location 3.
/// </summary>
public class Loc03Camera : LocationCamera<Loc03Camera>
{
}

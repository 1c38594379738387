/// <summary>
/// The camera of location 2.
/// </summary>
public class Loc02SmoothCamera2D : LocationCamera<Loc02SmoothCamera2D>
{
}

/// <summary>
/// The minigames of location 2.
/// </summary>
public class Loc02MGManager : LocationMGManager<Loc02MGManager>
{
}

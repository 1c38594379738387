/// <summary>
/// The minigames of location 1.
/// </summary>
public class Loc01MGManager : LocationMGManager<Loc01MGManager>
{
}

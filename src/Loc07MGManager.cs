/// <summary>
/// The minigames of location 7.
/// </summary>
public class Loc07MGManager : LocationMGManager<Loc07MGManager>
{
}

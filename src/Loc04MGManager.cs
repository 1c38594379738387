/// <summary>
/// The minigames of location 4.
/// </summary>
public class Loc04MGManager : LocationMGManager<Loc04MGManager>
{
}

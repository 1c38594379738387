/// <summary>
/// The minigames of location 6.
/// </summary>
public class Loc06MGManager : LocationMGManager<Loc06MGManager>
{
}

/// <summary>
/// The minigames of location 5.
/// </summary>
public class Loc05MGManager : LocationMGManager<Loc05MGManager>
{
}

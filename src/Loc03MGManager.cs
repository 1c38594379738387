/// <summary>
/// The minigames of location 3.
/// </summary>
public class Loc03MGManager : LocationMGManager<Loc03MGManager>
{
}

/// <summary>
/// The target panels of location 4.
/// </summary>
public class Loc04HiddenPanelsManager : LocationHiddenPanelsManager<Loc04HiddenPanelsManager>
{
}

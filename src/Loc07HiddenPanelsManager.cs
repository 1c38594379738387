/// <summary>
/// The target panels of location 7.
/// </summary>
public class Loc07HiddenPanelsManager : LocationHiddenPanelsManager<Loc07HiddenPanelsManager>
{
}

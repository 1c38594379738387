/// <summary>
/// The target panels of location 2.
/// </summary>
public class Loc02HiddenPanelsManager : LocationHiddenPanelsManager<Loc02HiddenPanelsManager>
{
}

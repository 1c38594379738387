/// <summary>
/// The target panels of location 5.
/// </summary>
public class Loc05HiddenPanelsManager : LocationHiddenPanelsManager<Loc05HiddenPanelsManager>
{
}

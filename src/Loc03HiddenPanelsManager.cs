/// <summary>
/// The target panels of location 3.
/// </summary>
public class Loc03HiddenPanelsManager : LocationHiddenPanelsManager<Loc03HiddenPanelsManager>
{
}

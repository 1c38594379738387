/// <summary>
/// The target panels of location 6.
/// </summary>
public class Loc06HiddenPanelsManager : LocationHiddenPanelsManager<Loc06HiddenPanelsManager>
{
}

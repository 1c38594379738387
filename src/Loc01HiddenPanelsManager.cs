/// <summary>
/// The target panels of location 1.
/// </summary>
public class Loc01HiddenPanelsManager : LocationHiddenPanelsManager<Loc01HiddenPanelsManager>
{
}

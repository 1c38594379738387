/// <summary>
/// The pause panel of a location.
/// </summary>
public class PausePanel : Panel<PausePanel>
{
}

/// <summary>
/// The minigame Loc04MG04, open while its Instance is set.
/// </summary>
public class Loc04MG04 : SceneSingleton<Loc04MG04>
{
}

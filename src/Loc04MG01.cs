/// <summary>
/// The minigame Loc04MG01, open while its Instance is set.
/// </summary>
public class Loc04MG01 : SceneSingleton<Loc04MG01>
{
}

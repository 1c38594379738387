/// <summary>
/// The minigame Loc05MG01, open while its Instance is set.
/// </summary>
public class Loc05MG01 : SceneSingleton<Loc05MG01>
{
}

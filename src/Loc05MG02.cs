/// <summary>
/// The minigame Loc05MG02, open while its Instance is set.
/// </summary>
public class Loc05MG02 : SceneSingleton<Loc05MG02>
{
}

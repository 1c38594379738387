/// <summary>
/// The minigame Loc02MG02, open while its Instance is set.
/// </summary>
public class Loc02MG02 : SceneSingleton<Loc02MG02>
{
}

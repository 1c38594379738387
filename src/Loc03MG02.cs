/// <summary>
/// The minigame Loc03MG02, open while its Instance is set.
/// </summary>
public class Loc03MG02 : SceneSingleton<Loc03MG02>
{
}

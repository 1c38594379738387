/// <summary>
/// Persistent singleton with the game's state: the fake cutscene's name and whether a location's window
/// (a target panel) is open.
/// </summary>
public class GameManager : PersistentSingleton<GameManager>
{
    public string fakeCutsceneName = "";
    private bool windowStatus;

    public bool GetWindowStatus()
    {
        return windowStatus;
    }

    public void SetWindowStatus(bool value)
    {
        windowStatus = value;
    }
}

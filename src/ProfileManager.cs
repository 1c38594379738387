/// <summary>
/// Persistent singleton with the current profile: the scene it is saved in.
/// </summary>
public class ProfileManager : PersistentSingleton<ProfileManager>
{
    private string scene = "";

    public string GetScene()
    {
        return scene;
    }

    public void SetScene(string value)
    {
        scene = value;
    }
}

/// <summary>
/// Immutable pair of an achievement's own ID and its Xbox ID, fixed in the constructor and read
/// back through two getters.
/// </summary>
public class AchievementInfo
{
    private readonly string _ID;
    private readonly string _xboxID;

    public AchievementInfo(string tempID, string tempXboxID)
    {
        _ID = tempID;
        _xboxID = tempXboxID;
    }

    public string GetID()
    {
        return _ID;
    }

    public string GetXboxID()
    {
        return _xboxID;
    }

}

/// <summary>
/// Persistent singleton that unlocks achievements through VarenjeSocialManager.
/// </summary>
public class AchievementManager : PersistentSingleton<AchievementManager>
{
    public void UnlockAchievement(string achievementID)
    {
        VarenjeSocialManager.Instance.UnlockAchievement(achievementID);
    }
}

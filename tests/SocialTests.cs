using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;
using Xunit;

public class SocialTests : World
{
    [Theory]
    [InlineData(true, "https://store.steampowered.com/")]
    [InlineData(false, null)]
    public void GoodRatingOpensTheGameLinkAndEitherReturnsToTheMainMenu(bool good, string opened)
    {
        Game("Rate");
        Add<SteamLinksManager>("SteamLinksManager");
        RatePanel panel = Add<RatePanel>("RatePanel");
        Frame();
        Assert.Equal("", SteamLinksManager.Instance.GetLinkByLinkName("forum_link"));
        // A good rating opens the store link and a bad one opens nothing, left null. Both end in
        // the MainMenu scene.
        panel.ShowRateResult(good);
        Assert.Equal(opened, StandIn.openedURL);
        Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
    }

    /// <summary>
    /// Only the first two rows report. One has five D presses in Final with no fake cutscene and
    /// Final as the profile scene. The other uses fakeCutsceneName Final with a different profile
    /// scene. D presses broken by other keys, or another profile scene without the fake name,
    /// report nothing.
    /// </summary>
    [Theory]
    [InlineData("", "Final", "DDDDD", 1)]
    [InlineData("Final", "Loc07", "DDDDD", 1)]
    [InlineData("", "Final", "DDIDDVDDDD", 0)]
    [InlineData("", "Loc07", "DDDDD", 0)]
    public void FiveDsInTheFinalSceneReportVarenjeOnce(string fakeCutsceneName, string profileScene, string keys, int reports)
    {
        Game("Final");
        GameManager.Instance.fakeCutsceneName = fakeCutsceneName;
        ProfileManager.Instance.SetScene(profileScene);
        Add<VarenjeHiddenAchievement>("VarenjeHiddenAchievement");
        Frame();
        // Each character is parsed as the KeyCode of the same name, one press per frame.
        foreach (char key in keys)
            Press(Enum.Parse<KeyCode>(key.ToString()));

        IAchievement[] achievements = null;
        // The result is read straight after this call, so the callback has to run before
        // LoadAchievements returns.
        Social.LoadAchievements(loaded => achievements = loaded);
        Assert.Equal(reports, achievements.Count(a => a.id == "VARENJE" && a.percentCompleted == 100.0));
        // Counting log lines as well means a second report of the same achievement would also fail
        // the test.
        Assert.Equal(reports, log.ToString().Split('\n').Count(line => line.Trim() == "Successfully reported progress"));
    }

    [Fact]
    public void SocialManagerSignsInAtStartAndLogsTheUserAndTheAchievements()
    {
        Game("MainMenu");
        // The achievement is unlocked before the first frame, so the count logged at sign-in
        // includes it.
        AchievementManager.Instance.UnlockAchievement("VARENJE");
        Frame();
        Assert.Contains("Authentication successful", log.ToString());
        Assert.Contains("Username: " + Environment.UserName, log.ToString());
        Assert.Contains("Got 1 achievements", log.ToString());
    }

    [Fact]
    public void XboxLiveKeepsTheRichPresenceAndTheExampleDrawsItsDebugText()
    {
        Game("MainMenu");
        Add<XboxLiveExample>("XboxLiveExample");
        XboxLiveManager.Instance.UpdateRichPresence("Exploring Loc03");
        XboxLiveManager.Instance.Debug("Signed in");
        Frame();
        Assert.Equal("Exploring Loc03", XboxLiveManager.Instance.currentPresence);
        // The debug message is the only label drawn in that frame.
        Assert.Equal(new[] { "Signed in" }, StandIn.labels);
    }
}

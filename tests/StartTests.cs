/*
 * Tests how the example starts: the splash sequence, skipping it, and the version shown on the
 * main menu. The splash test calls StandIn.RunFrame with one-second steps, so the scene changes
 * can be counted in seconds.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class StartTests : World
{
    private static string Scene => SceneManager.GetActiveScene().name;

    [Fact]
    public void SplashShowsBothLogosThenLoadsLoadingAfterThreeSecondsThenTheMainMenu()
    {
        Host.Start();
        SplashScreenManager splash = Object.FindObjectsOfType<SplashScreenManager>().Single();
        StandIn.RunFrame(1f);
        StandIn.RunFrame(1f);
        // After two one-second frames, both splash images carry their sprites, sized 512 by 256
        // and 256 by 128.
        Assert.Equal((512f, 256f), (splash.customSplash.overrideSprite.rect.width, splash.customSplash.overrideSprite.rect.height));
        Assert.Equal((256f, 128f), (splash.customSplash2.overrideSprite.rect.width, splash.customSplash2.overrideSprite.rect.height));
        StandIn.RunFrame(1f);
        // At three seconds the scene is still Splash. The fourth frame loads Loading and the fifth
        // loads MainMenu.
        Assert.Equal("Splash", Scene);
        StandIn.RunFrame(1f);
        Assert.Equal("Loading", Scene);
        StandIn.RunFrame(1f);
        Assert.Equal("MainMenu", Scene);
    }

    [Fact]
    public void SkipSplashLoadsLoadingAtOnce()
    {
        Host.Start(skipSplashScreen: true);
        Frame();
        Assert.Equal("Loading", Scene);
    }

    [Fact]
    public void MainMenuShowsTheGamesVersion()
    {
        MainMenu();
        // The text must equal the version of the assembly that holds GameManager, as
        // Version.ToString formats it.
        Assert.Equal(typeof(GameManager).Assembly.GetName().Version.ToString(), Object.FindObjectsOfType<VersionText>().Single().GetComponent<UnityEngine.UI.Text>().text);
    }
}

/*
 * Tests what gamepad buttons do across scenes. Back (JoystickButton1) closes screens one at a time
 * from the topmost down. Start (JoystickButton7) toggles the pause panel. A (JoystickButton0)
 * steps through a cutscene, and Y (JoystickButton3) opens the hint. The right trigger or a Shift
 * key shows inventory hints, and the right stick moves a minigame's bug. Other tests hide and show
 * gamepad prompts and have the red dot follow the mouse.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class GamepadButtonTests : World
{
    private static HUD Hud()
    {
        HUD hud = Add<HUD>("HUD");
        // The pause panel comes from the Closed helper, so it exists but does not count as open
        // until the HUD shows it.
        hud.pausePanel = Closed<PausePanel>("PausePanel").gameObject;
        return hud;
    }

    [Fact]
    public void BackClosesTheTopmostScreenDownToTheLocationsOwnHandling()
    {
        Gamepad("Loc01");
        ProfileManager.Instance.SetScene("Loc01");
        Inventory().SelectWindow(false);
        Hud().ShowOptionPanel();
        Add<AboutPanelManager>("AboutPanel");
        Add<Loc01MGManager>("Loc01MGManager").activeMG = Add<Loc03MG02>("Minigame").gameObject;
        Add<Loc01HiddenPanelsManager>("Loc01HiddenPanelsManager").ShowTargetPanel(Closed<Image>("TargetPanel").gameObject);
        Loc01SmoothCamera2D camera = Add<Loc01SmoothCamera2D>("Loc01SmoothCamera2D");
        camera.AreaDGO = Host.Child("AreaD", null);

        // Expected closing order, one press each: the inventory window, the about panel, the pause
        // panel, the minigame together with the hidden target panel, and finally the camera's area
        // D.
        Press(KeyCode.JoystickButton1);
        Assert.Equal((false, true), (InventoryWindow.selected, AboutPanelManager.Instance != null));
        Press(KeyCode.JoystickButton1);
        Assert.Equal((null, true), (AboutPanelManager.Instance, PausePanel.Instance != null));
        Press(KeyCode.JoystickButton1);
        Assert.Null(PausePanel.Instance);
        // GameManager still reports a window open while the minigame is alive.
        Assert.True(Loc03MG02.Instance != null && GameManager.Instance.GetWindowStatus());
        Press(KeyCode.JoystickButton1);
        // One press clears the minigame, hides the target panel and resets the window status, and
        // area D stays open until the next press.
        Assert.True(Loc03MG02.Instance == null && !Loc01HiddenPanelsManager.Instance.targetPanel.activeSelf);
        Assert.Equal((false, true), (GameManager.Instance.GetWindowStatus(), camera.AreaDGO.activeSelf));
        Press(KeyCode.JoystickButton1);
        Assert.False(camera.AreaDGO.activeSelf);
    }

    [Fact]
    public void BackClosesTheConfirmDialogAndTheHintBeforeTheProfileSelector()
    {
        Gamepad("MainMenu");
        ProfileCreator creator = Add<ProfileCreator>("ProfileCreator");
        creator.profileSelector = Add<ProfileSelector>("ProfileSelector").gameObject;
        Add<ConfirmDialogPanel>("ConfirmDialogPanel");
        Add<HintMG>("HintMG");
        // The confirm dialog and the hint both close on one press, while the profile selector
        // survives until the second.
        Press(KeyCode.JoystickButton1);
        Assert.True(ConfirmDialogPanel.Instance == null && HintMG.Instance == null);
        Assert.NotNull(ProfileSelector.Instance);
        Press(KeyCode.JoystickButton1);
        Assert.Null(ProfileSelector.Instance);
    }

    [Fact]
    public void StartClosesTheInventoryWindowAndOpensAndClosesThePausePanel()
    {
        Gamepad("Loc02");
        Inventory().SelectWindow(true);
        Hud();
        Press(KeyCode.JoystickButton7);
        // A single Start press both deselects the inventory window and opens the pause panel.
        Assert.Equal((false, true), (InventoryWindow.selected, PausePanel.Instance != null));
        Press(KeyCode.JoystickButton7);
        Assert.Null(PausePanel.Instance);
    }

    [Fact]
    public void AShowsTheCutscenesFramesThenLoadsTheNextSceneAndYOpensTheHint()
    {
        Gamepad("Cutscene");
        Add<HintManager>("HintManager").hint = Closed<HintMG>("HintMG");
        // Y opens the hint before any CutsceneManager exists.
        Press(KeyCode.JoystickButton3);
        Assert.NotNull(HintMG.Instance);
        CutsceneManager cutscene = Add<CutsceneManager>("CutsceneManager");
        cutscene.nextScene = "Loc01";
        // Frame 1 is showing and frame 2 closed, so the first A press reveals frame 2, and the
        // second, with no frame left, loads nextScene.
        cutscene.frames.AddRange(new[] { Host.Child("Frame 1", null), Closed<Image>("Frame 2").gameObject });
        Press(KeyCode.JoystickButton0);
        Assert.True(cutscene.frames[1].activeSelf);
        Press(KeyCode.JoystickButton0);
        // A scene requested inside a frame becomes active only at that frame's end, after OnGUI,
        // through SceneManager.LoadPendingScene.
        Assert.Equal("Loc01", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void TriggerHeldOrShiftPressedShowsTheInventoryHints()
    {
        Gamepad("Loc03");
        GameObject hint = Inventory().hints[0];
        StandIn.axes["RT (Xbox)"] = 1f;
        // The trigger axis is held through two frames before the hint is checked; clearing the
        // axis hides it again within one frame.
        Frame(2);
        Assert.True(hint.activeSelf);
        StandIn.axes.Clear();
        Frame();
        Assert.False(hint.activeSelf);
        Press(KeyCode.LeftShift);
        Frame();
        Assert.True(hint.activeSelf);
        // LeftShift showed the hints and a later RightShift press hides them, so a Shift press
        // toggles them rather than holding them open.
        Press(KeyCode.RightShift);
        Assert.False(hint.activeSelf);
    }

    [Fact]
    public void RightStickMovesTheBugWhileItsMinigameIsOpen()
    {
        Gamepad("Loc04");
        Loc04MG04Bug bug = Add<Loc04MG04Bug>("Bug");
        StandIn.axes["RJHorizontal (Xbox)"] = 1f;
        Frame();
        // Without a Loc04MG04 in the scene, the stick leaves the bug at x 0.
        Assert.Equal(0f, bug.transform.position.x);
        Add<Loc04MG04>("Loc04MG04");
        Frame(2);
        StandIn.axes["RJHorizontal (Xbox)"] = -1f;
        Frame();
        // Two frames at +1 and one frame at −1 leave one frame's net movement, and the expected x
        // of 5 × FrameTime fits a speed of 5 units per second.
        Assert.Equal(5f * Host.FrameTime, bug.transform.position.x);
    }

    [Fact]
    public void GamepadElementsAreHiddenAndShownAgain()
    {
        Gamepad("Loc05");
        GamepadElement[] elements = { Add<GamepadElement>("A prompt"), Add<GamepadElement>("B prompt") };
        // Hiding deactivates each element's GameObject, and showing reactivates all of them.
        GamepadManager.Instance.ShowAllGamepadElements(false);
        Assert.DoesNotContain(elements, element => element.gameObject.activeSelf);
        GamepadManager.Instance.ShowAllGamepadElements(true);
        Assert.All(elements, element => Assert.True(element.gameObject.activeSelf));
    }

    [Fact]
    public void RedDotFollowsTheMouseCursorObject()
    {
        Game("Loc06");
        GamepadCursorRedDot dot = Add<GamepadCursorRedDot>("RedDot");
        StandIn.mousePosition = new Vector3(1920f, 1080f);
        Frame();
        // The mouse sits at the screen's top-right corner. With the camera at the origin and
        // orthographic size 5, ScreenToWorldPoint gives x = 960 × 10 / 1080 ≈ 8.89, which is 5 ×
        // 16/9, and y = 540 × 10 / 1080 = 5.
        Assert.Equal(new Vector3(5f * 16f / 9f, 5f), dot.transform.position);
    }
}

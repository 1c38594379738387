using UnityEngine;
using Xunit;

public class GamepadMenuTests : World
{
    private const string LeftX = "LJHorizontal (Xbox)", LeftY = "LJVertical (Xbox)";

    /// <summary>
    /// Two frames run with the joystick listed, so every test begins with a gamepad already
    /// connected.
    /// </summary>
    public GamepadMenuTests()
    {
        MainMenu();
        StandIn.joystickNames.Add("Gamepad");
        Frame(2);
    }

    [Fact]
    public void StickMovesTheSelectionOfTheListEnabledLastAndWraps()
    {
        // One step down moves the selection from play to options. The selected entry turns white,
        // play goes back to Host.EntryColor, and the gamepad cursor moves onto the selected entry.
        Stick(LeftY, -1f);
        Assert.Equal((Color.white, Host.EntryColor), (Entry("options").color, Entry("play").color));
        Assert.Equal(Entry("options").transform.position, GamepadCursor.Instance.transform.position);
        // Two steps up from options pass play and then wrap round to exit.
        Stick(LeftY, 1f);
        Stick(LeftY, 1f);
        Assert.Equal(Color.white, Entry("exit").color);

        // The options list is now the one enabled last, so a step up leaves the main menu's
        // selection on exit.
        MainMenuManager.Instance.ShowOptionPanel();
        Stick(LeftY, 1f);
        Assert.Equal(Color.white, Entry("exit").color);
        OptionsPanel.Instance.ToGame();
        // Once the options close, the main list takes the stick again, and one step down from exit
        // wraps to play.
        Stick(LeftY, -1f);
        Assert.Equal((Color.white, Host.EntryColor), (Entry("play").color, Entry("exit").color));
    }

    [Fact]
    public void LeftAndRightStepTheLanguageOrTheHighlightedSliderWithinItsBounds()
    {
        MainMenuManager.Instance.ShowOptionPanel();
        // Right moves the language forward to Russian. Two steps left then go one place back past
        // the starting language, to Serbian.
        Stick(LeftX, 1f);
        Assert.Equal("Russian", LocalizationManager.Instance.currentLanguage);
        Stick(LeftX, -1f);
        Stick(LeftX, -1f);
        Assert.Equal("Serbian", LocalizationManager.Instance.currentLanguage);
        Assert.False(OptionsPanel.Instance.sliderHighlights[0].enabled);

        // Down moves from the language row to the first slider and highlights it. Right then
        // raises that slider to 0.6, and a step from 0.95 stops at 1.
        Stick(LeftY, -1f);
        Assert.True(OptionsPanel.Instance.sliderHighlights[0].enabled);
        Stick(LeftX, 1f);
        Assert.Equal(0.6f, OptionsPanel.Instance.sliders[0].value, 4);
        OptionsPanel.Instance.sliders[0].value = 0.95f;
        Stick(LeftX, 1f);
        Assert.Equal(1f, OptionsPanel.Instance.sliders[0].value);
    }

    [Fact]
    public void ConnectedGamepadShowsTheCursorAndPromptsAndUnpluggedAllGoesBack()
    {
        MainMenuManager.Instance.ShowOptionPanel();
        Frame();
        Assert.True(GamepadCursor.Instance.gameObject.activeSelf);
        Assert.Equal((CursorLockMode.Locked, false), (Cursor.lockState, Cursor.visible));
        Assert.True(MainMenuManager.Instance.xboxASelectButton.activeSelf);
        Assert.True(OptionsPanel.Instance.gamepadButtons[0].activeSelf);

        // An empty joystick name counts as unplugged. One frame later the gamepad cursor is
        // hidden, the system cursor is unlocked and shown, and both prompts are hidden.
        StandIn.joystickNames[0] = "";
        Frame();
        Assert.False(GamepadCursor.Instance.gameObject.activeSelf);
        Assert.Equal((CursorLockMode.None, true), (Cursor.lockState, Cursor.visible));
        Assert.False(MainMenuManager.Instance.xboxASelectButton.activeSelf);
        Assert.False(OptionsPanel.Instance.gamepadButtons[0].activeSelf);
    }

    [Fact]
    public void StartOpensAndClosesTheOptions()
    {
        // JoystickButton7 is the Start button, and OptionsPanel.Instance is null while the panel
        // is closed.
        Press(KeyCode.JoystickButton7);
        Assert.NotNull(OptionsPanel.Instance);
        Press(KeyCode.JoystickButton7);
        Assert.Null(OptionsPanel.Instance);
    }
}

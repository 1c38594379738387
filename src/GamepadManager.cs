/*
 * Persists across scenes as the single gamepad hub. Every frame it checks the joystick names and
 * switches between the OS mouse cursor and GamepadCursor. While the cursor allows clicks, it
 * routes joystick buttons to the screen that is open: button 0 advances cutscenes, button 1 runs
 * the back action, button 3 asks for a hint and button 7 opens options. The triggers or Shift
 * toggle inventory hints. Update and EnableCursor read GamepadCursor.Instance every frame.
 */
using UnityEngine;
using Rewired;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GamepadManager : MonoBehaviour {
    /// <summary>
    /// The return in Awake keeps a duplicate from being marked persistent before it is destroyed.
    /// </summary>
    public static GamepadManager Instance;

    /// <summary>
    /// Mirrors the latest joystick check; GamepadCursor.MoveCursor ignores the sticks while this is
    /// false.
    /// </summary>
    public bool gamepadExist;
    public bool shiftPressed; // open inventory hint button is pressed

    public string xboxLT = "LT (Xbox)";
    public string xboxRT = "RT (Xbox)";
    public string xboxRX = "RJHorizontal (Xbox)";    

    /// <summary>
    /// Trigger state from the previous call of DetectingShowInventoryHintButton, used to detect the
    /// frame the triggers are released.
    /// </summary>
    bool backTriggersPressed;

    bool allGamepadObjectsShown;

    bool connected;

    private void Awake() {
        if (Instance == null) {
            Instance = this;
        } else {
            Destroy(gameObject);
            return;
        }

        DontDestroyOnLoad(gameObject);
    }

    void Update () {
        // Check Gamepad Connection
        if (IsJoystickExist()) {
            // Called every frame, so cursor lock, visibility and the GamepadCursor's active state
            // are reapplied each frame, not only when a pad connects or disconnects.
            EnableCursor(true);
        } else {
            EnableCursor(false);
        }

        if (enabled) {
            // All button routing below stops while clickAllowed is false, for example after
            // HideGamepadCursor(true, ...).
            if (GamepadCursor.Instance.clickAllowed) {
                // GamepadCursor also reacts to this same press; here it only advances a cutscene
                // if one exists.
                if (Input.GetKeyDown(KeyCode.JoystickButton0)) {
                    if (CutsceneManager.Instance != null) {
                        CutsceneManager.Instance.Click();
                    }
                }
                if (Input.GetKeyDown(KeyCode.JoystickButton1)) {
                    DetectingBackButton();
                }
                DetectingShowInventoryHintButton();
                DetectingPauseButton();
                if (Input.GetKeyDown(KeyCode.JoystickButton3)) {
                    DetectingShowHintMGButton();
                }
                // Runs every frame rather than on a press, so holding the right stick keeps moving
                // the bug.
                DetectingLoc04MG04BugMovement();
            }
        }
    }

    private void DetectingLoc04MG04BugMovement() {
        if (Loc04MG04.Instance != null) {
            if (Input.GetAxis(xboxRX) > 0f) {
                Loc04MG04Bug.Instance.MoveRight();
            } else if (Input.GetAxis(xboxRX) < 0f) {
                Loc04MG04Bug.Instance.MoveLeft();
            }
        }
    }

    /// <summary>
    /// Exceptions from the hint call are swallowed, so a failing hint press does not stop Update.
    /// </summary>
    public void DetectingShowHintMGButton() {
        try {
            if (HintManager.Instance != null) {
                HintManager.Instance.PressHint();
            }
        } catch { 
        }
    }

    /// <summary>
    /// Closes an open inventory window first. In game scenes it then calls HUD.ShowOptionPanel; in
    /// the main menu it opens the option panel, or leaves it if one is already open.
    /// </summary>
    public void DetectingPauseButton() {
        if (Input.GetKeyDown(KeyCode.JoystickButton7)) {
            if (InventoryWindow.selected) {
                GamepadCursor.Instance.ShowInventoryItem(false, false);
            }
            if (HUD.Instance != null) {
                HUD.Instance.ShowOptionPanel();
            }
            if (MainMenuManager.Instance != null) {
                if (OptionsPanel.Instance == null) {
                    MainMenuManager.Instance.ShowOptionPanel();
                } else {
                    OptionsPanel.Instance.ToGame();
                }
            }
        }
    }

    /// <summary>
    /// Up to three separate steps per press: the profile selector check, the hint mini-game check,
    /// and a chain. The chain acts only on the first open item among cutscene, inventory window,
    /// about panel, options panel, pause panel and profile builder. Outside the main menu it falls
    /// back to per-location handling.
    /// </summary>
    public void DetectingBackButton() {
        Debug.Log("Pressed Back Button");
        if (ProfileSelector.Instance != null) {
            Debug.Log("1");
            if (ConfirmDialogPanel.Instance != null) {
                Debug.Log("1");
                ConfirmDialogPanel.Instance.DestroyPanel();
            } else {
                Debug.Log("1");
                ProfileCreator.Instance.ShowProfileSelector(false);
            }
        }
        if (HintMG.Instance != null) {
            Debug.Log("1");
            HintMG.Instance.DestroyMG();
        }
        if (CutsceneManager.Instance != null) {
            Debug.Log("1");
            // When a cutscene exists, Back calls its LoadScene and the rest of the chain is
            // skipped.
            CutsceneManager.Instance.LoadScene();
        } else {
            if (InventoryWindow.selected) {
                Debug.Log("1");
                GamepadCursor.Instance.ShowInventoryItem(false, false);
            } else {
                if (AboutPanelManager.Instance != null) {
                    Debug.Log("1");
                    AboutPanelManager.Instance.HidePanel();
                } else {
                    if (OptionsPanel.Instance != null) {
                        Debug.Log("1");
                        OptionsPanel.Instance.ToGame();
                    } else {
                        if (PausePanel.Instance != null) {
                            Debug.Log("1");
                            // When a pause panel exists, Back makes the same HUD call that button
                            // 7 makes.
                            HUD.Instance.ShowOptionPanel();
                        } else {
                            if (ProfileBuilder.Instance != null) {
                                Debug.Log("1");
                                ProfileBuilder.Instance.Close();
                            } else {
                                // The location is taken from ProfileManager's stored scene name,
                                // not the active scene; names other than Loc01 to Loc07 do
                                // nothing.
                                if (SceneManager.GetActiveScene().name != "MainMenu") {
                                    //Loc01
                                    if (ProfileManager.Instance.GetScene() == "Loc01") {
                                        CheckActivePanelsForLoc01();
                                    } else if (ProfileManager.Instance.GetScene() == "Loc02") {
                                        CheckActivePanelsForLoc02();
                                    } else if (ProfileManager.Instance.GetScene() == "Loc03") {
                                        CheckActivePanelsForLoc03();
                                    } else if (ProfileManager.Instance.GetScene() == "Loc04") {
                                        CheckActivePanelsForLoc04();
                                    } else if (ProfileManager.Instance.GetScene() == "Loc05") {
                                        CheckActivePanelsForLoc05();
                                    } else if (ProfileManager.Instance.GetScene() == "Loc06") {
                                        CheckActivePanelsForLoc06();
                                    } else if (ProfileManager.Instance.GetScene() == "Loc07") {
                                        CheckActivePanelsForLoc07();
                                    }
                                } 
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Destroys the active mini-game, then hides the target panel if GameManager reports a window
    /// open. If no window is open and AreaDGO is active, it switches the camera area instead.
    /// </summary>
    private void CheckActivePanelsForLoc01() {
        Loc01MGManager.Instance.DestroyActiveMG();
        if (GameManager.Instance.GetWindowStatus()) {
            Loc01HiddenPanelsManager.Instance.HideTargetPanel();
        } else {
            if (Loc01SmoothCamera2D.Instance.AreaDGO.activeInHierarchy) {
                Loc01SmoothCamera2D.Instance.switchAD();
            }
        }
    }
    /// <summary>
    /// Same pattern as Loc01 without the camera-area step; the handlers for Loc03 to Loc07 repeat
    /// it with their own managers.
    /// </summary>
    private void CheckActivePanelsForLoc02() {
        Loc02MGManager.Instance.DestroyActiveMG();
        if (GameManager.Instance.GetWindowStatus()) {
            Loc02HiddenPanelsManager.Instance.HideTargetPanel();
        }
    }
    private void CheckActivePanelsForLoc03() {
        Loc03MGManager.Instance.DestroyActiveMG();
        if (GameManager.Instance.GetWindowStatus()) {
            Loc03HiddenPanelsManager.Instance.HideTargetPanel();
        }
    }
    private void CheckActivePanelsForLoc04() {
        Loc04MGManager.Instance.DestroyActiveMG();
        if (GameManager.Instance.GetWindowStatus()) {
            Loc04HiddenPanelsManager.Instance.HideTargetPanel();
        }
    }
    private void CheckActivePanelsForLoc05() {
        Loc05MGManager.Instance.DestroyActiveMG();
        if (GameManager.Instance.GetWindowStatus()) {
            Loc05HiddenPanelsManager.Instance.HideTargetPanel();
        }
    }
    private void CheckActivePanelsForLoc06() {
        Loc06MGManager.Instance.DestroyActiveMG();
        if (GameManager.Instance.GetWindowStatus()) {
            Loc06HiddenPanelsManager.Instance.HideTargetPanel();
        }
    }
    private void CheckActivePanelsForLoc07() {
        Loc07MGManager.Instance.DestroyActiveMG();
        if (GameManager.Instance.GetWindowStatus()) {
            Loc07HiddenPanelsManager.Instance.HideTargetPanel();
        }
    }

    /// <summary>
    /// A Shift press, or either trigger going past zero, turns hints on. While on, a Shift press or
    /// the frame the triggers are released turns them off. Example: pressing RT sets shiftPressed
    /// and holding it changes nothing. On the release frame triggersWerePressed is true and
    /// backTriggersPressed false, which clears it and hides the hints.
    /// </summary>
    private void DetectingShowInventoryHintButton() {
        // Read before backTriggersPressed is updated, so a release shows as pressed last call and
        // not pressed now.
        bool triggersWerePressed = backTriggersPressed;

        if (Input.GetAxis(xboxRT) > 0f || Input.GetAxis(xboxLT) > 0f) {
            backTriggersPressed = true;
        } else {
            backTriggersPressed = false;
        }

        if (!shiftPressed && (Input.GetKeyDown(KeyCode.LeftShift) || Input.GetKeyDown(KeyCode.RightShift) || backTriggersPressed)) {
            shiftPressed = true;
        } else if (shiftPressed) {
            if (Input.GetKeyDown(KeyCode.LeftShift) || Input.GetKeyDown(KeyCode.RightShift) || (triggersWerePressed && !backTriggersPressed)) {
                shiftPressed = false;
                try {
                    InventoryListManager.Instance.ShowAllHints(false);
                } catch { 
                }
            }
        }
        // ShowAllHints(true) is repeated every frame while hints are on; exceptions, such as when
        // InventoryListManager.Instance is null, are ignored.
        if (shiftPressed) {
            try {
                InventoryListManager.Instance.ShowAllHints(true);
            } catch { 
            }
        }
    }

    /// <summary>
    /// With a gamepad, the OS cursor is locked and hidden and GamepadCursor's object is activated;
    /// without one, the reverse. Deactivation stops the cursor's Update, but its Instance field
    /// stays set.
    /// </summary>
    public void EnableCursor(bool value) {
        if (value) {
            Cursor.lockState = CursorLockMode.Locked;
        } else {
            Cursor.lockState = CursorLockMode.None;
        }

        Cursor.visible = !value;

        gamepadExist = value;
        GamepadCursor.Instance.gameObject.SetActive(value);

        if (MainMenuManager.Instance != null) {
            MainMenuManager.Instance.ShowXboxASelectButton(value);
        }
        if (OptionsPanel.Instance != null) {
            OptionsPanel.Instance.ShowGamepadButtons(value);
        }
    }

    private bool IsJoystickExist() {
        // Entries in Input.GetJoystickNames can be empty strings, so a gamepad counts only if at
        // least one name is non-empty.
        return System.Array.Exists(Input.GetJoystickNames(), name => !string.IsNullOrEmpty(name));
    }

    public void ShowAllGamepadElements (bool value) {
        // The true argument includes components on inactive objects, so hidden elements can be
        // shown again.
        GamepadElement[] elements = FindObjectsOfType<GamepadElement>(true);
        foreach (GamepadElement element in elements) {
            element.gameObject.SetActive(value);
        }
        allGamepadObjectsShown = value;
    }
}

/*
 * Keeps a stack of registered GamepadUIControlManager menus and forwards stick steps to the newest
 * one. Adding a menu makes it active and selects its entry.
 */
using System.Collections.Generic;
using UnityEngine;

public class GamepadUIControls : MonoBehaviour {

    public static GamepadUIControls Instance;

    List<GamepadUIControlManager> gamepadUIControls = new List<GamepadUIControlManager>();
    GamepadUIControlManager activeGamepadUIControlManager;

    private void Awake() {
        if (Instance == null) {
            Instance = this;
        } else {
            Destroy(this.gameObject);
        }
    }

    public void AddUIControl(GamepadUIControlManager gamepadUiControlManager) {
        activeGamepadUIControlManager = gamepadUiControlManager;

        gamepadUIControls.Add(gamepadUiControlManager);
        activeGamepadUIControlManager.SelectFirst();
    }

    public void RemoveUIControl() {
        // Pops the most recently added menu whichever one called, so disables must follow the
        // reverse order of enables.
        gamepadUIControls.RemoveAt(gamepadUIControls.Count - 1);

        if (gamepadUIControls.Count > 0) {
            activeGamepadUIControlManager = gamepadUIControls[gamepadUIControls.Count - 1];
            activeGamepadUIControlManager.SelectFirst();
        } 
    }

    public void MoveUp(bool value) {
        activeGamepadUIControlManager.MoveUp(value);
    }

    public void MoveLeft(bool value) {
        activeGamepadUIControlManager.MoveLeft(value);
    }
}

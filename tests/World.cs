using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The tests share the engine stand-in's one world: they run one at a time, each from an empty world.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class World
{
    // What the game logged in this test.
    protected readonly StringWriter log = new StringWriter();

    protected World()
    {
        StandIn.Clear();
        InventoryWindow.selected = false;
        Console.SetOut(log);
    }

    protected static void Frame(int count = 1)
    {
        for (int i = 0; i < count; i++)
            StandIn.RunFrame(Host.FrameTime);
    }

    protected static void Press(KeyCode key)
    {
        StandIn.keysDown.Add(key);
        Frame();
    }

    // The stick held for a frame, then let go for one, so that the next move is not held back.
    protected static void Stick(string axis, float value)
    {
        StandIn.axes[axis] = value;
        Frame();
        StandIn.axes.Clear();
        Frame();
    }

    protected static T Add<T>(string name, float x = 0f, float y = 0f) where T : Component, new() =>
        Host.Child(name, null, x, y).AddComponent<T>();

    // A component built inactive, as a scene holds a closed panel.
    protected static T Closed<T>(string name) where T : Component, new()
    {
        GameObject gameObject = Host.Child(name, null);
        gameObject.SetActive(false);
        return gameObject.AddComponent<T>();
    }

    // Something the gamepad cursor can press.
    protected static GameObject Pressable(string name, float x, float y)
    {
        GameObject gameObject = Host.Child(name, null, x, y);
        gameObject.AddComponent<Collider2D>();
        return gameObject;
    }

    // The persistent managers, as the example host creates them, in a scene with a camera.
    protected static void Game(string scene)
    {
        Host.CreateManagers();
        SceneManager.LoadScene(scene);
        Add<Camera>("Main Camera");
    }

    protected static void Gamepad(string scene)
    {
        Game(scene);
        StandIn.joystickNames.Add("Gamepad");
        Frame(2);
    }

    // The example's start, to its main menu.
    protected static void MainMenu()
    {
        Host.Start(skipSplashScreen: true);
        Frame(3);
    }

    // The inventory with its two windows and an item's hint.
    protected static InventoryListManager Inventory()
    {
        InventoryListManager inventory = Add<InventoryListManager>("InventoryListManager");
        inventory.leftWindow = Add<InventoryWindow>("Left");
        inventory.rightWindow = Add<InventoryWindow>("Right");
        inventory.leftWindow.frame = inventory.leftWindow.gameObject.AddComponent<Image>();
        inventory.rightWindow.frame = inventory.rightWindow.gameObject.AddComponent<Image>();
        inventory.hints.Add(Closed<Text>("Hint").gameObject);
        return inventory;
    }

    protected static Text Entry(string name) => UnityEngine.Object.FindObjectsOfType<Text>(true).Single(text => text.name == name);

    protected static void PressAt(GameObject target)
    {
        GamepadCursor.Instance.SetCursorTarget(target.transform);
        Press(KeyCode.JoystickButton0);
    }
}

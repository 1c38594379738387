// The start: the game on the engine stand-in goes from the splash to the main menu, then reads the
// player's input from standard input, one line a frame, and prints what the screen shows after each.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

Host.Start();
while (SceneManager.GetActiveScene().name != "MainMenu")
    StandIn.RunFrame(Host.FrameTime);
Console.WriteLine(Screen());

string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    StandIn.axes.Clear();
    switch (words.FirstOrDefault())
    {
        case "key":
            StandIn.keysDown.Add(Enum.Parse<KeyCode>(words[1]));
            break;
        case "axis":
            StandIn.axes[string.Join(" ", words[1..^1])] = Number(words[^1]);
            break;
        case "plug":
            StandIn.joystickNames.Add(string.Join(" ", words.Skip(1).DefaultIfEmpty("Gamepad")));
            break;
        case "unplug":
            StandIn.joystickNames.Clear();
            break;
        case "mouse":
            StandIn.mousePosition = new Vector3(Number(words[1]), Number(words[2]));
            if (words.Length > 3)
                (words[3] == "down" ? StandIn.mouseButtonsDown : StandIn.mouseButtonsUp).Add(0);
            break;
        case "touch":
            StandIn.touches.Add(new Touch { position = new Vector2(Number(words[1]), Number(words[2])), phase = Enum.Parse<TouchPhase>(words[3], true) });
            break;
    }
    StandIn.RunFrame(Host.FrameTime);
    Console.WriteLine(Screen());
}
return 0;

static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

// The white entries, whether the options are open, the language, and the gamepad cursor when it shows.
static string Screen()
{
    string selected = string.Join(", ", UnityEngine.Object.FindObjectsOfType<Text>().Where(t => t.color.Equals(Color.white)).Select(t => t.name));
    string cursor = GamepadCursor.Instance.gameObject.activeInHierarchy ? " | gamepad cursor at " + GamepadCursor.Instance.transform.position : "";
    return $"[screen] {SceneManager.GetActiveScene().name} | selected: {selected} | options {(OptionsPanel.Instance != null ? "open" : "closed")} | language: {LocalizationManager.Instance.currentLanguage}{cursor}";
}

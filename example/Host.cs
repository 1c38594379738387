// The example host: it plays the Unity engine's part around the game's scripts, on the engine stand-in
// in stubs/. It creates the persistent managers and builds each scene's objects as the scene would hold
// them, inactive while they are wired, then active, as a scene loads.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    public const float FrameTime = 0.25f;
    /// <summary>
    /// Entries start grey because Program's Screen counts a Text as selected only when its color
    /// equals white.
    /// </summary>
    public static readonly Color EntryColor = new Color(0.5f, 0.5f, 0.5f);
    /// <summary>
    /// Kept here because the sceneLoaded handler receives only the scene and mode, so BuildScene
    /// reads the flag from this field when Splash loads.
    /// </summary>
    private static bool skipSplash;

    // The persistent managers, then the first scene.
    public static void Start(bool skipSplashScreen = false)
    {
        skipSplash = skipSplashScreen;
        // Managers come first: scene scripts reach them through Instance, as LoadingManager.Start
        // does with XboxLiveManager.
        CreateManagers();
        // Subscribing before LoadScene lets the Splash scene's own load event build its objects.
        SceneManager.sceneLoaded += (scene, mode) => BuildScene(scene.name);
        SceneManager.LoadScene("Splash");
    }

    public static void CreateManagers()
    {
        new GameObject("GameManager").AddComponent<GameManager>();
        new GameObject("ProfileManager").AddComponent<ProfileManager>();
        new GameObject("AchievementManager").AddComponent<AchievementManager>();
        LocalizationManager localization = new GameObject("LocalizationManager").AddComponent<LocalizationManager>();
        // The list order sets how LocalizationManager wraps: from English, PreviousLanguage gives
        // index (-1 + 3) % 3 = 2, which is Serbian.
        localization.languages.AddRange(new[] { "English", "Russian", "Serbian" });
        localization.currentLanguage = "English";
        new GameObject("SerializationManager").AddComponent<SerializationManager>();
        new GameObject("XboxLiveManager").AddComponent<XboxLiveManager>();
        new GameObject("VarenjeSocialManager").AddComponent<VarenjeSocialManager>();
        new GameObject("SwipeManager").AddComponent<SwipeManager>();
        new GameObject("CursorManager").AddComponent<CursorManager>();

        GameObject gamepad = new GameObject("GamepadManager");
        gamepad.AddComponent<GamepadManager>();
        GameObject cursorObject = Child("GamepadCursor", gamepad);
        // The cursor object stays inactive until its sprites and item renderer are assigned, so
        // the GamepadCursor component sees them set once the object turns active.
        cursorObject.SetActive(false);
        cursorObject.AddComponent<SpriteRenderer>();
        cursorObject.AddComponent<Animator>();
        GamepadCursor cursor = cursorObject.AddComponent<GamepadCursor>();
        cursor.mainCursor = new Sprite { name = "main" };
        cursor.gearCursor = new Sprite { name = "gear" };
        cursor.transitionCursor = new Sprite { name = "transition" };
        cursor.searchCursor = new Sprite { name = "search" };
        cursor.cursorInventoryItem = Child("CursorInventoryItem", cursorObject).AddComponent<SpriteRenderer>();
        cursorObject.SetActive(true);
        // The held-item renderer starts hidden; ItemSlot.PlaceItem asks the cursor to hide it
        // again after an item is used.
        cursor.cursorInventoryItem.gameObject.SetActive(false);
    }

    /// <summary>
    /// Passing a null parent leaves the object at the root. The position is set after parenting and
    /// is in world space, so x and y are world coordinates.
    /// </summary>
    public static GameObject Child(string name, GameObject parent, float x = 0f, float y = 0f)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.SetParent(parent?.transform);
        gameObject.transform.position = new Vector3(x, y);
        return gameObject;
    }

    private static void BuildScene(string sceneName)
    {
        // Every scene gets a fresh camera, because CursorManager reads Camera.main each frame to
        // place the mouse cursor. Scenes not named below get only this camera.
        new GameObject("Main Camera").AddComponent<Camera>();
        if (sceneName == "Splash")
        {
            GameObject splash = new GameObject("SplashScreenManager");
            // The splash is wired while inactive, so the manager's fields are set before it
            // becomes active.
            splash.SetActive(false);
            SplashScreenManager manager = splash.AddComponent<SplashScreenManager>();
            manager.skipSplash = skipSplash;
            manager.customSplash = Child("Splash 1", splash).AddComponent<Image>();
            manager.customSplash2 = Child("Splash 2", splash).AddComponent<Image>();
            splash.SetActive(true);
        }
        else if (sceneName == "Loading")
        {
            new GameObject("LoadingManager").AddComponent<LoadingManager>();
        }
        else if (sceneName == "MainMenu")
        {
            BuildMainMenu();
        }
    }

    // A menu list, the version, and the options panel with its own list, closed.
    private static void BuildMainMenu()
    {
        new GameObject("GamepadUIControls").AddComponent<GamepadUIControls>();
        GameObject menu = Child("Menu", null);
        menu.SetActive(false);
        GamepadUIControlManager menuList = menu.AddComponent<GamepadUIControlManager>();
        string[] entries = { "play", "options", "about", "exit" };
        for (int i = 0; i < entries.Length; i++)
            menuList.leftList.Add(Entry(entries[i], menu, -4f, 2f - i));
        menu.SetActive(true);

        GameObject version = Child("Version", null, 0f, -4f);
        version.AddComponent<Text>();
        version.AddComponent<VersionText>();

        GameObject options = Child("OptionsPanel", null);
        // The panel stays inactive, so Panel's OnEnable never sets OptionsPanel.Instance and
        // Screen reports it closed until MainMenuManager.ShowOptionPanel activates it.
        options.SetActive(false);
        OptionsPanel optionsPanel = options.AddComponent<OptionsPanel>();
        GamepadUIControlManager optionsList = options.AddComponent<GamepadUIControlManager>();
        optionsList.leftList.Add(Entry("language_label", options, 4f, 1f));
        GameObject sliderObject = Child("music_slider", options, 4f, 0f);
        Slider slider = sliderObject.AddComponent<Slider>();
        slider.value = 0.5f;
        optionsList.leftList.Add(sliderObject);
        // The slider and its highlight are added at the same index, because HightlightSlider pairs
        // sliders[i] with sliderHighlights[i].
        optionsPanel.sliders.Add(slider);
        optionsPanel.sliderHighlights.Add(Child("music_highlight", sliderObject).AddComponent<Image>());
        optionsPanel.gamepadButtons.Add(Child("B prompt", options));

        MainMenuManager mainMenu = new GameObject("MainMenuManager").AddComponent<MainMenuManager>();
        mainMenu.optionsPanel = options;
        mainMenu.xboxASelectButton = Child("A prompt", null);
        // The A prompt stays hidden until MainMenuManager.ShowXboxASelectButton(true) shows it.
        mainMenu.xboxASelectButton.SetActive(false);
    }

    // A button with its text, which the gamepad cursor presses where it stands.
    private static GameObject Entry(string name, GameObject parent, float x, float y)
    {
        GameObject entry = Child(name, parent, x, y);
        entry.AddComponent<Text>().color = EntryColor;
        entry.AddComponent<Button>();
        // A height of 0.8 on entries spaced 1 apart leaves a 0.2 gap, so a cursor at one point
        // overlaps at most one menu entry.
        entry.AddComponent<Collider2D>().size = new Vector2(3f, 0.8f);
        return entry;
    }
}

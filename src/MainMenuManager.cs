using UnityEngine;

/// <summary>
/// The main menu: opens its options panel and shows the gamepad's A-button prompt while a gamepad is
/// connected.
/// </summary>
public class MainMenuManager : SceneSingleton<MainMenuManager>
{
    public GameObject optionsPanel;
    public GameObject xboxASelectButton;

    public void ShowOptionPanel()
    {
        optionsPanel.SetActive(true);
    }

    public void ShowXboxASelectButton(bool value)
    {
        xboxASelectButton.SetActive(value);
    }
}

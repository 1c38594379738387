using UnityEngine;

/// <summary>
/// A location's HUD: its option button opens the pause panel, or closes it when open.
/// </summary>
public class HUD : SceneSingleton<HUD>
{
    public GameObject pausePanel;

    public void ShowOptionPanel()
    {
        pausePanel.SetActive(!pausePanel.activeSelf);
    }
}

using UnityEngine;

/// <summary>
/// Base of the locations' hidden panels managers: opens and closes a target panel, the window that
/// GameManager reports open meanwhile.
/// </summary>
public class LocationHiddenPanelsManager<T> : SceneSingleton<T> where T : LocationHiddenPanelsManager<T>
{
    public GameObject targetPanel;

    public void ShowTargetPanel(GameObject panel)
    {
        targetPanel = panel;
        targetPanel.SetActive(true);
        GameManager.Instance.SetWindowStatus(true);
    }

    public void HideTargetPanel()
    {
        if (targetPanel != null)
        {
            targetPanel.SetActive(false);
        }
        GameManager.Instance.SetWindowStatus(false);
    }
}

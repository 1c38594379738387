/// <summary>
/// The about panel.
/// </summary>
public class AboutPanelManager : Panel<AboutPanelManager>
{
    public void HidePanel()
    {
        Close();
    }
}

/// <summary>
/// A confirmation dialog of the profile selector.
/// </summary>
public class ConfirmDialogPanel : Panel<ConfirmDialogPanel>
{
    public void DestroyPanel()
    {
        Destroy(gameObject);
    }
}

/// <summary>
/// Opens the hint of the scene.
/// </summary>
public class HintManager : SceneSingleton<HintManager>
{
    public HintMG hint;

    public void PressHint()
    {
        hint.gameObject.SetActive(true);
    }
}

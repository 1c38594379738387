/// <summary>
/// The hint minigame.
/// </summary>
public class HintMG : Panel<HintMG>
{
    public void DestroyMG()
    {
        Destroy(gameObject);
    }
}

using UnityEngine;

/// <summary>
/// Base of the panels: one is open while its Instance is set, from OnEnable to OnDisable.
/// </summary>
public class Panel<T> : MonoBehaviour where T : Panel<T>
{
    public static T Instance;

    private void OnEnable()
    {
        Instance = (T)this;
    }

    private void OnDisable()
    {
        Instance = null;
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }
}

using UnityEngine;

/// <summary>
/// Base of the objects a scene holds once: Awake makes this the class's Instance, which equals null
/// again once the scene is left.
/// </summary>
public class SceneSingleton<T> : MonoBehaviour where T : SceneSingleton<T>
{
    public static T Instance;

    private void Awake()
    {
        Instance = (T)this;
    }
}

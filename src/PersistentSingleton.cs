using UnityEngine;

/// <summary>
/// Base of the managers kept across scenes: the first instance wins and survives scene loads; a later
/// copy destroys its own GameObject.
/// </summary>
public class PersistentSingleton<T> : MonoBehaviour where T : PersistentSingleton<T>
{
    public static T Instance;

    private void Awake()
    {
        if (Instance == null)
        {
            Instance = (T)this;
        }
        else
        {
            Destroy(gameObject);
            return;
        }

        DontDestroyOnLoad(gameObject);
    }
}

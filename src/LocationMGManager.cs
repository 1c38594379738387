using UnityEngine;

/// <summary>
/// Base of the locations' minigame managers: holds the location's open minigame object, if any.
/// </summary>
public class LocationMGManager<T> : SceneSingleton<T> where T : LocationMGManager<T>
{
    public GameObject activeMG;

    public void DestroyActiveMG()
    {
        if (activeMG != null)
        {
            Destroy(activeMG);
        }
    }
}

using UnityEngine;

/// <summary>
/// Opens and closes the profile selector.
/// </summary>
public class ProfileCreator : SceneSingleton<ProfileCreator>
{
    public GameObject profileSelector;

    public void ShowProfileSelector(bool value)
    {
        profileSelector.SetActive(value);
    }
}

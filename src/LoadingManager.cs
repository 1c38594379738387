using UnityEngine.SceneManagement;

/// <summary>
/// The Loading scene: asks XboxLiveManager to load the saved data and opens the main menu once that
/// allows it.
/// </summary>
public class LoadingManager : SceneSingleton<LoadingManager>
{
    public bool mainMenuLoadAllowed;

    private void Start()
    {
        XboxLiveManager.Instance.LoadData();
    }

    // Update is called once per frame
    void Update()
    {
        if (mainMenuLoadAllowed)
        {
            SceneManager.LoadScene("MainMenu");
        }
    }
}

/*
 * Acts on a rate result. A good result opens the URL that SteamLinksManager holds under game_link
 * and then loads MainMenu; any other result loads MainMenu at once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RatePanel : MonoBehaviour
{
    public void ShowRateResult(bool goodResult)
    {
        if (goodResult)
        {
            Debug.Log(SteamLinksManager.Instance.GetLinkByLinkName("game_link"));
            // An unknown link name yields an empty string, and that empty string is what OpenURL
            // receives.
            Application.OpenURL(SteamLinksManager.Instance.GetLinkByLinkName("game_link"));
            SceneManager.LoadScene("MainMenu");
        }
        else
            SceneManager.LoadScene("MainMenu");
    }
}

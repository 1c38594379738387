/*
 * Starts two coroutines that load splash 1 and splash 2 as PNGs from StreamingAssets/Logo into
 * customSplash and customSplash2. It then switches to the Loading scene, at once when skipSplash
 * is set and after three seconds otherwise. Both coroutines write the shared texture field, but
 * each reads it back in the same step right after its download resumes.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SplashScreenManager : MonoBehaviour
{
    private Texture2D texture;
    public bool skipSplash;

    public Image customSplash;
    public Image customSplash2;

    void Start()
    {
        StartCoroutine(LoadSprite("splash 1"));
        StartCoroutine(LoadSprite("splash 2"));

        if (skipSplash)
            SceneManager.LoadScene("Loading");
        else
            StartCoroutine(LoadLoadingScene(3));
    }

    private IEnumerator LoadLoadingScene(int seconds)
    {
        yield return new WaitForSeconds(seconds);

        SceneManager.LoadScene("Loading");
    }


    public IEnumerator LoadSprite(string imageName)
    {
        string path = Application.streamingAssetsPath + "/Logo/" + imageName + ".png";

        WWW www = new WWW(path);
        // Yielding the WWW suspends the coroutine until the file request finishes.
        yield return www;

        texture = www.texture;
        www.Dispose();

        if (imageName == "splash 1")
        {
            // The sprite spans the whole texture, with its pivot at the bottom-left corner (0,0).
            customSplash.overrideSprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0, 0));
        }

        else if (imageName == "splash 2")
        {
            customSplash2.overrideSprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0, 0));
        }
    }
}

using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// A cutscene: each click shows the next frame; after the last one the next scene loads.
/// </summary>
public class CutsceneManager : SceneSingleton<CutsceneManager>
{
    public List<GameObject> frames = new List<GameObject>();
    public string nextScene;
    private int frameIndex;

    public void Click()
    {
        frameIndex++;
        if (frameIndex < frames.Count)
        {
            frames[frameIndex].SetActive(true);
        }
        else
        {
            LoadScene();
        }
    }

    public void LoadScene()
    {
        SceneManager.LoadScene(nextScene);
    }
}

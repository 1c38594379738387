/*
 * Copies XboxLiveManager.Instance.debugText every frame and draws it as an IMGUI label in a 300 by
 * 50 box near the top-left corner.
 */
using UnityEngine;

public class XboxLiveExample : MonoBehaviour
{
    private string debugText = "";

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        debugText = XboxLiveManager.Instance.debugText;
    }

    private void OnGUI()
    {
        GUI.Label(new Rect(10, 10, 300, 50), debugText);
    }
}

using UnityEngine;

public class VarenjeHiddenAchievement : MonoBehaviour
{
    public string rightCode = "DDDDD";
    private string code = "";
    
    /// <summary>
    /// Set only in Start, so the scene check happens once, when this object starts.
    /// </summary>
    private bool active;

    private void Start()
    {
        if(GameManager.Instance.fakeCutsceneName == "Final")
        {
            active = true;
        }

        if (ProfileManager.Instance.GetScene() == "Final")
        {
            active = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if(active)
        {
            if (Input.GetKeyDown(KeyCode.D))
            {
                WriteCheatCode("D");
            }

            if (Input.GetKeyDown(KeyCode.I))
            {
                WriteCheatCode("I");
            }

            if (Input.GetKeyDown(KeyCode.V))
            {
                WriteCheatCode("V");
            }
        }
    }

    private void WriteCheatCode(string value)
    {
        // The code is compared in blocks of five, not as a sliding window. Example: after IDDDD,
        // the next press clears it and starts a new "D", so the full match needs five D presses
        // inside one block.
        if (code.Length == 5)
        {
            code = "";
        }

        code += value;

        Debug.Log("Code: " + code);

        // With the default rightCode, a match happens on the fifth D of a block and is cleared by
        // the sixth press.
        if (rightCode == code)
        {
            Debug.Log("WIN");
            AchievementManager.Instance.UnlockAchievement("VARENJE");   //Сомнительное достижение... Открывается нажатием кнопок DDDDD
        }
    }
}

/*
 * Persistent singleton around Unity's Social API. In Start it authenticates the local user and, on
 * success, logs the name, ID and underage flag, then requests achievement descriptions and the
 * user's achievements and logs what comes back. UnlockAchievement reports an achievement at full
 * progress, and progressReported logs whether the report succeeded.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class VarenjeSocialManager : MonoBehaviour
{

    public static VarenjeSocialManager Instance;
    /// <summary>
    /// The first instance becomes Instance and survives scene loads; any later copy destroys its
    /// own GameObject and returns early.
    /// </summary>
    private void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
        else
        {
            //Если такой объект уже создан то удаляем его. Важно: удаляем не Instance а gameObject
            Destroy(gameObject);
            return;
        }

        //Помечаем объект который требуется оставить при переключении сцен
        DontDestroyOnLoad(gameObject);
    }

    // Use this for initialization
    void Start()
    {
        login();
    }

    /// <summary>
    /// The achievementID is passed to Social.ReportProgress as given, so it must be an ID the
    /// active social platform knows.
    /// </summary>
    public void UnlockAchievement(string achievementID)
    {
        // 100.0 marks the achievement fully complete; progressReported logs whether the report went
        // through.
        Social.ReportProgress(achievementID, 100.0, progressReported);
    }

    /// <summary>
    /// Called from Start; authenticates the local user and logs their profile and achievement lists.
    /// </summary>
    private void login()
    {
        // Everything inside runs in the callback, once the platform reports whether authentication
        // succeeded.
        Social.localUser.Authenticate((bool success) => {
            if (success)
            {
                Debug.Log("Authentication successful");
                string userInfo = "Username: " + Social.localUser.userName +
                    "\nUser ID: " + Social.localUser.id +
                    "\nIsUnderage: " + Social.localUser.underage;
                Debug.Log(userInfo);

                Social.LoadAchievementDescriptions((IAchievementDescription[] descriptions) => {
                    // An empty array is logged as a failure, whatever the reason the list came
                    // back empty.
                    if (descriptions.Length > 0)
                    {
                        Debug.Log ("Got " + descriptions.Length + " achievement descriptions");
                        string achievementInfo = "Achievement Descriptions:\n";

                        foreach (IAchievementDescription description in descriptions)
                        {
                            // Each description adds one tab-indented line holding its id, title
                            // and unachieved text.
                            achievementInfo += "\t"+description.id + " " +
                                description.title + " " +
                                description.unachievedDescription + "\n";
                        }
                        Debug.Log(achievementInfo);
                    }
                    else
                    {
                        Debug.Log("Failed to load achievement descriptions");
                    }
                });

                Social.LoadAchievements((IAchievement[] achievements) => {
                    // An empty array logs the error line, and any other length logs the count.
                    if (achievements.Length == 0)
                    {
                        Debug.Log("Error: no achievements found");
                    }
                    else
                        Debug.Log("Got " + achievements.Length + " achievements");
     
                });
            }
            else
            {
                Debug.Log("Authentication failed");
            }
        });
    }

    /// <summary>
    /// Callback for ReportProgress; result tells whether the platform accepted the report.
    /// </summary>
    void progressReported(bool result)
    {
        if (result)
        {
            Debug.Log("Successfully reported progress");
        }
        else
        {
            Debug.Log("Failed to report progress");
        }
    }
}

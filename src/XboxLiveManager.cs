using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Persistent singleton holding Xbox stat names and presence; most platform calls here do nothing.
/// </summary>
public class XboxLiveManager : MonoBehaviour
{
    #region variables
    /// <summary>
    /// Stat names must match those set up on the service.
    /// </summary>
    public string berriesCollectedStatName = "RASP_COUNT", timeInGameStatName = "GTIME_COUNT", itemsCollectedStatName = "ITEM_COUNT",
           mgDoneStatName = "PUZZLE_T_COUNT", mgSkipStatName = "PUZZLE_F_COUNT", achievementsCountStatName = "ACH_COUNT", chaptersDoneStatName = "CHAP_COUNT";

    public static XboxLiveManager Instance;
    public int index;
    public bool received;
    public string currentPresence = "";

    public string debugText = "Empty";

    //XBOX NATIVE LIB
    public string profilesXboxStorage;            //all profiles data in storage (type)
    public string saveDataXboxStorage;            //save data in storage in (type)
    #endregion

    /// <summary>
    /// Return stops the duplicate from reaching DontDestroyOnLoad.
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

    void Start()
    {
    }

    private void OnGUI()
    {
    }

    private async void SignIn()
    {
        
    }

    //expirement
    private void SetUpStatisticManager()
    {
     
    }

    private void SetUpSocialManager()
    {
       
    }

    public async void SetUpSaveSystem()
    {
       
    }

    public void UpdateStats()
    {
       
    }

    public async void UnlockAchievement(string achievementID)
    {
      
    }

    public async void GetAchievementInfo(string value)
    {
        
    }

    public async void UpdateRichPresence(string presence)
    {
        //Игра подгружает эту строку
        //ВНИМАНИЕ строку в XBOX LIVE НАДО ВСТАВЛЯТЬ ВРУЧНУЮ!!!
        currentPresence = presence;
    }


    //Сохрание и загрузка сохранений
    public async void SaveData(string dataToSave)
    {
        
    }

    public async void SaveProfileData(string dataToSave)
    {
        
    }

    /// <summary>
    /// Performs no loading; it only lets the loading screen move on to the main menu.
    /// </summary>
    public async void LoadData()
    {
        // Null check allows a call from a scene with no LoadingManager.
        if (LoadingManager.Instance != null)
            LoadingManager.Instance.mainMenuLoadAllowed = true;
    }

    /// <summary>
    /// This method hides UnityEngine.Debug inside the class, so logging here needs the full
    /// UnityEngine.Debug name.
    /// </summary>
    public void Debug(string data)
    {
        debugText = data;
    }
}

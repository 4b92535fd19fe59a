/*
 * Keeps a single GameManager alive across scene loads and holds shared state that other scripts
 * read and set, such as player progress, the scene to load next and the loading-page flag. Awake
 * keeps the first instance, destroys later copies, loads the saved progress and stops the screen
 * from dimming. The saved progress comes from PlayerPrefs, which are seeded with default values on
 * the first run. RequestToShowAds waits for a delay in a coroutine and then opens one of two
 * gameConfigs pages.
 */
using UnityEngine;
using System.Collections;

public class GameManager : MonoBehaviour {

	private static GameManager _instance = null;
	/// <summary>
	/// Falls back to searching the scene when no instance has registered yet, and returns null if
	/// none exists.
	/// </summary>
	public static GameManager Instance {
		get {
			if (_instance == null) {
				_instance = FindObjectOfType(typeof(GameManager)) as GameManager;
			}
			return _instance;
		}
		
		set {
			_instance = value;
		}
	}
    
	public Transform		BGSoundTransform;

	[HideInInspector] 
	public bool 			isMusicPause;
	[HideInInspector] 
	public bool 			isSoundPause;
    [HideInInspector] 
    public bool             isBonusUpWin;
    [HideInInspector] 
    public bool             isLoadingPageEnable;
		
    [HideInInspector] 
    public int              slotIndex;
	[HideInInspector] 
	public int 				wheelSpinCount;
	[HideInInspector] 
	public int 				lobbyStartIndex;
	[HideInInspector] 
	public int				storeIndex;
	[HideInInspector] 
	public int 				sLevel;
	[HideInInspector] 
	public float 			sTotalCoins;
    [HideInInspector]
    public float            sExperience;
    [HideInInspector]
    public float            sLastLevelExperience;
    [HideInInspector]
    public float            sExperienceToLevel;
        
		
    [HideInInspector]
    public  string          GoToScene = string.Empty;



	void Awake()
	{
		// A copy arriving with a later scene is removed, so the persistent object keeps its state.
		if (_instance != null && _instance != this)
		{
			Destroy (this.gameObject);
		}
		else
		{
			DontDestroyOnLoad (this.gameObject);
			_instance = this;
		}
		GetFromPlayerPrefs();
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	private void SetToPlayerPrefs()
	{
		// GetInt returns 0 for a missing key, so only the first run writes defaults; setting the
		// flag to -1 stops later runs from overwriting saved progress.
		if (PlayerPrefs.GetInt ("PlayerPref") == 0 ) 
		{
            PlayerPrefs.SetInt("sWheelSpinCount", 1);
	        PlayerPrefs.SetInt("sLevel", 1);
            PlayerPrefs.SetInt("eventIndex", 0);
            PlayerPrefs.SetInt("timmerStartIndex", 0);
            PlayerPrefs.SetInt("rateSuccessfully", 0);

	        PlayerPrefs.SetFloat("sBonusUpValue", 0f);
	        PlayerPrefs.SetFloat("sExperience", 0f);             // user current level corresponding experience
	        PlayerPrefs.SetFloat("sLastLevelExperience", 0f);    // user previous level corresponding experience
	        PlayerPrefs.SetFloat("sTotalCoins", 1000.0f);
	        PlayerPrefs.SetFloat("sExperienceToLevel", 1000.0f);

            PlayerPrefs.SetInt("PlayerPref", -1);
        }
	}

	private void GetFromPlayerPrefs()
	{
		SetToPlayerPrefs(); // initial variable Prefs Setting apply

		// Only these six saved values are copied into fields; lobbyStartIndex is reset to 1 on
		// every Awake rather than loaded.
		wheelSpinCount = PlayerPrefs.GetInt("sWheelSpinCount");
		sLevel = PlayerPrefs.GetInt ("sLevel");
		sTotalCoins = PlayerPrefs.GetFloat("sTotalCoins");
		sExperience = PlayerPrefs.GetFloat("sExperience");
		sLastLevelExperience = PlayerPrefs.GetFloat("sLastLevelExperience");
		sExperienceToLevel = PlayerPrefs.GetFloat("sExperienceToLevel");

        lobbyStartIndex = 1;
	}

    public void RequestToShowAds(int adsIndex, float delay)
    {
        StartCoroutine(ieRequestToShowAds(adsIndex, delay));
    }

    IEnumerator ieRequestToShowAds(int adsIndex, float delay)
    {
        yield return new WaitForSeconds(delay);
        // Index 0 opens the level-fail page and 1 the level-complete page; any other index, or
        // gameConfigs.mee testing false, does nothing after the wait.
        switch (adsIndex)
        {
            case 0:
                if (gameConfigs.mee)
                {
                    gameConfigs.mee.runActions( gameConfigs.LEVELFAIL_page);
                }
			    break;

		    case 1:
			    if (gameConfigs.mee)
			    {
				    gameConfigs.mee.runActions( gameConfigs.LEVELCOMPLETE_page);
			    }
			    break;
        }
    }
}

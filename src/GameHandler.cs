/*
 * Drives the in-game HUD for coins, experience and level. On wake it sets the game state, corrects
 * the coin total by any stored win, and sets the experience bar straight to its target. Each frame
 * it eases the bar toward that target and counts the shown coins up to the real total while a
 * sound plays. It also raises the level-up popup once the reels have stopped. AddCoins and
 * AddExperience change the totals held in GameManager, save them to PlayerPrefs and set fluxCoins
 * or endProgress, which Update then animates toward.
 */
using UnityEngine;

public class GameHandler : MonoBehaviour {
	[SerializeField] TextMesh						coinText;
	[SerializeField] TextMesh 						expText;
	[SerializeField] TextMesh 						levelText;

	[Space(10)]
	[SerializeField] SpriteRenderer					expBar;
	[SerializeField] float 							expBarMaxValue;
	
	[Space(10)]
	[SerializeField] AudioInfo[]					audioInfo;
	[HideInInspector] public float					fluxCoins; 							//coins shown in UI while counting up
	/// <summary>
	/// Count-up speed in coins per second, set by AddCoins as speed*10; for example speed 5 gives
	/// 50 coins per second, and 0 stops the count-up.
	/// </summary>
	[HideInInspector] public int					incrementMuliplier;
	private float 									progress; 							//calculate exp progress in progressbar
	private float 									endProgress; 							//calculate exp progress in progressbar

	public GameObject								paytableBG;
	public Sprite[]									TEX_PAYTABLE_BGs;

	private static GameHandler _instance = null;
	/// <summary>
	/// Finds the first GameHandler in the scene on first access and caches it; the setter can
	/// replace the cached instance.
	/// </summary>
	public  static GameHandler	Instance {
		get {
			if(_instance == null) {
				_instance = FindObjectOfType(typeof(GameHandler)) as GameHandler;
			}
			return _instance;
		}
		set {
			_instance = value;
		}
	}

	void Awake () {
		GameStates.SetCurrentStateTO(GAME_STATE.INGAME);
		//update variables from PlayerPrefs
		if(GameManager.Instance.isBonusUpWin) {
			GameManager.Instance.sTotalCoins = GameManager.Instance.sTotalCoins-PlayerPrefs.GetFloat("slotWinValue");
			PlayerPrefs.SetFloat("sTotalCoins", GameManager.Instance.sTotalCoins);
			PlayerPrefs.SetFloat("slotWinValue",0);
			fluxCoins = GameManager.Instance.sTotalCoins;
		}else{
			fluxCoins = GameManager.Instance.sTotalCoins;
		}
		
		float expSinceLastLevel		= GameManager.Instance.sExperience-GameManager.Instance.sLastLevelExperience;
		float experienceNeeded		= GameManager.Instance.sExperienceToLevel-GameManager.Instance.sLastLevelExperience;
		// Bar width is the fraction of the current level's span, scaled to expBarMaxValue; for
		// example exp 150, last level 100 and next level 200 give 50/100 = 0.5, so a max of 4
		// gives 2. progress starts equal to it, so nothing animates on load.
		endProgress					= (expSinceLastLevel/experienceNeeded)*expBarMaxValue;
		progress					= endProgress;
		expBar.transform.localScale	= new Vector3(endProgress, expBar.transform.localScale.y, expBar.transform.localScale.z);
		UpdateUserInfo();
	}
	
	void Update () {
		// Each frame closes a share of the remaining gap, so the bar slows as it nears
		// endProgress.
		progress								= Mathf.Lerp(progress, endProgress, Time.deltaTime*5);
		expBar.transform.localScale				= new Vector3(progress, expBar.transform.localScale.y, expBar.transform.localScale.z);

		if(fluxCoins < GameManager.Instance.sTotalCoins) {
			// MoveTowards never passes sTotalCoins, so the count-up ends exactly on the total.
			fluxCoins                       	= Mathf.MoveTowards(fluxCoins, GameManager.Instance.sTotalCoins, incrementMuliplier * Time.deltaTime);
			coinText.text					= fluxCoins.ToString("n0");
			// The sound is only started when nothing is playing, and the clip is swapped to the
			// first audioInfo entry only if a different clip is loaded.
			if(!audio.isPlaying) {
				if(audioInfo.Length > 0 && audio.clip != audioInfo[0].audioClip) {
					audio.clip 				= audioInfo[0].audioClip;
					audio.volume			= audioInfo[0].audioVolume / 100;
				}
				audio.Play();
			}
		}

		// A lower total is shown at once rather than counted down.
		if(fluxCoins > GameManager.Instance.sTotalCoins) {
			fluxCoins						= GameManager.Instance.sTotalCoins;
		}
		
		// Once the count reaches the total, looping is turned off so the current play-through ends
		// by itself.
		if(fluxCoins == GameManager.Instance.sTotalCoins && audio.loop) {
			audio.loop						= false;
		}
			
		// The level-up popup waits until the reels have stopped and no win popup is shown;
		// clearing isLevelUp first makes it request only once.
		if(!SlotsHandler.Instance.spinning && EffectHandler.Instance.isLevelUp && !EffectHandler.Instance.isWinningPopUp) {
			EffectHandler.Instance.isLevelUp = false;
			EffectHandler.Instance.RequestToShowPopUp(EffectHandler.Instance.winEffectText[1], 1);
		}
	}
	
	/// <summary>
	/// The total rises at once; with increment true fluxCoins is left behind so Update counts up to
	/// it. The amount is saved as slotWinValue, which Awake subtracts when isBonusUpWin is set.
	/// </summary>
	public void AddCoins(float amount, bool increment, int speed) {
		GameManager.Instance.sTotalCoins			+= amount;
		incrementMuliplier							= speed*10;
		PlayerPrefs.SetFloat("slotWinValue", amount);

		PlayerPrefs.SetFloat("tempSlotWinValue", amount);
		PlayerPrefs.SetFloat("sTotalCoins", GameManager.Instance.sTotalCoins);
		if(!increment) {
			fluxCoins								= GameManager.Instance.sTotalCoins;
		}
		UpdateUserInfo();
	}
	
	public void AddExperience(float amount) {
		GameManager.Instance.sExperience			+= amount;
		PlayerPrefs.SetFloat("sExperience", GameManager.Instance.sExperience);
		// Checked once per call, so at most one level is gained per call. The next threshold
		// doubles: reaching 200 sets the last level to 200 and the next to 400.
		if(GameManager.Instance.sExperience >= GameManager.Instance.sExperienceToLevel) {
			EffectHandler.Instance.isLevelUp		= true;
			GameManager.Instance.sLevel				+= 1;
			GameManager.Instance.sLastLevelExperience = GameManager.Instance.sExperienceToLevel;
			GameManager.Instance.sExperienceToLevel	= GameManager.Instance.sExperienceToLevel*2;
			// The 200-coin reward changes only the total, so Update counts it up at the current
			// incrementMuliplier rate.
			GameManager.Instance.sTotalCoins		= GameManager.Instance.sTotalCoins+200;
			
			PlayerPrefs.SetFloat("sTotalCoins", GameManager.Instance.sTotalCoins);
			PlayerPrefs.SetInt("sLevel", GameManager.Instance.sLevel);
			PlayerPrefs.SetFloat("sLastLevelExperience", GameManager.Instance.sLastLevelExperience);
			PlayerPrefs.SetFloat("sExperienceToLevel", GameManager.Instance.sExperienceToLevel);
		}
		UpdateUserInfo();
		
		float expSinceLastLevel						= GameManager.Instance.sExperience-GameManager.Instance.sLastLevelExperience;
		float experienceNeeded						= GameManager.Instance.sExperienceToLevel-GameManager.Instance.sLastLevelExperience;
		// Recomputed after any level-up, so the ratio uses the new span; exp 210 with last 200 and
		// next 400 gives 10/200 = 0.05 of the bar.
		endProgress									= (expSinceLastLevel/experienceNeeded)*expBarMaxValue;
	}
	
	/// <summary>
	/// Shows fluxCoins, not the total, so during a count-up the text matches the animated value.
	/// </summary>
	void UpdateUserInfo() {
		levelText.text								= GameManager.Instance.sLevel.ToString("0");
		coinText.text								= fluxCoins.ToString("n0");
		expText.text								= GameManager.Instance.sExperience.ToString("n0")+" / "+GameManager.Instance.sExperienceToLevel.ToString("n0");
	}

}

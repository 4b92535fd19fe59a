/*
 * Shows a loading bar that survives the scene change it triggers. Start waits a randomly chosen
 * delay and then loads the scene named in GameManager.GoToScene. Meanwhile Update eases the
 * progress value upward, and OnGUI draws it as a bar and a percentage. Once the percentage passes
 * 99, the page switches the music to the current slot's clip and destroys itself.
 */
using UnityEngine;
using System;
using System.Collections;

public class LoadingPage : MonoBehaviour {

	private static LoadingPage _instance;

	[SerializeField] GUITexture		loadingBG;
	[SerializeField] Texture2D[]	LoadingBar;
	[SerializeField] GUIStyle		fontStyle;

	private float	progress;
	private float	endProgress;
	private bool	isProgressBar;
	private int		proStatus;

	private float[]		waitTime = new float[]{ 0.25f, 0.95f, 1.3f};

	public void Awake()	{
		if (_instance != null && _instance != this){
			Destroy (this.gameObject);
		}else{
			DontDestroyOnLoad (this.gameObject);
			_instance = this;
		}
		loadingBG.pixelInset = new Rect (0, 0, Screen.width, Screen.height);
		
		GameStates.SetCurrentStateTO(GAME_STATE.LOADING_PAGE);
		
	}

	void Start () {
		GameManager.Instance.isLoadingPageEnable = true;
		proStatus = 0;
		endProgress = 1.2f;
		// Integer Random.Range excludes its maximum, so the result is 0, 1 or 2, one for each
		// waitTime entry.
		StartCoroutine(ProgressBarHandler(UnityEngine.Random.Range(0,3)));
	}
	
	void ChangeScene(){
		Application.LoadLevel(GameManager.Instance.GoToScene);
	}

	private IEnumerator ProgressBarHandler(int rNumber){
		isProgressBar = true;
		yield return new WaitForSeconds(waitTime[rNumber]);
		isProgressBar = false;
		ChangeScene();
		// Progress stops while the scene load is requested and resumes on the next frame.
		yield return new WaitForSeconds(0.0f);
		isProgressBar = true;
	}

	void Update(){
		if(!isProgressBar) return;
		// Lerp only approaches its target, so the target is 1.2 rather than 1; progress then
		// passes 0.995, and proStatus rounds to 100, which closes the page.
		progress = Mathf.Lerp (progress, endProgress, Time.deltaTime * 0.8f);

		if(proStatus > 99) CloseLoadingPage();
	}
	
	void OnGUI(){
		if(LoadingBar[0] == null) return;

		ScaleController.setGUIScale();
		
		GUI.DrawTexture(new Rect(485,610,336,28),LoadingBar[0]);
		// The group's width scales with progress and clips the filled texture, so at 0.5 only the
		// left 168 pixels show.
		GUI.BeginGroup (new Rect (485,610, 336*progress , 28));
		GUI.DrawTexture(new Rect (0,0,336, 28),LoadingBar[1]);
		GUI.EndGroup ();
		
		proStatus = System.Convert.ToInt16(progress*100);
	
		GUI.Label (new Rect(740,640,100,100),proStatus.ToString("0")+"%",fontStyle);
	
	}
	
	private void CloseLoadingPage(){
	
		// Slot music clips start at SD_SLOT_1, so slotIndex 0 maps to SD_SLOT_1.
		SoundManager.RequestToReplaceSound( SoundManager.currentClip,SOUND_CLIP.SD_SLOT_1 + GameManager.Instance.slotIndex,1.0f);
		
		GameManager.Instance.isLoadingPageEnable = false;
		Destroy(this.gameObject);
	}
}

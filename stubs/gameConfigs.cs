// Stand-in for the ad kit: no ad service here, so runActions logs the page it would show.
using UnityEngine;

public class gameConfigs : MonoBehaviour {
	public static gameConfigs mee;
	public const string LEVELFAIL_page = "LevelFail";
	public const string LEVELCOMPLETE_page = "LevelComplete";

	void Awake() {
		mee = this;
	}

	public void runActions(string page) {
		Debug.Log("Ad page: " + page);
	}
}

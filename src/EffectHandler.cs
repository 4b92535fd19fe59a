using UnityEngine;
using System.Collections;

/// <summary>
/// Shows the win and level-up popups. winEffectText[1] is the level-up popup; the others are win
/// popups, and isWinningPopUp is set while one of them shows.
/// </summary>
public class EffectHandler : MonoBehaviour {
	public GameObject[]		winEffectText;

	[HideInInspector] public bool	isLevelUp;
	[HideInInspector] public bool	isWinningPopUp;

	private static EffectHandler _instance = null;
	public  static EffectHandler	Instance {
		get {
			if(_instance == null) {
				_instance = FindObjectOfType(typeof(EffectHandler)) as EffectHandler;
			}
			return _instance;
		}
	}

	public void RequestToShowPopUp(GameObject effect, int index) {
		StartCoroutine(ShowPopUp(effect, index != 1));
	}

	IEnumerator ShowPopUp(GameObject effect, bool isWin) {
		isWinningPopUp = isWin;
		effect.SetActive(true);
		yield return new WaitForSeconds(2.0f);
		effect.SetActive(false);
		if(isWin) isWinningPopUp = false;
	}
}

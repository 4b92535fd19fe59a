/*
 * Creates the loading page from the assigned prefab on Awake and names it LoadingPage.
 */
using UnityEngine;

public class LoadingHandler : MonoBehaviour {

	[SerializeField]
	GameObject LoadingPage;
	
	void Awake(){
		GameObject loadingPage = Instantiate(LoadingPage) as GameObject;
		loadingPage.name = "LoadingPage";
	}
}

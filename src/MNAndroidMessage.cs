/*
 * Shows a native Android message as soon as it is created; the native callback reports YES
 * whatever button was pressed, then destroys the popup's GameObject.
 */
using UnityEngine;

public class MNAndroidMessage : MNPopup {
	public string ok;
	
	public static MNAndroidMessage Create(string title, string message){
		// The button label defaults to Ok.
		return Create(title, message, "Ok");
	}
	
	public static MNAndroidMessage Create(string title, string message, string ok){
		GameObject go = new GameObject("AndroidPopUp");
		MNAndroidMessage popUp = go.AddComponent<MNAndroidMessage>();
		
		popUp.title = title;
		popUp.message = message;
		popUp.ok = ok;
		
		popUp.init();
		return popUp;
	}
	
	
	public void init(){
		MNAndroidNative.showMessage(title, message, ok);
	}
	
	public void onPopUpCallBack(string buttonIndex) {
		OnComplete(MNDialogResult.YES);
		
		Destroy(gameObject);
	}
}

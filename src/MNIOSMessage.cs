/*
 * Shows a native iOS message as soon as it is created; the native callback reports YES whatever
 * button was pressed, then destroys the popup's GameObject.
 */
using UnityEngine;

public class MNIOSMessage : MNPopup {
	
	public string ok;
	
	public static MNIOSMessage Create(string title, string message){
		// The button label defaults to Ok.
		return Create(title, message, "Ok");
	}
	
	public static MNIOSMessage Create(string title, string message, string ok){
		
		GameObject go = new GameObject("IOSPopUp");
		MNIOSMessage popUp = go.AddComponent<MNIOSMessage>();
		
		popUp.title = title;
		popUp.message = message;
		popUp.ok = ok;
		
		popUp.init();
		return popUp;
	}
	
	
	public void init(){
		MNIOSNative.showMessage(title, message, ok);
	}
	
	public void onPopUpCallBack(string buttonIndex) {
		OnComplete(MNDialogResult.YES);
		
		Destroy(gameObject);
	}
}

// Stand-in for the Android native dialog bridge: no device here, so the dialog is logged, and
// PressButton does what the user's tap does on a device, sending the button index to "AndroidPopUp".
using UnityEngine;

public static class MNAndroidNative {
	public static void showMessage(string title, string message, string ok) {
		Debug.Log("Android dialog: " + title + " | " + message + " [" + ok + "]");
	}

	public static void PressButton() {
		GameObject.Find("AndroidPopUp").SendMessage("onPopUpCallBack", "0");
	}
}

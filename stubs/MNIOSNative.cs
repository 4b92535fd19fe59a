// Stand-in for the iOS native dialog bridge: no device here, so the dialog is logged, and
// PressButton does what the user's tap does on a device, sending the button index to "IOSPopUp".
using UnityEngine;

public static class MNIOSNative {
	public static void showMessage(string title, string message, string ok) {
		Debug.Log("iOS dialog: " + title + " | " + message + " [" + ok + "]");
	}

	public static void PressButton() {
		GameObject.Find("IOSPopUp").SendMessage("onPopUpCallBack", "0");
	}
}

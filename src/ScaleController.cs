using UnityEngine;

/// <summary>
/// GUI layouts are drawn for 1280 x 720; this scales them to fill the screen.
/// </summary>
public static class ScaleController {
	public static void setGUIScale() {
		GUI.matrix = Matrix4x4.Scale(new Vector3(Screen.width / 1280f, Screen.height / 720f, 1f));
	}
}

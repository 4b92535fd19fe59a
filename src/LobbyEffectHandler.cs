/*
 * Slides two HUD objects into place when the lobby starts. The upper one is placed at y 2 and the
 * lower at y -2. iTween then moves both to y 0 over 0.5 seconds, after a 0.3 second delay, easing
 * out.
 */
using UnityEngine;

public class LobbyEffectHandler : MonoBehaviour {
   
    [SerializeField]
    GameObject UpHUD;
    [SerializeField]
    GameObject DownHUD;

	void Start () {
        InitialPosition();
	}
	
    private void InitialPosition()
    {
        UpHUD.transform.position = new Vector3(0, 2f, 0);
        DownHUD.transform.position = new Vector3(0, -2f, 0);

        // The object's current x is passed, so only the vertical position changes.
        SetToiTweenEffect(UpHUD, UpHUD.transform.position.x, 0f, 0.5f, 0.3f, iTween.EaseType.easeOutQuint);
        SetToiTweenEffect(DownHUD, DownHUD.transform.position.x, 0f, 0.5f, 0.3f, iTween.EaseType.easeOutQuint);
    }


    /// <summary>
    /// Builds the iTween hash from the given x and y, time, delay and ease type.
    /// </summary>
    void SetToiTweenEffect(GameObject gObject, float x, float y, float _time, float delay, iTween.EaseType _easeType)
    {
        iTween.MoveTo(gObject.gameObject, iTween.Hash("x", x, "y", y,
            "time", _time,
            "delay", delay,
            "easetype", _easeType));
    }
    void SetToiTweenEffect(GameObject gObject, Vector3 pos, float _time, float delay, iTween.EaseType _easeType)
    {
        iTween.MoveTo(gObject.gameObject, iTween.Hash("position", pos,
            "time", _time,
            "delay", delay,
            "easetype", _easeType));
    }
}

/*
 * Starts the menu background music through SoundManager when this object starts.
 */
using UnityEngine;

public class BGSoundController : MonoBehaviour {

	void Start () {
		SoundManager.playMusicSound (SOUND_CLIP.SD_MENU_BG, this.transform, 1.0f, true);
	}
}

using UnityEngine;

/// <summary>
/// Plays the clips, loaded by their SOUND_CLIP name from Resources, on the AudioSource of the given
/// transform. Music is muted while isMusicPause is set, effects while isSoundPause is set.
/// </summary>
public static class SoundManager {
	public static SOUND_CLIP currentClip;

	public static void playMusicSound(SOUND_CLIP clip, Transform target, float volume, bool loop) {
		currentClip = clip;
		Play(clip, target, volume, loop, GameManager.Instance.isMusicPause);
	}

	public static void playSound(SOUND_CLIP clip, Transform target, float volume, bool loop) {
		Play(clip, target, volume, loop, GameManager.Instance.isSoundPause);
	}

	// Stops the old music on the persistent music object and loops the new one there.
	public static void RequestToReplaceSound(SOUND_CLIP oldClip, SOUND_CLIP newClip, float volume) {
		Transform music = GameManager.Instance.BGSoundTransform;
		if (music.audio != null && music.audio.clip != null && music.audio.clip.name == oldClip.ToString()) {
			music.audio.Stop();
		}
		playMusicSound(newClip, music, volume, true);
	}

	static void Play(SOUND_CLIP clip, Transform target, float volume, bool loop, bool mute) {
		AudioSource source = target.audio;
		if (source == null) {
			source = target.gameObject.AddComponent<AudioSource>();
		}
		source.clip = Resources.Load(clip.ToString(), typeof(AudioClip)) as AudioClip;
		source.volume = volume;
		source.loop = loop;
		source.mute = mute;
		source.Play();
	}
}

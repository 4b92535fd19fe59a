using UnityEngine;
using System;

/// <summary>
/// Maps numeric sound requests to clips. Win and blast effects play on effectSoundTransform, while
/// the others play on this object.
/// </summary>
public class SoundHandler : MonoBehaviour 
{
	[SerializeField]
    private Transform effectSoundTransform;

    private static SoundHandler _instance = null;
    public static SoundHandler Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType(typeof(SoundHandler)) as SoundHandler;
            }
            return _instance;
        }
    }

    public void playSound(float playIndex)
    {
        // Convert rounds to the nearest integer, with ties going to even, so 1.6 plays case 2.
        // Values outside the Int16 range throw an OverflowException.
        // Indices outside 1–9 play nothing.
        switch (Convert.ToInt16(playIndex))
        {   
            case 1:     // Play general button sound
                SoundManager.playSound(SOUND_CLIP.SD_BUTTON, this.transform, 1, false);
                break;

            case 2:     // Play Gem blast sound
                SoundManager.playSound(SOUND_CLIP.SD_MONEY_BLAST, effectSoundTransform, 1, false);
                break;

            case 3:     // Play Big win sound
                SoundManager.playSound(SOUND_CLIP.SD_BIGWIN, effectSoundTransform, 1, false);
                break;

            case 4:     // Play reels spin sound
                SoundManager.playSound(SOUND_CLIP.SD_BTN_SPIN, this.transform, 1, false);
                break;

            case 5:     // No sufficient Balance sound
                SoundManager.playSound(SOUND_CLIP.SD_OUT_OF_CASH, this.transform, 1, false);
                break;
            case 6:
                SoundManager.playSound(SOUND_CLIP.SD_CARD_CORRECT_GUESS, this.transform, 1.0f, false);
                break;
            case 7:
                SoundManager.playSound(SOUND_CLIP.SD_CARDS_WRONG_GUESS, this.transform, 1.0f, false);
                break;
            case 8:
                SoundManager.playSound(SOUND_CLIP.SD_ICON_MATCHED, this.transform, 1.0f, false);
                break;
            case 9:
                SoundManager.playSound(SOUND_CLIP.SD_WHEEL_TOKEN, this.transform, 1.0f, false);
                break;
        }
    }
}

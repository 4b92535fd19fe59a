/*
 * Holds serializable data classes for reels, slots, audio, bonus screens, buttons, displays,
 * levels and payouts, edited in the Inspector. It also holds a SlotsHandler component whose
 * spinning flag GameHandler reads to hold back the level-up popup.
 */
using UnityEngine;

[System.Serializable]
public class ReelInfo {
    public GameObject reel;
    public SlotInfo[] slotOrder;

    [HideInInspector]
    public bool spinning;
    [HideInInspector]
    public float targetPosition;
}

[System.Serializable]
public class SlotInfo {
	public int ID;
    public GameObject sprite;
    public Vector2 size;
	public bool canAnimate;
	public bool animating;
}

[System.Serializable]
public class AudioInfo {
	public string clipName;
	/// <summary>
	/// Volume is edited in a 0 to 100 range and divided by 100 for AudioSource.volume, which uses
	/// 0 to 1.
	/// </summary>
	[Range(0, 100)]
	public float audioVolume;
	public AudioClip audioClip;
}

[System.Serializable]
public class BonusInfo {
	public GameObject				bonusText;
	public GameObject 				bonusBackground;
	public GameObject				bonusInfoParent;
	public TextMesh					bonusAmountText;
	public Camera					bonusCamera;
	public BonusItemInfo[]			bonusItemInfo;
	public float[]					winningAmounts;
	public SpriteRenderer[]			fadeObjects;
}

[System.Serializable]
public class BonusItemInfo {
	public GameObject				gObject;
	[HideInInspector]
	public float					valueOpacity;
}

[System.Serializable]
public class ButtonInfo {
    public GameObject sprite;
    public FunctionType functionType;
}

[System.Serializable]
public class DisplayInfo {
    public TextMesh textObject;
    public FunctionType functionType;

    public enum FunctionType {
        LineCount,
        BetAmount,
        TotalBet,
        TotalWin,
    }
}

[System.Serializable]
public class LevelInfo {
	public Texture Icon;
	public string sceneName;
	[HideInInspector]
	public bool Locked;
}

[System.Serializable]
public class PayoutInfo {
    public int amount;
	public int ID;
}

/// <summary>
/// The reels' handler; spinning is set while the reels turn.
/// </summary>
public class SlotsHandler : MonoBehaviour {
	/// <summary>
	/// GameHandler's Update waits for this to be false before showing the level-up popup.
	/// </summary>
	[HideInInspector] public bool spinning;

	private static SlotsHandler _instance = null;
	/// <summary>
	/// Caches the first SlotsHandler found in the scene. While none exists, each access searches
	/// again and returns null. Unlike GameHandler, it has no setter.
	/// </summary>
	public static SlotsHandler Instance {
		get {
			if(_instance == null) {
				_instance = FindObjectOfType(typeof(SlotsHandler)) as SlotsHandler;
			}
			return _instance;
		}
	}
}

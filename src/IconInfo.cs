/*
 * Serializable settings for one reel symbol: its sprite, optional animation frames and rate, type,
 * frequency class, and four Range-limited values xTwo to xFive whose Inspector ceilings rise from
 * 25 to 2500.
 */
using UnityEngine;

[System.Serializable()]
public class IconInfo {
    public enum Frequency {
        MostCommon = 0,
        Common = 1,
        LessCommon = 2,
        Rare = 3
    }
    
	public string			Name;
    public Sprite			sprite;
    public Sprite[] 		spriteAnimation;
	public float			animatedFramesPerSecond;
    public IconType			iconType;
    public Frequency		frequency;
	
	[Range(0.0f, 25.0f)]
	public float xTwo;
 	[Range(0.0f, 150.0f)]
	public float xThree;
	[Range(0.0f, 750.0f)]
	public float xFour;
	[Range(0.0f, 2500.0f)]
	public float xFive;
}

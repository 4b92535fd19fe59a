/*
 * Serializable payline data: a shader and width shared by all lines, and per-line entries that
 * pick a row on each of five reels through LineNumbersInfo. Fields hidden from the Inspector hold
 * results filled in at run time.
 */
using UnityEngine;

[System.Serializable()]
public class LinesInfo {
	public Shader 					lineShader;
	public float					lineWidth;
	public LineInfo[]				lineInfo;
}
[System.Serializable()]
public class LineInfo {
	public string					lineName;
	public int						lNumber;
	[HideInInspector]
	public bool						isLineShow;
	public Vector3					lineBoxPosition;
	public GameObject				lineParent;
	public Texture2D 				LineNo;
	public Color					thisColor;
	public LineNumbersInfo			LineNumbers;
	[HideInInspector]
	public float					winningValue;
	[HideInInspector]
	public bool						winner;
	[HideInInspector]
	public int[]					lineNumbers;
	[HideInInspector]
	public int						winningIconID;
	[HideInInspector]
	public int[]					winningIconIDs;

}

[System.Serializable()]
public class LineNumbersInfo {
	public slot firstReel;
	public slot secondReel;
	public slot thirdReel;
	public slot forthReel;
	public slot fifthReel;

	/// <summary>
	/// Values 0 to 2 order the rows from top to bottom.
	/// </summary>
	public enum slot {
		Top = 0,
		Middle = 1,
		Bottom = 2,
	}
}

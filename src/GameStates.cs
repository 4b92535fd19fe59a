using UnityEngine;

/// <summary>
/// Keeps the page or game that is showing now.
/// </summary>
public static class GameStates {
	public static GAME_STATE currentState;

	public static void SetCurrentStateTO(GAME_STATE state) {
		currentState = state;
	}
}

/*
 * Tests for the slot level's coin display, counting sound and experience handling. StartSlot loads
 * the lobby first so a GameManager exists, sets the starting experience, then enters the slot
 * level and runs one frame. Coin tests compare the saved values, which change at once, with the
 * on-screen text, which may count up.
 */
using UnityEngine;
using Xunit;

public class SlotTests : GameTest {
	static void StartSlot(float experience) {
		Engine.Load("Lobby");
		GameManager.Instance.sExperience = experience;
		Engine.Load(Levels.Slot);
		Engine.Frame(1 / 60f);
	}

	[Fact]
	public void LevelStartShowsProgress_CoinsCountUpWithTheCountingSound() {
		StartSlot(250);
		Assert.Equal(GAME_STATE.INGAME, GameStates.currentState);
		Assert.Equal(new[] { "1", "1,000", "250 / 1,000" }, new[] { Levels.Text("LevelText"), Levels.Text("CoinText"), Levels.Text("ExpText") });
		// 250 of 1,000 experience fills the bar to a scale of 0.25.
		Assert.Equal(0.25f, GameObject.Find("ExpBar").transform.localScale.x, 3);
		GameHandler.Instance.AddCoins(100, true, 5);
		// The saved totals update at once, even though the text counts up.
		Assert.Equal(new float[] { 1100, 100, 100 }, new float[] { PlayerPrefs.GetFloat("sTotalCoins"), PlayerPrefs.GetFloat("slotWinValue"), PlayerPrefs.GetFloat("tempSlotWinValue") });
		Engine.Frame(0.5f);
		// Half a second in, a quarter of the 100 has been shown. By 5.5 s the text shows the full
		// 1,100.
		Assert.Equal("1,025", Levels.Text("CoinText"));
		AudioSource counting = GameHandler.Instance.audio;
		Assert.True(counting.isPlaying);
		Assert.Equal(0.5f, counting.volume);
		Engine.Frame(5);
		Assert.Equal("1,100", Levels.Text("CoinText"));
	}

	[Fact]
	public void CoinsWithoutIncrementJump() {
		StartSlot(0);
		GameHandler.Instance.AddCoins(100, false, 5);
		Assert.Equal("1,100", Levels.Text("CoinText"));
		Engine.Frame(1 / 60f);
		// Without counting, the text jumps at once and the counting sound never starts.
		Assert.False(GameHandler.Instance.audio.isPlaying);
	}

	[Fact]
	public void ExperienceAtTheThresholdLevelsUp_ThePopUpWaitsForTheReelsAndWinPopUps() {
		StartSlot(0);
		GameHandler.Instance.AddExperience(999);
		Assert.Equal(new[] { "1", "999 / 1,000" }, new[] { Levels.Text("LevelText"), Levels.Text("ExpText") });
		// 999 stays below the 1,000 threshold, so no level-up is flagged.
		Assert.False(EffectHandler.Instance.isLevelUp);

		// While the reels are spinning, the level-up pop-up is held back.
		SlotsHandler.Instance.spinning = true;
		GameHandler.Instance.AddExperience(1);
		Assert.Equal(new[] { "2", "1,000 / 2,000" }, new[] { Levels.Text("LevelText"), Levels.Text("ExpText") });
		// Reaching 1,000 exactly levels up. Coins rise from 1,000 to 1,200, and the next threshold
		// becomes 2,000.
		Assert.Equal(new float[] { 1200, 2, 2000 }, new float[] { PlayerPrefs.GetFloat("sTotalCoins"), PlayerPrefs.GetInt("sLevel"), PlayerPrefs.GetFloat("sExperienceToLevel") });
		GameObject levelUp = EffectHandler.Instance.winEffectText[1];
		Engine.Frame(1 / 60f);
		SlotsHandler.Instance.spinning = false;
		EffectHandler.Instance.isWinningPopUp = true;
		Engine.Frame(1 / 60f);
		Assert.False(levelUp.activeSelf);
		EffectHandler.Instance.isWinningPopUp = false;
		Engine.Frame(1 / 60f);
		// The pop-up shows only after the reels stop and the win pop-up closes.
		Assert.True(levelUp.activeSelf);
	}
}

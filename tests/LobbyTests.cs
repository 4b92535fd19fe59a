/*
 * Tests for the lobby's looping menu music and sliding HUD bars, the loading page that carries the
 * game into another level, and the mapping from sound index to clip. Most tests load the lobby and
 * run one frame so start-up code has run first. Timings are checked at points along each animation
 * or load rather than only at the end.
 */
using UnityEngine;
using Xunit;

public class LobbyTests : GameTest {
	[Fact]
	public void MenuMusicLoops_BarsSlideInAfterTheDelay() {
		Engine.Load("Lobby");
		Engine.Frame(1 / 60f);
		AudioSource music = GameManager.Instance.BGSoundTransform.audio;
		Assert.Equal("SD_MENU_BG", music.clip.name);
		Assert.True(music.isPlaying && music.loop);
		Transform up = GameObject.Find("UpHUD").transform, down = GameObject.Find("DownHUD").transform;
		Levels.Run(0.25f);
		// A quarter of a second in, the bars are still at y 2 and -2. By 1.25 s both have reached
		// 0.
		Assert.Equal(new float[] { 2, -2 }, new float[] { up.position.y, down.position.y });
		Levels.Run(1);
		Assert.Equal(new float[] { 0, 0 }, new float[] { up.position.y, down.position.y });
	}

	[Fact]
	public void LoadingPageLoadsTheLevel_FillsTheBar_SwapsInTheSlotMusic() {
		Engine.Load("Lobby");
		Engine.Frame(1 / 60f);
		GameManager.Instance.GoToScene = Levels.Slot;
		UnityEngine.Object.Instantiate(Levels.LoadingHandler());
		// The state switches as soon as the handler is instantiated, before any frame runs.
		Assert.Equal(GAME_STATE.LOADING_PAGE, GameStates.currentState);
		Engine.Frame(1 / 60f);
		Assert.True(GameManager.Instance.isLoadingPageEnable);
		Levels.Run(0.2f);
		// After 0.2 s the lobby is still loaded. By 1.4 s the slot level is loaded while the page
		// still shows, and by 3.4 s the page is gone with the bar at 100% and the slot music
		// looping.
		Assert.Equal("Lobby", Application.loadedLevelName);
		Levels.Run(1.2f);
		Assert.Equal(Levels.Slot, Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("LoadingPage"));
		Levels.Run(2);
		Assert.Null(GameObject.Find("LoadingPage"));
		Assert.Equal("100%", GUI.lastLabel);
		Assert.Equal("SD_SLOT_1", Clip("GameManager"));
		Assert.True(GameManager.Instance.BGSoundTransform.audio.loop);
		Assert.False(GameManager.Instance.isLoadingPageEnable);
	}

	[Fact]
	public void ASecondLoadingPageDestroysItself() {
		Engine.Load("Lobby");
		GameObject loadingHandler = Levels.LoadingHandler();
		UnityEngine.Object.Instantiate(loadingHandler);
		GameObject first = GameObject.Find("LoadingPage");
		first.name = "FirstLoadingPage";
		UnityEngine.Object.Instantiate(loadingHandler);
		// The second handler destroys its own page, and the renamed first page survives.
		Assert.Null(GameObject.Find("LoadingPage"));
		Assert.True(first);
	}

	[Fact]
	public void EachIndexPlaysItsClip_EffectsOnTheEffectTransform_OthersNothing() {
		Engine.Load("Lobby");
		string[] clips = { "SD_BUTTON", "SD_MONEY_BLAST", "SD_BIGWIN", "SD_BTN_SPIN", "SD_OUT_OF_CASH", "SD_CARD_CORRECT_GUESS", "SD_CARDS_WRONG_GUESS", "SD_ICON_MATCHED", "SD_WHEEL_TOKEN" };
		for (int i = 1; i <= 9; i++) {
			SoundHandler.Instance.playSound(i);
			// Indices 2 and 3 play on the separate EffectSound object, and every other index from
			// 1 to 9 plays on SoundHandler.
			Assert.Equal(clips[i - 1], Clip(i == 2 || i == 3 ? "EffectSound" : "SoundHandler"));
		}
		SoundHandler.Instance.playSound(0);
		SoundHandler.Instance.playSound(10);
		// Indices 0 and 10 change neither source, so the last clips played remain.
		Assert.Equal("SD_WHEEL_TOKEN", Clip("SoundHandler"));
		Assert.Equal("SD_BIGWIN", Clip("EffectSound"));
	}
}

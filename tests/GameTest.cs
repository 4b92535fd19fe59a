/*
 * Shared base for every game test, plus the launch, ads and pop-up tests. The base constructor
 * clears all objects, deletes saved values and registers the levels, so each test starts from an
 * empty world whatever ran before it. Logged captures everything written to the console while an
 * action runs, and the ads tests use it to see which page the ads code reports. Clip reads which
 * clip an object's AudioSource currently holds.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts a new run of the game: no objects, no saved values, the example's levels.</summary>
public abstract class GameTest {
	protected GameTest() {
		Engine.Clear();
		PlayerPrefs.DeleteAll();
		Levels.Register();
	}

	protected static string Logged(Action action) {
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		// The finally block restores the console even if the action throws, so later output is not
		// swallowed by a discarded writer.
		try { action(); } finally { Console.SetOut(console); }
		return log.ToString();
	}

	// The clip on the named object's AudioSource.
	protected static string Clip(string name) {
		return GameObject.Find(name).GetComponent<AudioSource>().clip.name;
	}
}

public class LaunchTests : GameTest {
	[Fact]
	public void FirstLaunchWritesTheDefaults_ALaterLaunchReadsTheSavedValues() {
		Engine.Load("Lobby");
		GameManager manager = GameManager.Instance;
		// A first launch yields 1,000 coins, level 1, no experience, 1,000 to the next level and
		// one wheel spin, and writes the coins to the saved values.
		Assert.Equal(new float[] { 1000, 1, 0, 1000, 1 }, new float[] { manager.sTotalCoins, manager.sLevel, manager.sExperience, manager.sExperienceToLevel, manager.wheelSpinCount });
		Assert.Equal(1000, PlayerPrefs.GetFloat("sTotalCoins"));
		PlayerPrefs.SetFloat("sTotalCoins", 250);
		PlayerPrefs.SetInt("sLevel", 3);
		// Only the objects are cleared here, not the saved values, so the second lobby load has to
		// read the 250 coins and level 3.
		Engine.Clear();
		Engine.Load("Lobby");
		Assert.Equal(250, GameManager.Instance.sTotalCoins);
		Assert.Equal(3, GameManager.Instance.sLevel);
	}

	[Fact]
	public void ASecondGameManagerDestroysItself_TheFirstStaysAcrossLoads() {
		Engine.Load("Lobby");
		GameManager first = GameManager.Instance;
		first.gameObject.name = "FirstGameManager";
		Engine.Load(Levels.Slot);
		Engine.Load("Lobby");
		Assert.True(first);
		Assert.Same(first, GameManager.Instance);
		// The first manager was renamed, so a second one that survived would still be found under
		// this name.
		Assert.Null(GameObject.Find("GameManager"));
	}
}

public class AdsTests : GameTest {
	[Fact]
	public void LevelCompletePageRunsAfterTheDelay() {
		Engine.Load("Lobby");
		// Index 1 with a 0.5 s delay: nothing is logged after 0.4 s, but by 0.6 s the
		// LevelComplete page has run.
		GameManager.Instance.RequestToShowAds(1, 0.5f);
		Assert.Equal("", Logged(() => Levels.Run(0.4f)));
		Assert.Contains("LevelComplete", Logged(() => Levels.Run(0.2f)));
	}

	[Fact]
	public void IndexZeroRunsLevelFail_AnotherIndexOrALevelWithoutTheKitRunsNothing() {
		Engine.Load("Lobby");
		Assert.Contains("LevelFail", Logged(() => { GameManager.Instance.RequestToShowAds(0, 0); Engine.Frame(1 / 60f); }));
		Assert.Equal("", Logged(() => { GameManager.Instance.RequestToShowAds(2, 0); Engine.Frame(1 / 60f); }));
		Engine.Load("CardGame");
		Engine.Frame(1 / 60f);
		// In the card game, even index 1 logs nothing.
		Assert.Equal("", Logged(() => { GameManager.Instance.RequestToShowAds(1, 0); Engine.Frame(1 / 60f); }));
	}
}

public class PopUpTests : GameTest {
	[Fact]
	public void ThePressReportsYesAndDestroysThePopUp() {
		MNDialogResult? result = null;
		MNAndroidMessage android = MNAndroidMessage.Create("Title", "Message");
		android.OnComplete = r => result = r;
		Assert.Equal("Ok", android.ok);
		MNAndroidNative.PressButton();
		Assert.Equal(MNDialogResult.YES, result);
		// Unity's equality makes a destroyed object compare equal to null.
		Assert.True(android == null);

		result = null;
		MNIOSMessage ios = MNIOSMessage.Create("Title", "Message", "Sure");
		ios.OnComplete = r => result = r;
		// The iOS pop-up takes its button text from the third argument, while the Android one
		// defaults to "Ok".
		Assert.Equal("Sure", ios.ok);
		MNIOSNative.PressButton();
		Assert.Equal(MNDialogResult.YES, result);
		Assert.True(ios == null);
	}
}

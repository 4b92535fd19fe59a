/*
 * Tests for the card bonus game that follows a slot win. The constructor loads the lobby, enters
 * the slot level, credits a win of 100, then loads the card game and runs one frame so its
 * start-up code has run before any test reads the screen. Guess taps a button and waits half a
 * second, long enough for the card to turn and the result to show. The colour helpers derive the
 * right and wrong buttons from the dealt card's suit.
 */
using UnityEngine;
using Xunit;

public class CardGameTests : GameTest {
	public CardGameTests() {
		Engine.Load("Lobby");
		// The Take assertions later expect this slot level to be the one loaded again.
		GameManager.Instance.GoToScene = Levels.Slot;
		// A slot win of 100, credited by AddCoins as the slot level does.
		Engine.Load(Levels.Slot);
		GameHandler.Instance.AddCoins(100, false, 5);
		Engine.Load("CardGame");
		Engine.Frame(1 / 60f);
	}

	static string Suit { get { return Card.Instance.Definition.Symbol; } }
	/// <summary>
	/// Hearts and diamonds map to the red button and any other suit to the black one, so a "Spade"
	/// card gives "BUBlack" here and "BURed" as the wrong colour.
	/// </summary>
	static string RightColour { get { return Suit == "Heart" || Suit == "Diamond" ? "BURed" : "BUBlack"; } }
	static string WrongColour { get { return RightColour == "BURed" ? "BUBlack" : "BURed"; } }

	static void Guess(string button) {
		Levels.Tap(button);
		Levels.Run(0.5f);
	}

	[Fact]
	public void RightColourDoublesTheWin_OnlyTakeWorksTillTheNextDeal_TakeAddsTheWin() {
		Assert.Equal(GAME_STATE.BONUS_UP_GAME, GameStates.currentState);
		Assert.Equal(new[] { "100", "200", "400" }, new[] { Levels.Text("WinText"), Levels.Text("X2Text"), Levels.Text("X4Text") });
		// Before a guess the preview texts show the win doubled and quadrupled, and the card
		// stands at 180 degrees.
		Assert.Equal(180, Card.Instance.transform.eulerAngles.y);
		Card dealt = Card.Instance;
		Levels.Tap(RightColour);
		Levels.Run(0.1f);
		// 0.1 s into the guess the tapped button is still scaled up as a press effect.
		Assert.True(GameObject.Find(RightColour).transform.localScale.x > 1.05f);
		Levels.Run(0.4f);
		Assert.Equal(0, Card.Instance.transform.eulerAngles.y);
		Assert.Equal("200", Levels.Text("WinText"));
		Assert.Equal("Win", GameObject.Find("WinLose").GetComponent<SpriteRenderer>().sprite.name);
		// The doubled win is also saved under tempSlotWinValue.
		Assert.Equal(200, PlayerPrefs.GetFloat("tempSlotWinValue"));
		Assert.Equal("SD_CARD_CORRECT_GUESS", Clip("SoundHandler"));
		// A second guess before the next deal leaves the win unchanged.
		Guess(WrongColour);
		Assert.Equal("200", Levels.Text("WinText"));
		Levels.Run(1.5f);
		// By 2 s after the first guess the dealt card has been destroyed, so the Unity bool check
		// is false.
		Assert.False(dealt);
		Assert.Equal("200", Levels.Text("WinText"));

		Guess("BUTake");
		Assert.Equal(Levels.Slot, Application.loadedLevelName);
		Assert.False(GameManager.Instance.isBonusUpWin);
		// 1,000 launch coins plus the final win of 200 gives 1,200.
		Assert.Equal(1200, PlayerPrefs.GetFloat("sTotalCoins"));
		Assert.Equal("1,200", Levels.Text("CoinText"));
	}

	[Fact]
	public void RightSuitQuadruplesTheWin() {
		Guess("BU" + Suit);
		Assert.Equal("400", Levels.Text("WinText"));
	}

	[Fact]
	public void AWrongGuessLosesTheWin_TakeThenTakesTheSlotWinBack() {
		Guess(WrongColour);
		Assert.Equal("0", Levels.Text("WinText"));
		Assert.Equal("Lose", GameObject.Find("WinLose").GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal("SD_CARDS_WRONG_GUESS", Clip("SoundHandler"));

		Guess("BUTake");
		Assert.Equal(Levels.Slot, Application.loadedLevelName);
		Assert.True(GameManager.Instance.isBonusUpWin);
		// The 100 credited in the constructor is gone, so the coins drop back to the launch value
		// of 1,000.
		Assert.Equal("1,000", Levels.Text("CoinText"));
		Assert.Equal(0, PlayerPrefs.GetFloat("slotWinValue"));
	}
}

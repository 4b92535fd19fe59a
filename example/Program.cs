// The start: plays the engine's part for one short session, frame by frame, and prints what a player
// would see, read from the game's own objects.
using System;
using UnityEngine;

Levels.Register();
Engine.Load("Lobby");
// A second of frames lets the lobby's Start, Update and coroutines run before anything is printed.
Levels.Run(1);
GameManager manager = GameManager.Instance;
Console.WriteLine("Lobby: music " + Music() + "; top bar y " + GameObject.Find("UpHUD").transform.position.y + ", bottom bar y " + GameObject.Find("DownHUD").transform.position.y);

// These are set before Instantiate, because Instantiate calls the clone's Awake at once.
manager.GoToScene = Levels.Slot;
manager.slotIndex = 0;
UnityEngine.Object.Instantiate(Levels.LoadingHandler());
// One frame runs the clone's Start, which the next line's state reflects.
Engine.Frame(1 / 60f);
Console.WriteLine("Loading page: state " + GameStates.currentState + ", isLoadingPageEnable " + manager.isLoadingPageEnable);
while (GameObject.Find("LoadingPage") != null) Engine.Frame(1 / 60f);
Console.WriteLine("Loaded " + Application.loadedLevelName + ": bar " + GUI.lastLabel + ", music " + Music() + ", isLoadingPageEnable " + manager.isLoadingPageEnable);

Console.WriteLine("Slot: coins " + Levels.Text("CoinText") + ", level " + Levels.Text("LevelText") + ", experience " + Levels.Text("ExpText"));
GameHandler.Instance.AddCoins(500, true, 5);
GameHandler.Instance.AddExperience(1000);
Levels.Run(0.5f);
// This is the AudioSource that Slot1 added to GameHandler's object.
AudioSource counting = GameHandler.Instance.audio;
Console.WriteLine("Counting up: coins " + Levels.Text("CoinText") + ", sound playing " + counting.isPlaying + " at volume " + counting.volume + "; level-up popup showing " + EffectHandler.Instance.winEffectText[1].activeSelf);
Levels.Run(14);
Console.WriteLine("Slot: coins " + Levels.Text("CoinText") + ", level " + Levels.Text("LevelText") + ", experience " + Levels.Text("ExpText"));

// LoadLevel only records the name; the first frame of Run ends with Engine.Load, and the rest run
// the card game's Start and Updates.
Application.LoadLevel("CardGame");
Levels.Run(0.1f);
CardDefinition card = Card.Instance.Definition;
Console.WriteLine("Card game: win " + Levels.Text("WinText") + ", x2 " + Levels.Text("X2Text") + ", x4 " + Levels.Text("X4Text") + "; card dealt " + card.Text + " of " + card.Symbol + ", face down at y " + Card.Instance.transform.eulerAngles.y);
Levels.Tap("BURed");
Levels.Run(0.6f);
Console.WriteLine("Guessed red: card at y " + Card.Instance.transform.eulerAngles.y + ", win " + Levels.Text("WinText") + ", " + GameObject.Find("WinLose").GetComponent<SpriteRenderer>().sprite.name);
Levels.Tap("BUTake");
Levels.Run(0.5f);
Console.WriteLine("Take: back in " + Application.loadedLevelName + ", coins " + Levels.Text("CoinText"));

manager.RequestToShowAds(1, 0.5f);
Levels.Run(1);
MNAndroidMessage popUp = MNAndroidMessage.Create("Casino", "Thanks for playing!");
// OnComplete must be set before PressButton, which finds the object named AndroidPopUp and sends
// it onPopUpCallBack with "0".
popUp.OnComplete = result => Console.WriteLine("Dialog result: " + result);
MNAndroidNative.PressButton();
// Destroy removes an object from Engine.objects, so Find returns null once the popup is destroyed.
Console.WriteLine("Popup object gone: " + (GameObject.Find("AndroidPopUp") == null));

static string Music() {
	AudioSource music = GameManager.Instance.BGSoundTransform.audio;
	// This needs an AudioSource with a clip on the music object; SoundManager's Play adds the
	// source if missing and sets its clip.
	return music.clip.name + (music.isPlaying ? " playing" : " stopped") + (music.loop ? ", looping" : "");
}

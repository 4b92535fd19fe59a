// The stand-in for the game's scene files, which are not written: each level's objects built with the
// game's classes, their serialized fields set as the scene would set them. Art and clips are blank.
using System.Reflection;
using UnityEngine;

/// <summary>
/// Each builder below is stored in Engine.levels under its level name, and Engine.Load destroys the
/// objects not kept, runs the builder and only then calls the queued Awakes, so a builder only
/// creates objects and sets fields, and their order does not matter to Awake.
/// </summary>
public static class Levels {
	/// <summary>
	/// Program sets this name as GameManager.GoToScene before loading; Register maps it to Slot1.
	/// </summary>
	public const string Slot = "Slot1";

	public static void Register() {
		// Engine.Load indexes this dictionary by name, so loading a level that was never
		// registered throws KeyNotFoundException.
		Engine.levels["Lobby"] = Lobby;
		Engine.levels[Slot] = Slot1;
		Engine.levels["CardGame"] = CardGame;
	}

	// Sets a serialized field, private ones included.
	public static T Set<T>(T target, string field, object value) {
		// GetField looks on the runtime type only, so a misspelled name, or a private field
		// declared in a base class, gives null and a NullReferenceException here; returning target
		// lets calls nest, as in Set(Add<SoundHandler>(...), ...).
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
		return target;
	}

	static T Add<T>(string name) where T : Component {
		// The GameObject constructor puts the object into Engine.objects; AddComponent queues
		// Awake while a level is loading and calls it at once otherwise.
		return new GameObject(name).AddComponent<T>();
	}

	static void Lobby() {
		GameManager manager = Add<GameManager>("GameManager");
		// BGSoundTransform is the GameManager's own object, which RequestToReplaceSound plays
		// music on and Program's Music() reads back.
		manager.gameObject.AddComponent<BGSoundController>();
		manager.BGSoundTransform = manager.transform;
		Set(Add<SoundHandler>("SoundHandler"), "effectSoundTransform", new GameObject("EffectSound").transform);
		LobbyEffectHandler bars = Add<LobbyEffectHandler>("LobbyEffectHandler");
		Set(bars, "UpHUD", new GameObject("UpHUD"));
		Set(bars, "DownHUD", new GameObject("DownHUD"));
		// gameConfigs' Awake sets gameConfigs.mee to this object once the queued Awakes run.
		Add<gameConfigs>("gameConfigs");
	}

	// What the lobby's slot button instantiates: a LoadingHandler holding the LoadingPage prefab.
	public static GameObject LoadingHandler() {
		// Prefab removes the object from Engine.objects, so AddComponent on it runs no Awake and
		// Find cannot see it until Instantiate copies it.
		GameObject page = Engine.Prefab("LoadingPage");
		LoadingPage loadingPage = page.AddComponent<LoadingPage>();
		Set(loadingPage, "loadingBG", page.AddComponent<GUITexture>());
		Set(loadingPage, "LoadingBar", new Texture2D[] { new Texture2D(), new Texture2D() });
		Set(loadingPage, "fontStyle", new GUIStyle());
		GameObject handler = Engine.Prefab("LoadingHandler");
		// Instantiate maps only references to the handler's own object and components onto the
		// clone, so the clone's LoadingPage field still holds this same page prefab.
		Set(handler.AddComponent<LoadingHandler>(), "LoadingPage", page);
		return handler;
	}

	static void Slot1() {
		GameHandler game = Add<GameHandler>("GameHandler");
		game.gameObject.AddComponent<AudioSource>();
		Set(game, "coinText", Add<TextMesh>("CoinText"));
		Set(game, "expText", Add<TextMesh>("ExpText"));
		Set(game, "levelText", Add<TextMesh>("LevelText"));
		Set(game, "expBar", Add<SpriteRenderer>("ExpBar"));
		Set(game, "expBarMaxValue", 1f);
		Set(game, "audioInfo", new AudioInfo[] { new AudioInfo { clipName = "Counting", audioVolume = 50, audioClip = new AudioClip() } });
		GameObject bigWin = new GameObject("BigWin"), levelUp = new GameObject("LevelUp");
		// Both popups start hidden; EffectHandler shows one for two seconds, and Find skips
		// inactive objects.
		bigWin.SetActive(false);
		levelUp.SetActive(false);
		// RequestToShowPopUp treats index 1 as the level-up popup and any other index as a win,
		// which is why LevelUp sits second.
		Add<EffectHandler>("EffectHandler").winEffectText = new GameObject[] { bigWin, levelUp };
		Add<SlotsHandler>("SlotsHandler");
		Set(Add<SoundHandler>("SoundHandler"), "effectSoundTransform", new GameObject("EffectSound").transform);
		Add<gameConfigs>("gameConfigs");
	}

	// World units of 100 pixels, centred on the 1280 x 720 screen.
	static void CardGame() {
		Camera camera = Add<Camera>("Main Camera");
		// Worked through ScreenToWorldPoint: y spans (0/720*2-1)*3.6 = -3.6 to 3.6, and x spans
		// ±3.6*1280/720 = ±6.4.
		camera.orthographicSize = 3.6f;
		CardGameHandler handler = camera.gameObject.AddComponent<CardGameHandler>();
		// Card.Instance finds this scene object, which is how Program reads the dealt card.
		Set(handler, "cardObject", Add<Card>("Card").gameObject);
		Set(handler, "WLObject", Add<SpriteRenderer>("WinLose"));
		// These sprite names are what Program prints after a guess.
		Set(handler, "WLTexture", new Sprite[] { new Sprite { name = "Win" }, new Sprite { name = "Lose" } });
		Set(handler, "UITextMesh", new TextMesh[] { Add<TextMesh>("WinText"), Add<TextMesh>("X2Text"), Add<TextMesh>("X4Text") });
		FunctionType[] functions = { FunctionType.BUTake, FunctionType.BURed, FunctionType.BUBlack, FunctionType.BUHeart, FunctionType.BUDiamond, FunctionType.BUSpade, FunctionType.BUClub };
		ButtonInfo[] buttons = new ButtonInfo[functions.Length];
		for (int i = 0; i < functions.Length; i++) {
			GameObject button = Add<SpriteRenderer>(functions[i].ToString()).gameObject;
			button.AddComponent<BoxCollider2D>();
			// Buttons sit 1.5 apart from x -4.5, so BUTake is at -4.5, BURed at -3 and BUClub at
			// 4.5, all at y -2.5; each 1 x 1 BoxCollider2D is what Physics2D.Raycast's point test
			// hits.
			button.transform.position = new Vector3(i * 1.5f - 4.5f, -2.5f, 0);
			buttons[i] = new ButtonInfo { sprite = button, functionType = functions[i] };
		}
		Set(handler, "buttonInfo", buttons);
		Set(Add<SoundHandler>("SoundHandler"), "effectSoundTransform", new GameObject("EffectSound").transform);
	}

	// A finger down on the named object's place on the screen, then up.
	public static void Tap(string name) {
		Vector3 p = GameObject.Find(name).transform.position;
		// Worked example: BURed at (-3, -2.5) is pressed at screen (640 - 300, 360 - 250) = (340,
		// 110).
		Input.touches = new Touch[] { new Touch { phase = TouchPhase.Began, position = new Vector2(640 + p.x * 100, 360 + p.y * 100) } };
		// Began and Ended each get a frame, so Update sees the press and the release separately;
		// the empty array afterwards leaves later frames with no touch.
		Engine.Frame(1 / 60f);
		Input.touches[0].phase = TouchPhase.Ended;
		Engine.Frame(1 / 60f);
		Input.touches = new Touch[0];
	}

	public static void Run(float seconds) {
		// The loop runs about 60 frames per second asked for; float rounding of t decides whether
		// one last step runs.
		for (float t = 0; t < seconds; t += 1 / 60f) Engine.Frame(1 / 60f);
	}

	public static string Text(string name) {
		// This throws if no active object has that name or if it has no TextMesh.
		return GameObject.Find(name).GetComponent<TextMesh>().text;
	}
}

// The start's scenes, built as the game's Unity scenes hold them: the objects and components that
// the scripts find by name or are handed, wired as their fields expect, with blank sprites for
// art. The first scene makes the managers, which are kept across scenes. Command is a player's
// typed input.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	public static void Start()
	{
		// Reset also destroys the managers that were kept across scenes, so the destroyed
		// GameManager._obj tests false and Intro builds a fresh set.
		Engine.Reset();
		Engine.AddScene("IntroScene", Intro);
		Engine.AddScene("MatchSelection", MatchSelection);
		Engine.AddScene("IND", Game);
		// The game-over and help scenes hold only the camera and the ButtonHandler that every
		// scene gets.
		Engine.AddScene("GameOverScene", () => Menu(null));
		Engine.AddScene("HelpScene", () => Menu(null));
		Application.LoadLevel("IntroScene");
		// LoadLevel only records the scene. The first frame builds and wakes it at its end, and
		// the second runs each behaviour's Start and first Update.
		Engine.Run(2 * Engine.step);
	}

	// A ButtonHandler button with its argument ("PlayGame 3", "MoreGamesButtonClick 2" for the
	// button named "2"), or tap, wait SECONDS, background, offline, online.
	public static void Command(string line)
	{
		string[] words = line.Split(' ');
		switch (words[0])
		{
			case "tap": Engine.Tap(); break;
			// wait runs SECONDS / step frames, rounded, so "wait 1" is 60 frames. It returns
			// without adding the two frames that follow the other commands.
			case "wait": Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture)); return;
			// This reaches every enabled behaviour on an active object that has an
			// OnApplicationPause with one parameter.
			case "background": Engine.Send("OnApplicationPause", true); break;
			// This only flips the flag that ThirdParties.IsInternetAvailable returns.
			case "offline": ThirdParties.i.b_isInternetOn = false; break;
			case "online": ThirdParties.i.b_isInternetOn = true; break;
			default: Press(words); break;
		}
		// Two frames, so that a scene the command loads has started.
		Engine.Run(2 * Engine.step);
	}

	static void Press(string[] words)
	{
		// DeclaredOnly limits commands to the public instance methods ButtonHandler itself
		// declares, so inherited ones such as Invoke are not commands.
		MethodInfo button = typeof(ButtonHandler).GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
		if (button == null) { Console.WriteLine("unknown command: " + words[0]); return; }
		try
		{
			// Each parameter is filled from the second word. An int is parsed, a GameObject is
			// looked up by name among active objects (so "MoreGamesButtonClick 2" finds the button
			// named "2" only while its panel is active), and anything else gets the word itself. A
			// missing word throws inside the try and prints as an error.
			object[] args = button.GetParameters().Select(p => p.ParameterType == typeof(int) ? int.Parse(words[1])
				: p.ParameterType == typeof(GameObject) ? GameObject.Find(words[1]) : (object)words[1]).ToArray();
			// An exception thrown by the button arrives wrapped in a TargetInvocationException,
			// which is why the catch prints the inner message.
			button.Invoke(ButtonHandler._obj, args);
		}
		catch (Exception e) { Console.WriteLine("error: " + (e.InnerException ?? e).Message); }
	}

	// The scene's name and its active texts.
	public static string State()
	{
		// Only enabled Text components on active objects are listed, in the order their objects
		// were created, so a hidden text drops out of the output.
		return "[" + Application.loadedLevelName + "] " + string.Join(" | ", UnityEngine.Object.FindObjectsOfType<Text>().Select(t => t.text));
	}

	/// <summary>
	/// x and y are local to the parent. A Text is added whenever text is given, even "", which
	/// shows as a blank entry in State.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, string text = null)
	{
		GameObject go = new GameObject(name);
		if (parent) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, 0);
		if (text != null) go.AddComponent<Text>().text = text;
		return go;
	}

	/// <summary>
	/// Deactivating an object before the scene's wake pass means it gets no Awake or Update until
	/// something calls SetActive(true) on it.
	/// </summary>
	static GameObject Hidden(GameObject go)
	{
		go.SetActive(false);
		return go;
	}

	static GameObject Prefab(string name)
	{
		// The prefab leaves the object list, so it never runs, cannot be found and survives scene
		// loads. Only its Instantiate copies act.
		return Engine.Asset(Make(name));
	}

	static TweenPosition Tween(GameObject go, float fromX, float fromY, float toX, float toY)
	{
		TweenPosition tween = go.AddComponent<TweenPosition>();
		// The object is moved to the start point, so a tween that is left disabled keeps it there
		// until it is played.
		tween.from = go.transform.localPosition = new Vector3(fromX, fromY, 0);
		tween.to = new Vector3(toX, toY, 0);
		return tween;
	}

	static Sprite[] Sprites(string name, int count)
	{
		// The names run from 1, e.g. "tail 1" to "tail 5" for a count of 5.
		return Enumerable.Range(1, count).Select(n => new Sprite { name = name + " " + n }).ToArray();
	}

	static AudioSource Sound(GameObject managers, string name)
	{
		// The sources are children of Managers, so they persist with it across scene loads.
		return Make(name, managers).AddComponent<AudioSource>();
	}

	static GameObject SoundButton()
	{
		// The order of the children matters: SoundManagaer.toggleSoundButton treats child 0 as on
		// and child 1 as off.
		GameObject button = Make("SoundButton");
		Make("on", button, text: "sound on");
		Make("off", button, text: "sound off");
		return button;
	}

	// Every scene has a main camera and the ButtonHandler that its buttons call.
	static ButtonHandler Menu(GameObject soundContainer)
	{
		Make("Main Camera").AddComponent<Camera>().gameObject.AddComponent<SetViewPort>();
		ButtonHandler buttons = Make("ButtonHandler").AddComponent<ButtonHandler>();
		buttons.soundContainer = soundContainer;
		return buttons;
	}

	static void Intro()
	{
		// The managers are built only when none exist. Their fields are filled here, before the
		// scene's wake pass, so SoundManagaer.Awake finds every source when it applies the mute
		// setting.
		if (!GameManager._obj)
		{
			GameObject managers = Make("Managers");
			managers.AddComponent<GameManager>();
			ThirdParties services = managers.AddComponent<ThirdParties>();
			for (int n = 1; n <= 3; n++) services.moreGamesList.Add(new MoreGame { game_link = "https://example.com/games/" + n });
			SoundManagaer sounds = managers.AddComponent<SoundManagaer>();
			sounds.introMusic = Sound(managers, "intro music");
			sounds.gameOverMusic = Sound(managers, "game over music");
			sounds.inGameBGSound = Sound(managers, "in-game music");
			sounds.crowdSound = Sound(managers, "crowd");
			sounds.ballHitSound = Sound(managers, "ball hit");
			sounds.bowledSound = Sound(managers, "bowled");
			sounds.monkeyCatchSound = Sound(managers, "monkey catch");
			sounds.mileStoneSound = Sound(managers, "milestone");
		}
		ButtonHandler buttons = Menu(SoundButton());
		buttons.moreGames = Make("MoreGames");
		// The tween is disabled, so the panel waits 800 units below until TweenY plays it.
		Tween(buttons.moreGames, 0, -800, 0, 0).enabled = false;
		buttons.moreGames.AddComponent<TweenY>();
		// The buttons are named "1" to "3", one for each moreGamesList entry above.
		for (int n = 1; n <= 3; n++) Make(n.ToString(), buttons.moreGames);
	}

	static void MatchSelection()
	{
		ButtonHandler buttons = Menu(SoundButton());
		buttons.SelectTeamText = Make("SelectTeamText", text: "SELECT TEAM");
		// The text starts inactive, so State does not list it and GameObject.Find cannot reach it.
		buttons.SelectMatchText = Hidden(Make("SelectMatchText", text: "SELECT MATCH"));
		GameObject logo = Make("GameLogo");
		// The RectTransform replaces the Transform, so it has to come before Tween, which sets the
		// position on the current transform.
		logo.AddComponent<RectTransform>();
		// This tween is left enabled, so the logo slides from x -714 to 0 over the default 0.5 s
		// as the scene starts.
		Tween(logo, -714, 24, 0, 24);
		logo.AddComponent<TweenX>();
	}

	// The run zones stack 6, 4 and 2 runs from the top at the screen's right edge, where the Six,
	// Three and Two strokes arrive; the monkey swings on the way.
	static void RunZone(GameObject container, int runs, float y, float height)
	{
		// With these sizes the zones touch without gaps: the 6-run zone spans y 0.9 to 6.0, the
		// 4-run zone −1.4 to 0.9, and the 2-run zone −7.0 to −1.4.
		GameObject zone = Make("Runs" + runs, container, 0, y);
		zone.AddComponent<Collider2D>().size = new Vector2(1, height);
		zone.AddComponent<RunsController>().runs = runs;
	}

	static void Game()
	{
		// The game's ButtonHandler gets no sound container; the game's sound button goes to
		// PlayerController.SoundHandler below.
		Menu(null);
		GameObject player = Make("Player", null, -5, -2);
		player.AddComponent<Animator>();
		player.AddComponent<PlayerSelection>().players = "IND PAK AUS ENG NZ SA SL WI".Split(' ').Select(team => Hidden(Make("Player_" + team, player))).ToArray();
		PlayerController game = player.AddComponent<PlayerController>();
		game.tailSprites = Sprites("tail", 5);
		game.tailOnBranch = Make("TailOnBranch", null, 3, 3.5f);
		game.tailOnBranch.AddComponent<SpriteRenderer>();
		game.Monkey = Make("Monkey", null, 3, 2);
		game.Monkey.AddComponent<Animator>();
		game.Monkey.AddComponent<MonkeyAnimation>();
		game.Monkey.AddComponent<Collider2D>().size = new Vector2(0.8f, 1.2f);
		CatchController monkeyCatch = game.Monkey.AddComponent<CatchController>();
		monkeyCatch._ball = Prefab("MonkeyBall");
		monkeyCatch._ball.AddComponent<Rigidbody2D>();
		monkeyCatch._object = Make("MonkeyHand", game.Monkey, -0.3f, 0);
		game.Tail = Make("Tail", game.Monkey);
		game.ScoreBoard = Make("ScoreBoard", null, -0.4f, 4);
		// There are six digit places, 0.4 apart starting at x −0.4, and only the first is active.
		// Each place holds ten hidden children named "0" to "9", so a digit's child index equals
		// its value.
		for (int place = 0; place < 6; place++)
		{
			GameObject digits = Make("Digits" + place, game.ScoreBoard, 0.4f * place, 0);
			digits.SetActive(place == 0);
			for (int n = 0; n < 10; n++) Hidden(Make(n.ToString(), digits));
		}
		GameObject ball = Prefab("Ball");
		ball.AddComponent<BallMovement>();
		ball.AddComponent<DestroyObj>();
		game.ballObject_Bowl = new GameObject[] { ball };
		game.ballObject_Bat = Prefab("BallHit");
		game.ballObject_Bat.AddComponent<Rigidbody2D>();
		// Copies are named "BallHit(Clone)", the name RunsController checks for.
		game.ballObject_Bat.AddComponent<Collider2D>().size = new Vector2(0.2f, 0.2f);
		// The empty texts show as blank entries in State until the game sets them.
		game.scoreText = Make("ScoreText", text: "");
		game.bestScoreText = Make("BestScoreText", text: "");
		game.wicketsLeftText = Make("WicketsLeftText", text: "");
		game.HighScore_popup = Make("HighScore_popup");
		game.HighScore_popup.AddComponent<Animator>();
		game.pauseScreen = Hidden(Make("PauseScreen", text: "PAUSED"));
		game.SoundHandler = SoundButton();
		game.RunsText = Make("RunsText");
		game.SlideBanner = Make("SlideBanner", null, 0, 4);
		SlideShow show = game.SlideBanner.AddComponent<SlideShow>();
		show._sprites = Sprites("slide", 3);
		GameObject slide = Make("Slide", game.SlideBanner);
		slide.AddComponent<SpriteRenderer>().sprite = show._sprites[0];
		// The slide moves from x −12 to 0 over 0.5 s. When it ends, the stub tween sends
		// SlideShowCompleted, with the slide, to SlideBanner.
		TweenPosition slideIn = Tween(slide, -12, 0, 0, 0);
		slideIn.eventReceiver = game.SlideBanner;
		slideIn.callWhenFinished = "SlideShowCompleted";
		game.tapToplay = Make("TapToPlay");
		// Disabled, so the prompt waits at y −8 until TweenY plays it up to −1.
		Tween(game.tapToplay, 0, -8, 0, -1).enabled = false;
		game.tapToplay.AddComponent<TweenY>();
		game.Fireworks = new GameObject[] { Prefab("Fireworks1"), Prefab("Fireworks2") };
		foreach (GameObject fireworks in game.Fireworks) fireworks.AddComponent<DestroyObj>();
		Make("FireworksPosition");
		game.Runs_container_new = Make("Runs_container_new");
		GameObject runs = Make("Runs_container");
		RunZone(runs, 6, 3.45f, 5.1f);
		RunZone(runs, 4, -0.25f, 2.3f);
		RunZone(runs, 2, -4.2f, 5.6f);
		// These texts are active from the start, so State lists "SIX" and "FOUR" throughout the
		// game scene.
		Make("SIX_TXT", text: "SIX").AddComponent<Animator>();
		Make("FOUR_TXT", text: "FOUR").AddComponent<Animator>();
		Make("PauseButton", null, 7, 4).AddComponent<ButtonWiggle>();
	}
}

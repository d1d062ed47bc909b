// The host's part: scenes are not written here, so this lays out the objects each scene of the game
// holds, with the components and the public field values the scene would give them.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects by hand and returns the object named GameEngine, on which Program
/// looks up the scene's handlers.
/// </summary>
public static class Scenes {

	/// <summary>
	/// Lays out the scene of that name, as the engine does once Application.LoadLevel loaded it.
	/// </summary>
	public static GameObject Build(string scene) {
		// Four names map to fixed layouts. Any other name is taken as a level, and its number is
		// the text after the five letters of "Level". For example, "Level1" becomes Substring(5) =
		// "1", which parses to 1. If that remainder is not a number, int.Parse throws.
		switch (scene) {
			case "MainMenu": return MainMenu();
			case "HighScore": return HighScore();
			case "GlobalHighScore": return GlobalHighScore();
			case "LevelFinished": return LevelFinished();
			// Every level gets the same four kid prefabs in this order, and Level spaces its
			// last-kid position by their count.
			default: return Level(int.Parse(scene.Substring("Level".Length)),
				Kid<Boy01>("boy01_head"), Kid<Girl02>("girl02_head"), Kid<Boy04>("boy04_head"), Kid<Girl22>("girl22_0"));
		}
	}

	/// <summary>
	/// Passing false to SetParent keeps the local transform values as set. The active flag is
	/// applied last, so a panel made with false starts hidden until the game's code shows it.
	/// </summary>
	public static GameObject Make(string name, Transform parent = null, bool active = true) {
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent, false);
		go.SetActive(active);
		return go;
	}

	/// <summary>
	/// Each label is a child object holding one Text, which is what Program's Show prints for the
	/// panel and its rows.
	/// </summary>
	public static Text Label(string name, Transform parent) {
		return Make(name, parent).AddComponent<Text>();
	}

	/// <summary>
	/// Program calls this first and then steps the loop until the loaded level is MainMenu.
	/// </summary>
	public static void Splash() {
		GameObject music = Make("Music");
		music.tag = "MusicPlayer";
		music.AddComponent<AudioSource>().Play();
		music.AddComponent<DontDestroy>();
		// The splash component waits with timeToDisplay set to 2.
		Make("Splash").AddComponent<GameSplashAndInit>().timeToDisplay = 2;
	}

	public static GameObject MainMenu() {
		GameObject engine = Make("GameEngine");
		engine.AddComponent<GameNavigation>();
		Transform canvas = Make("Canvas").transform;
		engine.AddComponent<AwardExtraLifeHandler>().extraLifeAwardWindow = Make("ExtraLifeAwardWindow", canvas, false);
		MusicPlayControl music = engine.AddComponent<MusicPlayControl>();
		music.playButton = Make("PlayButton", canvas);
		music.muteButton = Make("MuteButton", canvas);
		LevelLoadingHandler levels = engine.AddComponent<LevelLoadingHandler>();
		levels.unlockLevelPanel = Make("UnlockLevelPanel", canvas, false);
		Label("LevelText", levels.unlockLevelPanel.transform);
		levels.notEnoughCurrencyPanel = Make("NotEnoughCurrencyPanel", canvas, false);
		// Only levels 2 to 6 get a button, each with a LockImage child and a LevelLockDisplay
		// holding its number. Level 1 has no button here.
		for (int level = 2; level <= 6; level++) {
			GameObject button = Make("Level" + level + "Button", canvas);
			Make("LockImage", button.transform);
			button.AddComponent<LevelLockDisplay>().level = level;
		}
		return engine;
	}

	/// <summary>
	/// A kid prefab: the animation script on its root, the part it moves, and on that part the head
	/// that Figgo bounces on.
	/// </summary>
	public static GameObject Kid<T>(string partName) where T : Component, new() {
		// The prefab is named after the script type; for example, Boy01 gives a prefab named
		// "Boy01".
		GameObject kid = Engine.Prefab(typeof(T).Name);
		kid.AddComponent<T>();
		GameObject part = Make(partName, kid.transform);
		// A kinematic body is not sped up by gravity, so the kid's part stays at its height.
		part.AddComponent<Rigidbody2D>().isKinematic = true;
		GameObject head = Make("Head", part.transform);
		head.tag = "Head";
		// The head sits 1.5 units above its part, with a 1 by 0.5 collider. Program's Play finds
		// it by the Head tag and bounces Figgo when their bounds overlap while Figgo falls.
		head.transform.localPosition = new Vector3(0, 1.5f, 0);
		Collider2D hair = head.AddComponent<Collider2D>();
		hair.size = new Vector2(1, 0.5f);
		hair.sharedMaterial = new PhysicsMaterial2D("hair");
		return kid;
	}

	/// <summary>
	/// A level: the scrolling game position carrying the camera, the background and the kid
	/// spawner; the GameEngine object with the game's handlers; the UI; and Figgo from its prefab.
	/// </summary>
	public static GameObject Level(int level, params GameObject[] kids) {
		GameObject gamePosition = Make("GamePosition");
		gamePosition.AddComponent<Rigidbody2D>().isKinematic = true;
		// The game position moves right at 2 units a step, carrying the camera and the spawner
		// with it.
		gamePosition.AddComponent<StartMover>().velocity = new Vector2(2, 0);
		GameObject cameraObject = Make("Main Camera", gamePosition.transform);
		cameraObject.tag = "MainCamera";
		cameraObject.transform.localPosition = new Vector3(0, 0, -10);
		Camera camera = cameraObject.AddComponent<Camera>();
		BackgroundParallaxer background = Make("Background", cameraObject.transform).AddComponent<BackgroundParallaxer>();
		background.followed = gamePosition;
		background.parallaxSpeed = 0.5f;
		background.startPosAfterLoop = 1;
		background.tiles = new GameObject[] { Tile("Hills"), Tile("Town"), Tile("Park") };
		KidSpawner spawner = Make("KidSpawner", gamePosition.transform).AddComponent<KidSpawner>();
		// The first kid appears 8 units ahead of the game position. That 8 is repeated in
		// lastKidPosX below.
		spawner.transform.localPosition = new Vector3(8, -3, 0);
		spawner.gamePosition = gamePosition.transform;
		spawner.spaceBetweenKids = 3.26f;
		spawner.kids = kids;

		Transform canvas = Make("Canvas").transform;
		GameObject engine = Make("GameEngine");
		engine.AddComponent<GameNavigation>();
		engine.AddComponent<InGameUserInteraction>();
		engine.AddComponent<AdsHandler>();
		engine.AddComponent<LevelFinishHandler>().level = level;
		ScoreHandler score = engine.AddComponent<ScoreHandler>();
		score.scoreText = Label("ScoreText", canvas).gameObject;
		score.endGamePanel = Make("EndGamePanel", canvas, false);
		score.endGameHighScorePanel = Make("EndGameHighScorePanel", canvas, false);
		// The high-score panel holds its own ScoreText and the NameInput, which Program fills with
		// "Player 1!" before calling StoreAndShowNewHighScore.
		Label("ScoreText", score.endGameHighScorePanel.transform);
		score.highScoreName = Label("NameInput", score.endGameHighScorePanel.transform);
		RewardHandler rewards = engine.AddComponent<RewardHandler>();
		rewards.rewardPanel = Make("RewardPanel", canvas);
		rewards.remainingText = Label("RemainingText", rewards.rewardPanel.transform).gameObject;
		rewards.rewards = new List<GameObject> { Wings() };
		LifeHandler life = engine.AddComponent<LifeHandler>();
		life.extraLifePanel = Make("ExtraLifePanel", canvas, false);
		life.extraLivesText = Label("ExtraLivesText", life.extraLifePanel.transform).gameObject;
		life.extraLifeImage = Make("ExtraLifeImage", canvas, false);
		life.fixedCamera = camera;
		life.gamePosition = gamePosition;
		// With four kids spaced 3.26 apart, this gives 8 + 3.26 × 3 = 17.78.
		life.lastKidPosX = 8 + spawner.spaceBetweenKids * (kids.Length - 1);
		// life.figgo keeps the prefab. The Figgo in play is the instance placed at (6, 4, 0).
		life.figgo = Figgo(camera);
		Object.Instantiate(life.figgo, new Vector3(6, 4, 0), Quaternion.identity);
		return engine;
	}

	static GameObject Tile(string name) {
		GameObject tile = Engine.Prefab(name);
		// Each background tile is 20 by 10 units.
		tile.AddComponent<SpriteRenderer>().size = new Vector3(20, 10, 0);
		return tile;
	}

	static GameObject Figgo(Camera camera) {
		GameObject figgo = Engine.Prefab("Figgo");
		figgo.tag = "Figgo";
		figgo.AddComponent<Rigidbody2D>();
		figgo.AddComponent<Collider2D>();
		FiggoController controller = figgo.AddComponent<FiggoController>();
		// Start sets Figgo's velocity to this push, the same (2, 0) as the game position's mover.
		controller.startPush = new Vector2(2, 0);
		controller.fixedCamera = camera;
		controller.pushForce = 5;
		// The baby prefab is created at Figgo's position on each head contact.
		controller.babyPrefab = Engine.Prefab("Baby");
		controller.babyPrefab.tag = "Baby";
		return figgo;
	}

	static GameObject Wings() {
		GameObject wings = Engine.Prefab("WingsReward");
		wings.AddComponent<Collider2D>();
		wings.AddComponent<RewardWings>().wingsPrefab = Engine.Prefab("Wings");
		return wings;
	}

	public static GameObject HighScore() {
		GameObject engine = Make("GameEngine");
		engine.AddComponent<GameNavigation>();
		GameObject panel = Make("HighScorePanel", Make("Canvas").transform);
		// Seven rows, Row1 to Row7, each holding a Name and a Score label that Show prints row by
		// row.
		for (int row = 1; row <= 7; row++) {
			Transform entry = Make("Row" + row, panel.transform).transform;
			Label("Name", entry);
			Label("Score", entry);
		}
		engine.AddComponent<HighScore>().highScoreMainPanel = panel;
		return engine;
	}

	public static GameObject GlobalHighScore() {
		GameObject engine = Make("GameEngine");
		engine.AddComponent<GameNavigation>();
		Transform canvas = Make("Canvas").transform;
		GlobalHighScoreUIHandler list = engine.AddComponent<GlobalHighScoreUIHandler>();
		list.highScorePanelTransform = Make("GlobalHighScorePanel", canvas).AddComponent<RectTransform>();
		list.highScoreEntryPrefab = Engine.Prefab("Entry");
		// Each global entry copies this prefab, with Rank, Name and Score labels.
		foreach (string part in new string[] { "Rank", "Name", "Score" }) {
			Label(part, list.highScoreEntryPrefab.transform);
		}
		engine.AddComponent<GlobalHighScoreCommunication>().loading = Make("Loading", canvas);
		return engine;
	}

	public static GameObject LevelFinished() {
		GameObject engine = Make("GameEngine");
		engine.AddComponent<GameNavigation>();
		NextLevelHandler next = engine.AddComponent<NextLevelHandler>();
		next.animationTime = 3;
		// Levels run from 1 to 6, matching level 1 plus the menu's buttons for 2 to 6.
		next.minLevel = 1;
		next.maxLevel = 6;
		return engine;
	}
}

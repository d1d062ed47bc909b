// The start: the host's part for one short run of the game. It lays out each scene the game loads,
// steps the engine's loop, bounces Figgo off the heads it reaches as the physics would, and clicks
// the buttons a player would click. Everything else printed comes from the game's own code.
using System;
using UnityEngine;
using UnityEngine.UI;

// As 29 earlier launches of the game left the device's preferences.
PlayerPrefs.SetInt("PLAY_COUNT", 29);

Scenes.Splash();
Play(() => Application.loadedLevelName == "MainMenu", 0);
GameObject menu = Scenes.Build(Application.loadedLevelName);
Engine.Step();
Show(menu.GetComponent<AwardExtraLifeHandler>().extraLifeAwardWindow);

menu.GetComponent<GameNavigation>().Level(1);
GameObject level = Scenes.Build(Application.loadedLevelName);
LifeHandler life = level.GetComponent<LifeHandler>();
ScoreHandler score = level.GetComponent<ScoreHandler>();
Play(() => life.extraLifePanel.activeSelf, 3);
Show(score.scoreText);
Show(life.extraLifePanel);

life.UseExtraLife();
Play(() => score.endGameHighScorePanel.activeSelf || score.endGamePanel.activeSelf, 2);
Show(score.endGamePanel);
Show(score.endGameHighScorePanel);

score.highScoreName.text = "Player 1!";
score.StoreAndShowNewHighScore();
GameObject highScores = Scenes.Build(Application.loadedLevelName);
Engine.Step();
Show(highScores.GetComponent<HighScore>().highScoreMainPanel);

/// Steps the loop until done. Figgo bounces off the first heads it falls on, then falls through.
static void Play(Func<bool> done, int bounces) {
	for (int frame = 0; frame < 5000 && !done(); frame++) {
		Engine.Step();
		GameObject figgo = GameObject.FindGameObjectWithTag("Figgo");
		if (figgo == null || bounces == 0) {
			continue;
		}
		Rigidbody2D body = figgo.GetComponent<Rigidbody2D>();
		Bounds f = figgo.GetComponent<Collider2D>().bounds;
		foreach (GameObject head in GameObject.FindGameObjectsWithTag("Head")) {
			Bounds h = head.GetComponent<Collider2D>().bounds;
			if (body.velocity.y < 0 && f.min.x < h.max.x && f.max.x > h.min.x && f.min.y < h.max.y && f.max.y > h.min.y) {
				Engine.Contact("OnCollisionEnter2D", figgo, head);
				body.velocity = new Vector2(body.velocity.x, 8);
				bounces--;
				break;
			}
		}
	}
}

/// Prints whether the panel shows, and the texts in it.
static void Show(GameObject panel) {
	Console.WriteLine("[" + panel.name + (panel.activeSelf ? " shown" : " hidden") + "] " + string.Join(" ", Array.ConvertAll(panel.GetComponents<Text>(), t => t.text)));
	foreach (Transform row in panel.transform) {
		Console.WriteLine("  " + row.gameObject.name + ": " + string.Join(" ", Array.ConvertAll(row.GetComponentsInChildren<Text>(true), t => t.text)));
	}
}

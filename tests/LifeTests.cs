using System.Linq;
using Ads;
using UnityEngine;
using Xunit;

public class LifeTests : GameTest {

	/// <summary>
	/// Null once no object carries the Figgo tag.
	/// </summary>
	static GameObject Figgo() {
		return GameObject.FindGameObjectWithTag("Figgo");
	}

	/// <summary>
	/// Steps until Figgo, if any, is gone, as it is once it falls out of view.
	/// </summary>
	static void StepUntilFiggoIsGone() {
		// At most 500 frames, 10 s of game time, ending early as soon as Figgo is gone.
		for (int frame = 0; frame < 500 && Figgo() != null; frame++) {
			Engine.Step();
		}
	}

	[Fact]
	public void FallingOutOfViewOffersAnExtraLifeThatRegeneratesFiggoOverTheNearestHead() {
		// With two extra lives, the offer is expected once Figgo falls out of view, with time
		// stopped at scale 0.
		StoreHandler.GiveExtraLife(2);
		GameObject engine = Scenes.Level(1, Scenes.Kid<Boy01>("boy01_head"), Scenes.Kid<Girl02>("girl02_head"), Scenes.Kid<Boy04>("boy04_head"));
		LifeHandler life = engine.GetComponent<LifeHandler>();
		Engine.Step();
		Assert.True(life.extraLifeImage.activeSelf);
		StepUntilFiggoIsGone();
		Assert.True(life.extraLifePanel.activeSelf);
		Assert.Equal("2", Text(life.extraLivesText));
		Assert.Equal(0f, Time.timeScale);

		life.UseExtraLife();
		Assert.Equal(1, StoreHandler.GetExtraLifeBalance());
		Assert.Equal(1f, Time.timeScale);
		Assert.False(life.extraLifePanel.activeSelf);
		Assert.False(life.extraLifeImage.activeSelf);
		// Twenty frames after the life is used, Figgo is still absent. After ten more, 0.6 s in
		// all, it should be back over the head whose x is closest to gamePosition, 9 to 10 units
		// above it, with a zero start push compared through ToString.
		Engine.Step(20);
		Assert.Null(Figgo());
		Engine.Step(10);
		Vector3 gamePosition = life.gamePosition.transform.position;
		float nearest = GameObject.FindGameObjectsWithTag("Head").Select(h => h.transform.position.x)
			.OrderBy(x => Mathf.Abs(x - gamePosition.x)).First();
		Assert.Equal(nearest, Figgo().transform.position.x, 3);
		Assert.InRange(Figgo().transform.position.y, gamePosition.y + 9, gamePosition.y + 10);
		Assert.Equal(Vector2.zero.ToString(), Figgo().GetComponent<FiggoController>().startPush.ToString());
	}

	[Fact]
	public void SecondDeathEndsTheGameWithAnAdTheScoreAsCurrencyAndTheHighScorePanel() {
		// One extra life covers the first fall, and three contacts score 3. On the second death,
		// with no life left, the test expects one ad, the 3 points paid as currency and the
		// high-score panel.
		StoreHandler.GiveExtraLife(1);
		GameObject engine = Scenes.Level(1, Scenes.Kid<Boy01>("boy01_head"), Scenes.Kid<Girl02>("girl02_head"));
		Engine.Step();
		for (int baby = 0; baby < 3; baby++) {
			Engine.Contact("OnCollisionEnter2D", Figgo(), Head(Spawned("Boy01")[0]));
		}
		StepUntilFiggoIsGone();
		engine.GetComponent<LifeHandler>().UseExtraLife();
		Engine.Step(30);
		int adsBefore = AdService.AdsShown;
		StepUntilFiggoIsGone();

		ScoreHandler score = engine.GetComponent<ScoreHandler>();
		Assert.False(engine.GetComponent<LifeHandler>().extraLifePanel.activeSelf);
		Assert.Equal(adsBefore + 1, AdService.AdsShown);
		Assert.Equal(3, StoreHandler.GetCurrencyBalance());
		Assert.True(score.endGameHighScorePanel.activeSelf);
		Assert.Equal("3", Text(score.endGameHighScorePanel.transform.Find("ScoreText").gameObject));
		Assert.False(score.endGamePanel.activeSelf);
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void DecliningTheExtraLifeEndsTheGameWithoutAnAdOnceRemovedAndAScoreOffTheListGetsTheEndPanel() {
		// Seven entries of 100 fill the list, so the single point scored here is off it and the
		// plain end panel is expected. With the ad remover bought, declining shows no ad and
		// leaves the unused life in the balance.
		StoreHandler.IncreaseCurrencyBalance(5000);
		StoreHandler.BuyItem(FiggoStoreAssets.AD_REMOVER_ITEM_ID);
		StoreHandler.GiveExtraLife(1);
		for (int entry = 0; entry < 7; entry++) {
			HighScore.AddNewHighScore("BEST", 100);
		}
		GameObject engine = HoveringLevel();
		Engine.Step();
		Engine.Contact("OnCollisionEnter2D", Figgo(), Head(Spawned("Boy01")[0]));
		Figgo().transform.position = new Vector3(0, -6, 0);
		Engine.Step();
		int adsBefore = AdService.AdsShown;
		engine.GetComponent<LifeHandler>().DontUseExtraLife();

		ScoreHandler score = engine.GetComponent<ScoreHandler>();
		Assert.Equal(adsBefore, AdService.AdsShown);
		Assert.Equal(1, StoreHandler.GetExtraLifeBalance());
		Assert.Equal(1, StoreHandler.GetCurrencyBalance());
		Assert.True(score.endGamePanel.activeSelf);
		Assert.False(score.endGameHighScorePanel.activeSelf);
	}

	[Fact]
	public void RetryPastTheLastKidFinishesTheLevelAndTheNextLevelStartsFromTheCarriedScore() {
		// Two contacts score 2. After 700 frames, 14 s of game time, the retry that follows is
		// expected to find no kid left and finish the level.
		StoreHandler.GiveExtraLife(1);
		GameObject engine = HoveringLevel();
		Engine.Step();
		Engine.Contact("OnCollisionEnter2D", Figgo(), Head(Spawned("Boy01")[0]));
		Engine.Contact("OnCollisionEnter2D", Figgo(), Head(Spawned("Boy01")[0]));
		Engine.Step(700);
		Figgo().transform.position = new Vector3(0, -20, 0);
		Engine.Step();
		engine.GetComponent<LifeHandler>().UseExtraLife();
		Engine.Step(30);
		Assert.Equal("LevelFinished", Application.loadedLevelName);

		Scenes.Build("LevelFinished");
		// The LevelFinished scene is expected to still be showing after 150 frames, 3 s, and to
		// have loaded Level2 two frames later.
		Engine.Step(150);
		Assert.Equal("LevelFinished", Application.loadedLevelName);
		Engine.Step(2);
		Assert.Equal("Level2", Application.loadedLevelName);
		GameObject level2 = Scenes.Build("Level2");
		Engine.Step();
		// Level 2 starts from the carried score of 2, while Level(1) is expected to start a new
		// game at 0.
		Assert.Equal("2", Text(level2.GetComponent<ScoreHandler>().scoreText));

		level2.GetComponent<GameNavigation>().Level(1);
		GameObject newGame = Scenes.Build("Level1");
		Engine.Step();
		Assert.Equal("0", Text(newGame.GetComponent<ScoreHandler>().scoreText));
	}

	[Fact]
	public void RetryWithNoHeadLeftPastTheLastKidFinishesTheLevel() {
		StoreHandler.GiveExtraLife(1);
		GameObject engine = HoveringLevel();
		Engine.Step(700);
		// Every head is destroyed, leaving regeneration nothing to hover over. The level is still
		// expected to finish.
		foreach (GameObject head in GameObject.FindGameObjectsWithTag("Head")) {
			Object.Destroy(head);
		}
		Figgo().transform.position = new Vector3(0, -20, 0);
		Engine.Step();
		engine.GetComponent<LifeHandler>().UseExtraLife();
		Engine.Step(30);
		Assert.Equal("LevelFinished", Application.loadedLevelName);
	}

	[Fact]
	public void FinishingTheLastLevelClapsInsteadOfLoadingOne() {
		GameObject engine = HoveringLevel();
		// The level is set to 6, and finishing it is expected to clap rather than load another
		// level, even after 200 frames.
		engine.GetComponent<LevelFinishHandler>().level = 6;
		Engine.Step();
		engine.GetComponent<LevelFinishHandler>().FinishLevel();
		Scenes.Build("LevelFinished");
		Engine.Step(200);
		Assert.Equal("LevelFinished", Application.loadedLevelName);
		Assert.Contains("Show clapping", log.ToString());
	}
}

using UnityEngine;

/// <summary>
/// Finishing a level hands its score and the next level's number on to the level-finished scene.
/// </summary>
public class LevelFinishHandler : MonoBehaviour {

	public int level;

	private static int levelTransfer;
	private static int scoreTransfer;

	/// <summary>
	/// ScoreHandler reads the carried score in Awake; clearing it here lets a new game from the
	/// menu start at 0.
	/// </summary>
	void Start() {
		scoreTransfer = 0;
	}

	public void FinishLevel() {
		scoreTransfer = GetComponent<ScoreHandler>().GetScoreCount();
		levelTransfer = level + 1;
		Application.LoadLevel("LevelFinished");
	}

	public static int GetLevelTransfer() {
		return levelTransfer;
	}

	public static int GetScoreTransfer() {
		return scoreTransfer;
	}
}

/*
 * Tracks the score during a level and shows it. At game end it turns the score into currency and
 * shows either a high score prompt or the plain end panel. The score can start from a value
 * carried over by LevelFinishHandler, which is read in Awake so it is set before Start runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreHandler : MonoBehaviour {

	public GameObject scoreText;
	public Text highScoreName;
	public GameObject endGamePanel;
	public GameObject endGameHighScorePanel;

	private InGameUserInteraction inGameUserInteraction;
	private GameNavigation gameNavigation;

	int scoreCount;	

	public void Awake()
	{
		// Only a positive carried-over score replaces the default of zero.
		if (LevelFinishHandler.GetScoreTransfer () > 0) {
			scoreCount = LevelFinishHandler.GetScoreTransfer ();
		}
	}

	// Use this for initialization
	void Start () {
		inGameUserInteraction = GetComponent<InGameUserInteraction> ();
		gameNavigation = GetComponent<GameNavigation> ();
		UpdateScoreText ();
	}	

	public void BabyCreated() {
		scoreCount = scoreCount + 1;
		UpdateScoreText ();
	}
	private void UpdateScoreText() {
		scoreText.GetComponent<Text> ().text = "" + scoreCount;
	}

	public void HandleHighScore() {
		// The whole score is added to currency, whether or not it is a high score.
		StoreHandler.IncreaseCurrencyBalance (scoreCount);
		bool highScore = HighScore.IsNewHighScore (scoreCount);
		inGameUserInteraction.StopTime ();
		if (highScore) {
			GameObject scoreTextObject = endGameHighScorePanel.transform.Find("ScoreText").gameObject;
			scoreTextObject.GetComponent<Text> ().text = "" + scoreCount;
			endGameHighScorePanel.SetActive (true);
		} else {
			endGamePanel.SetActive (true);
		}
	}

	public void StoreAndShowNewHighScore() {
		HighScore.AddNewHighScore (highScoreName.text, scoreCount);
		gameNavigation.HighScore ();
	}

	public void StoreNewHighScoreIfNotEmpty() {
		// An empty name skips saving, but the panel still closes.
		if (!string.IsNullOrEmpty (highScoreName.text)) {
			HighScore.AddNewHighScore (highScoreName.text, scoreCount);
		}
		endGameHighScorePanel.SetActive (false);
	}

	public int GetScoreCount() {
		return scoreCount;
	}
	
}

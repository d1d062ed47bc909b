using UnityEngine;

/// <summary>
/// Loads the game's scenes. Leaving a stopped game starts time again in the next scene.
/// </summary>
public class GameNavigation : MonoBehaviour {

	public void Level(int level) {
		LoadScene("Level" + level);
	}

	public void HighScore() {
		LoadScene("HighScore");
	}

	public void GlobalHighScore() {
		LoadScene("GlobalHighScore");
	}

	private void LoadScene(string sceneName) {
		Time.timeScale = 1f;
		Application.LoadLevel(sceneName);
	}
}

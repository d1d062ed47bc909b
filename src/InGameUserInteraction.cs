using UnityEngine;

/// <summary>
/// Stops and resumes the game's time while a panel waits for the player.
/// </summary>
public class InGameUserInteraction : MonoBehaviour {

	public void StopTime() {
		Time.timeScale = 0f;
	}

	public void ResumeTime() {
		Time.timeScale = 1f;
	}
}

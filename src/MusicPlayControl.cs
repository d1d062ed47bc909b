/*
 * Stops or plays the shared AudioSource on the object tagged MusicPlayer and swaps which of two
 * buttons is active: playButton while music plays, muteButton while it is stopped. Start matches
 * the buttons to the current state.
 */
using UnityEngine;
using UnityEngine.UI;

public class MusicPlayControl : MonoBehaviour {
	
	public GameObject playButton;
	public GameObject muteButton;
	
	private AudioSource audioSource;
	
	// Use this for initialization
	void Start () {
		audioSource = GameObject.FindGameObjectWithTag ("MusicPlayer").GetComponent<AudioSource> ();
		if (audioSource.isPlaying) {
			playButton.SetActive(true);
			muteButton.SetActive(false);
		}
		else {
			playButton.SetActive(false);
			muteButton.SetActive(true);			
		}
	}
	
	public void StopMusic() {
		audioSource.Stop ();
		playButton.SetActive(false);
		muteButton.SetActive(true);
	}
	
	public void PlayMusic() {
		audioSource.Play ();
		playButton.SetActive(true);
		muteButton.SetActive(false);
	}	
	
}

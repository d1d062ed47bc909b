/*
 * Initialises the store at start, then loads MainMenu once Time.time passes timeToDisplay seconds.
 */
using UnityEngine;
using Soomla.Store;

public class GameSplashAndInit : MonoBehaviour {

    public int timeToDisplay;

    void Start() {
		StoreHandler.InitStore ();
    }
		
	public void Update() {
		if (Time.time > timeToDisplay) {
			Application.LoadLevel ("MainMenu");
		}	
	}
}

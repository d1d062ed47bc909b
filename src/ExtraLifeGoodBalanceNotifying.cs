/*
 * While enabled, every good balance change, for any good, writes a message to the extra-lives
 * panel and shows it.
 */
using UnityEngine;
using UnityEngine.UI;
using Soomla.Store;

public class ExtraLifeGoodBalanceNotifying : MonoBehaviour {
		
	public GameObject figgoGetExtraLivesPanel;

	void OnEnable(){
		StoreEvents.OnGoodBalanceChanged += OnGoodBalanceChanged;
	}
	
	void OnDisable(){
		StoreEvents.OnGoodBalanceChanged -= OnGoodBalanceChanged;
	}
	
	// Notification for when a virtual good balance changes
	public void OnGoodBalanceChanged(VirtualGood good, int balance, int amountAdded) {

		string txt = "YEAH !! <color=#feebb0ff>FIGGO</color> GETS " + amountAdded;
		// An amountAdded of 10 ends "GETS 10 EXTRA LIVES !". Only 1 takes the singular, so 0 or
		// negatives also read as plural.
		if( amountAdded == 1 ){
			txt += " EXTRA LIFE !";
		}else{
			txt += " EXTRA LIVES !";
		}

		// Passing true includes inactive children; the message goes into the first Text found.
		Text[] textArr = figgoGetExtraLivesPanel.GetComponentsInChildren<Text>(true);
		textArr[0].text = txt;

		figgoGetExtraLivesPanel.SetActive(true);

	}
}

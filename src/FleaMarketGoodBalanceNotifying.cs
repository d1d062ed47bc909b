/*
 * Keeps the ad remover's price and sold tags in step. Start sets them from StoreHandler's current
 * state. While enabled, a positive balance change of the ad remover good opens its window and
 * switches to the sold tag.
 */
using UnityEngine;
using UnityEngine.UI;
using Soomla.Store;
	
public class FleaMarketGoodBalanceNotifying : MonoBehaviour {

	public GameObject adRemoverWindow;
	public GameObject adRemoverTagPrice;
	public GameObject adRemoverTagSold;

	void OnEnable(){
		StoreEvents.OnGoodBalanceChanged += OnGoodBalanceChanged;
	}
	
	void OnDisable(){
		StoreEvents.OnGoodBalanceChanged -= OnGoodBalanceChanged;
	}

	public void Start(){
		// update the is sold graphics of the ad remover
		if( StoreHandler.IsAdsRemoved() ){
			adRemoverTagPrice.SetActive( false );
			adRemoverTagSold.SetActive( true );			
		}else{
			adRemoverTagPrice.SetActive( true );
			adRemoverTagSold.SetActive( false );			
		}
	}

	// Notification for when a virtual good balance changes
	public void OnGoodBalanceChanged(VirtualGood good, int balance, int amountAdded) {

		// Decreases and zero changes leave the tags alone, and other goods are ignored, but every
		// event is still logged below.
		if( amountAdded > 0 ){
			if( good.Equals( FiggoStoreAssets.AD_REMOVER_GOOD ) ){
				adRemoverWindow.SetActive(true);
				adRemoverTagPrice.SetActive( false );
				adRemoverTagSold.SetActive( true );			
			}
		}
		Debug.Log("new balance: "+balance);
	}
	

	
}

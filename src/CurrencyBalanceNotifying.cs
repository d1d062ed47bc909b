/*
 * Shows the currency balance in this object's Text. The text is filled from StoreHandler on
 * enable, then overwritten with each balance the store event reports.
 */
using UnityEngine;
using UnityEngine.UI;
using Soomla.Store;

public class CurrencyBalanceNotifying : MonoBehaviour {
	
	private Text currencyBalance;

	void OnEnable(){
		currencyBalance = GetComponent<Text>();
		currencyBalance.text = StoreHandler.GetCurrencyBalance().ToString();
		StoreEvents.OnCurrencyBalanceChanged += onCurrencyBalanceChanged;
	}

	void OnDisable(){
		StoreEvents.OnCurrencyBalanceChanged -= onCurrencyBalanceChanged;
	}

	public void onCurrencyBalanceChanged(VirtualCurrency virtualCurrency, int balance, int amountAdded) {
		currencyBalance.text = balance.ToString();
	}
}

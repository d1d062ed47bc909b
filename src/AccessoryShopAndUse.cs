/*
 * Runs the accessory wardrobe screen. It spawns one copy of each accessory prefab and keeps two
 * lists of item ids, one to buy and one to wear, which the spawned AccessoryHandler objects fill
 * and empty. After each change it updates the price, count and button panels. Buying spends
 * through StoreHandler and clears the buy list; using unequips everything, then equips the wear
 * list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Soomla.Store;

public class AccessoryShopAndUse : MonoBehaviour {

	public Transform buyWardrobe;
	public Transform useWardrobe;

	public GameObject confirmPanel;
	public GameObject buyPanel;
	public GameObject figgoSlotPanel;
	public GameObject accessoriesEquipped;
	public GameObject notEnoughCurrencyPanel;
	public GameObject shoppingCartPriceDisplay;
	public GameObject shoppingCartNumberDisplay;

	public GameObject[] accessories;

	// item id's (shop)
	private List<string> shoppingCart = new List<string>();
	// item id's (useage)
	private List<string> usingCart = new List<string>();


	void OnEnable(){
		StoreEvents.OnGoodBalanceChanged += OnGoodBalanceChanged;
	}

	void OnDisable(){
		StoreEvents.OnGoodBalanceChanged -= OnGoodBalanceChanged;
	}

	// Notification for when a virtual good balance changes
	public void OnGoodBalanceChanged(VirtualGood good, int balance, int amountAdded) {
		// Any accessory in the slot panel whose id matches the good whose balance changed goes
		// back to the wardrobe.
		AccessoryHandler[] accessories = figgoSlotPanel.GetComponentsInChildren<AccessoryHandler>();
		foreach(AccessoryHandler accessory in accessories){
			if( accessory.itemId.Equals(good.ItemId) ){
				accessory.ResetToWardrobe();
			}
		}

	}


	// Use this for initialization
	void Start () {
		// Create all accessories and dump in shop (before useWardrove) to be moved to wardrove
		foreach( GameObject accessory in accessories ){
			GameObject go = Instantiate(accessory);
			AccessoryHandler ah = go.GetComponent<AccessoryHandler>();
			ah.Init( this, useWardrobe, buyWardrobe );
		}

		// Run once so the screen starts in the empty-cart state, with the confirm panel showing.
		UpdateShoppingGraphics();
	}

	public void AddToShoppingCart( string itemId ){
		// Nothing checks for duplicates, so one id can be added twice and is then counted and
		// priced twice.
		shoppingCart.Add(itemId);
		UpdateShoppingGraphics();
	}

	public void AddToUsingCart( string itemId ){
		usingCart.Add(itemId);
		UpdateShoppingGraphics();
	}

	public void Remove( string itemId ){
		// List.Remove drops only the first match and ignores absent ids, so the id leaves
		// whichever cart holds it.
		shoppingCart.Remove( itemId );
		usingCart.Remove( itemId );
		UpdateShoppingGraphics();
	}

	private void UpdateShoppingGraphics(){
		int totalPrice = CalcTotalPrice();
		shoppingCartPriceDisplay.GetComponent<Text>().text = totalPrice.ToString();
		shoppingCartNumberDisplay.GetComponent<Text>().text = shoppingCart.Count.ToString();

		// Any item in the buy list shows the buy panel; otherwise, whether items are only for use
		// or none are chosen, the confirm panel shows.
		if( shoppingCart.Count > 0 ){
			confirmPanel.SetActive( false );
			buyPanel.SetActive( true );

		}else if( usingCart.Count > 0 ){
			confirmPanel.SetActive( true );
			buyPanel.SetActive( false );

		} else {
			confirmPanel.SetActive( true );
			buyPanel.SetActive( false );
		}
	}

	// event listener for BUY button
	public void BuySelectedItems(){
		// Calc total price
		int totalPrice = CalcTotalPrice();

		// Check if user has enough Figgo-babies
		if( StoreHandler.GetCurrencyBalance() >= totalPrice ){

			// buy all items in shopping cart
			foreach( string itemId in shoppingCart ){
				StoreHandler.BuyItem(itemId);
			}

			// Slot accessories that were not in the buy list go back to the wardrobe. This runs
			// before the list is cleared, since it reads it.
			AccessoryHandler[] accessories = figgoSlotPanel.GetComponentsInChildren<AccessoryHandler>();
			foreach(AccessoryHandler accessory in accessories){
				if( !shoppingCart.Contains(accessory.itemId) ){
					accessory.ResetToWardrobe();
				}
			}

			// clear shoppingcart
			shoppingCart.Clear();
			UpdateShoppingGraphics();

		}else{
			// The cart is left as it was, so the player can remove items and try again.
			notEnoughCurrencyPanel.SetActive( true );
		}

	}

	// event listener for USE button
	public void UseSelectedItems(){
		// unqeuip everything
		StoreHandler.UnEquipAccessories();

		// equip items for use
		foreach( string itemId in usingCart ){
			StoreHandler.EquipItem(itemId);
		}

		accessoriesEquipped.SetActive(true);
	}
		
	private int CalcTotalPrice(){
		int totalPrice = 0;
		foreach( string itemId in shoppingCart ){
			// If GetPriceOfItem returns 100 and 500 for two carted items, the total is 600; an
			// empty cart gives 0.
			totalPrice += StoreHandler.GetPriceOfItem(itemId);
		}
		return totalPrice;
	}
}

/*
 * Wraps the Soomla store behind calls by item id. Static methods initialise the store, read and
 * change balances of extra lives, currency and levels, and buy, equip or price items. Instance
 * methods buy fixed item ids, and several of them show notEnoughCurrencyWindow when the item can't
 * be afforded. Enabling and disabling the component starts and stops the store's billing service
 * in the background.
 */
using UnityEngine;
using Soomla.Store;


public class StoreHandler : MonoBehaviour {

	public GameObject notEnoughCurrencyWindow;

	/// <summary>
	/// The Initialized check makes repeated calls do nothing after the first initialisation.
	/// </summary>
	public static void InitStore() {

		if (!SoomlaStore.Initialized) {

			Debug.Log("Initing store");
			// we tell the store to initialize.
			SoomlaStore.Initialize(new FiggoStoreAssets());
		}
	}

	public static int GetExtraLifeBalance() {

		return StoreInventory.GetItemBalance("EXTRA_LIFE");
	}
	
	public static void ConsumeExtraLife() {
		StoreInventory.TakeItem ("EXTRA_LIFE", 1);
	}

	public static void GiveExtraLife(int amount) {

		StoreInventory.GiveItem ("EXTRA_LIFE", amount);
	}


	public static void GiveLevel(string level) {
		StoreInventory.GiveItem (level, 1);
	}

	public static int GetCurrencyBalance() {
		return StoreInventory.GetItemBalance ("FIGGO_BABIES");
	}
	
	/// <summary>
	/// Any positive balance of the ad-remover item counts as owning it.
	/// </summary>
	public static bool IsAdsRemoved() {
		int BalanceOfAdsRemover = StoreInventory.GetItemBalance("AD_REMOVER");
		return BalanceOfAdsRemover > 0;
	}

	public static void IncreaseCurrencyBalance(int amount) {
		StoreInventory.GiveItem("FIGGO_BABIES", amount);
	}

	/// <summary>
	/// Ownership means a balance above zero, so an item whose balance has been taken down to zero
	/// no longer counts.
	/// </summary>
	public static bool IsItemBought(string itemId){

		return StoreInventory.GetItemBalance (itemId) > 0;

	}
	public static bool IsItemEquipped(string itemId){

		return StoreInventory.IsVirtualGoodEquipped (itemId);
		
	}

	public static bool CanAfford(string itemId){
		return StoreInventory.CanAfford (itemId);
	}

	public static void BuyItem(string itemId){

		StoreInventory.BuyItem (itemId);
	}

	public static void EquipItem(string itemId){
		StoreInventory.EquipVirtualGood (itemId);
	}

	/// <summary>
	/// Calls unequip for every good id in the accessories category, whether or not that good is
	/// currently equipped.
	/// </summary>
	public static void UnEquipAccessories() {
		
		var category = FiggoStoreAssets.ACCESSORIES_CATEGORY;
		var listOfItems = category.GoodItemIds;
		
		foreach (var item in listOfItems) {
			StoreInventory.UnEquipVirtualGood(item);
		}
	}

	/// <summary>
	/// Returns the amount of the other virtual item the item costs. An item sold with any other
	/// purchase type makes the explicit cast throw.
	/// </summary>
	public static int GetPriceOfItem(string itemId) {

		PurchasableVirtualItem itemToCheck = (PurchasableVirtualItem)StoreInfo.GetItemByItemId(itemId);

		PurchaseWithVirtualItem purchaseWith = (PurchaseWithVirtualItem)itemToCheck.PurchaseType;
		return purchaseWith.Amount;


	}

	/// <summary>
	/// The three currency packs are bought without a prior affordability check, unlike the ad
	/// remover and extra-life buys below.
	/// </summary>
	public void BuyCurrencyPack5000() {

		StoreInventory.BuyItem("FIGGO_BABIES_5000");
	}

	public void BuyCurrencyPack10000() {		

		StoreInventory.BuyItem("FIGGO_BABIES_10000");
	}

	
	public void BuyCurrencyPack30000() {

		StoreInventory.BuyItem("FIGGO_BABIES_30000");
	}

	/// <summary>
	/// Checks affordability first and opens notEnoughCurrencyWindow instead of buying when the
	/// check fails.
	/// </summary>
	public void BuyAdRemover() {

		if ( StoreInventory.CanAfford("AD_REMOVER") )
			StoreInventory.BuyItem("AD_REMOVER");
		else
			notEnoughCurrencyWindow.SetActive(true);

	}

	public void BuyExtraLife() {

		if ( StoreInventory.CanAfford("EXTRA_LIFE") ) {

			StoreInventory.BuyItem("EXTRA_LIFE");
		}
		else
			notEnoughCurrencyWindow.SetActive(true);
	}
	public void BuyExtraLifePackSmall() {
		if ( StoreInventory.CanAfford("EXTRA_LIFE_PACK_S") )
			StoreInventory.BuyItem("EXTRA_LIFE_PACK_S");
		else
			notEnoughCurrencyWindow.SetActive(true);

	}
	
	public void BuyExtraLifePackMedium() {
		
		if ( StoreInventory.CanAfford("EXTRA_LIFE_PACK_M") )
			StoreInventory.BuyItem("EXTRA_LIFE_PACK_M");
		else
			notEnoughCurrencyWindow.SetActive(true);
	}
	
	public void BuyExtraLifePackLarge() {
		
		if ( StoreInventory.CanAfford("EXTRA_LIFE_PACK_L") )
			StoreInventory.BuyItem("EXTRA_LIFE_PACK_L");
		else
			notEnoughCurrencyWindow.SetActive(true);
	}
	
	/// <summary>
	/// Starting the billing service here and stopping it in OnDisable keeps it running only while
	/// this component is enabled.
	/// </summary>
	public void OnEnable() {

		SoomlaStore.StartIabServiceInBg();
		
	}
	
	public void OnDisable() {
		
		SoomlaStore.StopIabServiceInBg();
		
	}
}

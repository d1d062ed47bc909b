using Soomla.Store;
using System.Collections.Generic;

/// <summary>
/// Store catalogue for SOOMLA: the currency, the currency packs, the goods and their categories.
/// </summary>
public class FiggoStoreAssets : IStoreAssets {
	/** Static Final Members **/

	public const string CURRENCY_ITEM_ID = "FIGGO_BABIES";
	public const string CURRENCY_PACK_5000_ITEM_ID = "FIGGO_BABIES_5000";
	public const string CURRENCY_PACK_10000_ITEM_ID = "FIGGO_BABIES_10000";
	public const string CURRENCY_PACK_30000_ITEM_ID = "FIGGO_BABIES_30000";
		
	/// <summary>
	/// Static fields are initialized in textual order, but the ids listed here are const strings,
	/// so using them before their declarations below is fine.
	/// </summary>
	public static VirtualCategory GENERAL_CATEGORY = new VirtualCategory(
		"General",	new List<string>( 
				new string[] { AD_REMOVER_ITEM_ID, EXTRA_LIFE_ITEM_ID, EXTRA_LIFE_PACK_S_ITEM_ID, EXTRA_LIFE_PACK_M_ITEM_ID, EXTRA_LIFE_PACK_L_ITEM_ID,
		LEVEL_2_ITEM_ID, LEVEL_3_ITEM_ID, LEVEL_4_ITEM_ID, LEVEL_5_ITEM_ID, LEVEL_6_ITEM_ID }));
	
	public static VirtualCategory ACCESSORIES_CATEGORY = new VirtualCategory(
		"Accessories", new List<string>( 
				new string[] { MUSTACHE_BLOND_ITEM_ID, MUSTACHE_BROWN_ITEM_ID, MUSTACHE_WHITE_ITEM_ID, MUSTACHE_PINK_ITEM_ID, 
			BOW_TIE_BLUE_ITEM_ID, BOW_TIE_GRAY_ITEM_ID, BOW_TIE_RED_ITEM_ID, CROWN_ITEM_ID,
			HAT_BLUE_ITEM_ID, HAT_GREEN_ITEM_ID, HAT_PINK_ITEM_ID, HAT_RED_ITEM_ID }));
	
	public static VirtualCurrency CURRENCY = new VirtualCurrency(
		"Figgo Babies",								// name
		"",											// description
		CURRENCY_ITEM_ID							// item id
		);
	
	/** Currency Packs **/
	public static VirtualCurrencyPack CURRENCY_PACK_5000 = new VirtualCurrencyPack(
		"5000 Figgo Babies",						// name
		"",											// description
		CURRENCY_PACK_5000_ITEM_ID,					// item id
		5000,										// number of currencies in the pack
		CURRENCY_ITEM_ID,							// the currency associated with this pack
		new PurchaseWithMarket(						
		                       "se.garvarel.figgo.5000", 1.0						// purchase type are Market items
		)
		);
	
	/** Currency Packs **/
	public static VirtualCurrencyPack CURRENCY_PACK_10000 = new VirtualCurrencyPack(
		"10000 Figgo Babies",						// name
		"",											// description
		CURRENCY_PACK_10000_ITEM_ID,					// item id
		10000,										// number of currencies in the pack
		CURRENCY_ITEM_ID,							// the currency associated with this pack
		new PurchaseWithMarket(						
		                       "se.garvarel.figgo.10000", 1.0						// purchase type are Market items
		)
		);
	
	/** Currency Packs **/
	public static VirtualCurrencyPack CURRENCY_PACK_30000 = new VirtualCurrencyPack(
		"30000 Figgo Babies",						// name
		"",											// description
		CURRENCY_PACK_30000_ITEM_ID,					// item id
		30000,										// number of currencies in the pack
		CURRENCY_ITEM_ID,							// the currency associated with this pack
		new PurchaseWithMarket(						
		                       "se.garvarel.figgo.30000", 1.0						// purchase type are Market items
		)
		);
	
	
	/** Virtual Goods **/
	
	public const string AD_REMOVER_ITEM_ID = "AD_REMOVER";
	/// <summary>
	/// A LifetimeVG is owned once and kept. Price 5000 equals one 5000 pack.
	/// </summary>
	public static VirtualGood AD_REMOVER_GOOD = new LifetimeVG(
		"Ad Remover",								// name
		"",											// description
		AD_REMOVER_ITEM_ID,							// item id
		new PurchaseWithVirtualItem( 
		                            CURRENCY_ITEM_ID , 5000)
		);
	
	public const string EXTRA_LIFE_ITEM_ID = "EXTRA_LIFE";
	/// <summary>
	/// A SingleUseVG balance counts up and is used up. One life costs 200.
	/// </summary>
	public static VirtualGood EXTRA_LIFE_GOOD = new SingleUseVG(
		"Extra Life",								// name
		"",											// description
		EXTRA_LIFE_ITEM_ID,							// item id
		new PurchaseWithVirtualItem( 
		                            CURRENCY_ITEM_ID , 200)
		);
	
	public const string EXTRA_LIFE_PACK_S_ITEM_ID = "EXTRA_LIFE_PACK_S";
	/// <summary>
	/// The first argument names the good the pack adds to and must match EXTRA_LIFE_ITEM_ID. 10
	/// lives for 700 works out to 70 each, against 200 singly.
	/// </summary>
	public static VirtualGood EXTRA_LIFE_PACK_S_GOOD = new SingleUsePackVG(
		"EXTRA_LIFE",								// good item id to put into pack
		10,										// amount of items to put into pack
		"Extra Life Pack 10",						// name
		"",											// description
		EXTRA_LIFE_PACK_S_ITEM_ID,					// item id
		new PurchaseWithVirtualItem( 
		                            CURRENCY_ITEM_ID , 700)    // the currency and amount required for the purchase
		);
	
	public const string EXTRA_LIFE_PACK_M_ITEM_ID = "EXTRA_LIFE_PACK_M";
	/// <summary>
	/// 100 lives for 5000 works out to 50 each.
	/// </summary>
	public static VirtualGood EXTRA_LIFE_PACK_M_GOOD = new SingleUsePackVG(
		"EXTRA_LIFE",								// good item id to put into pack
		100,										// amount of items to put into pack
		"Extra Life Pack 100",						// name
		"",											// description
		EXTRA_LIFE_PACK_M_ITEM_ID,					// item id
		new PurchaseWithVirtualItem( 
		                            CURRENCY_ITEM_ID , 5000)    // the currency and amount required for the purchase
		);
	
	public const string EXTRA_LIFE_PACK_L_ITEM_ID = "EXTRA_LIFE_PACK_L";
	/// <summary>
	/// 500 lives for 10000 works out to 20 each.
	/// </summary>
	public static VirtualGood EXTRA_LIFE_PACK_L_GOOD = new SingleUsePackVG(
		"EXTRA_LIFE",								// good item id to put into pack
		500,										// amount of items to put into pack
		"Extra Life Pack 500",						// name
		"",											// description
		EXTRA_LIFE_PACK_L_ITEM_ID,					// item id
		new PurchaseWithVirtualItem( 
		                            CURRENCY_ITEM_ID , 10000)    // the currency and amount required for the purchase
		);
	

	public const string LEVEL_2_ITEM_ID = "LEVEL_2";
	/// <summary>
	/// Level goods use the prefix LEVEL_ followed by the number, so GetLevelItemId can build them;
	/// each costs 2000.
	/// </summary>
	public static VirtualGood LEVEL_2_GOOD = new LifetimeVG(
		"Level 2",									// name
		"",											// description
		LEVEL_2_ITEM_ID,							// item id
		new PurchaseWithVirtualItem( 
		                            CURRENCY_ITEM_ID , 2000)  // the currency and amount required for the purchase
		);
	
	public const string LEVEL_3_ITEM_ID = "LEVEL_3";
	public static VirtualGood LEVEL_3_GOOD= new LifetimeVG(
		"Level 3",									// name
		"Enables Level 3",							// description
		LEVEL_3_ITEM_ID,							// item id
		new PurchaseWithVirtualItem( 
		                            CURRENCY_ITEM_ID , 2000)    // the currency and amount required for the purchase
		);
	
	public const string LEVEL_4_ITEM_ID = "LEVEL_4";
	public static VirtualGood LEVEL_4_GOOD = new LifetimeVG(
		"Level 4",									// name
		"",											// description
		LEVEL_4_ITEM_ID,							// item id
		new PurchaseWithVirtualItem( 
		                            CURRENCY_ITEM_ID , 2000)    // the currency and amount required for the purchase
		);
	
	public const string LEVEL_5_ITEM_ID = "LEVEL_5";
	public static VirtualGood LEVEL_5_GOOD = new LifetimeVG(
		"Level 5",									// name
		"",											// description
		LEVEL_5_ITEM_ID,							// item id
		new PurchaseWithVirtualItem( 
		                            CURRENCY_ITEM_ID , 2000)    // the currency and amount required for the purchase
		);
	
	public const string LEVEL_6_ITEM_ID = "LEVEL_6";
	public static VirtualGood LEVEL_6_GOOD = new LifetimeVG(
		"Level 6",									// name
		"",											// description
		LEVEL_6_ITEM_ID,							// item id
		new PurchaseWithVirtualItem( 
		                            CURRENCY_ITEM_ID , 2000)    // the currency and amount required for the purchase
		);

	/// <summary>
	/// Prefix for GetLevelItemId; it must match the LEVEL_n ids above.
	/// </summary>
	public const string LEVEL_ITEM_ID = "LEVEL_";


	public const string BOW_TIE_BLUE_ITEM_ID = "BOW_TIE_BLUE";
	/// <summary>
	/// Equippable accessories use the LOCAL equipping model.
	/// </summary>
	public static VirtualGood BOW_TIE_BLUE_GOOD = new EquippableVG(
		EquippableVG.EquippingModel.LOCAL,
		"Bow tie blue",								// name
		"",											// description
		BOW_TIE_BLUE_ITEM_ID,						// item id
		new PurchaseWithVirtualItem( 
		                            CURRENCY_ITEM_ID , 200)
		);
	
	public const string BOW_TIE_GRAY_ITEM_ID = "BOW_TIE_GRAY";
	public static VirtualGood BOW_TIE_GRAY_GOOD = new EquippableVG(
		EquippableVG.EquippingModel.LOCAL,
		"Bow tie gray",								// name
		"",											// description
		BOW_TIE_GRAY_ITEM_ID,						// item id
		new PurchaseWithVirtualItem( 
		                            CURRENCY_ITEM_ID , 200)
		);

	public const string BOW_TIE_RED_ITEM_ID = "BOW_TIE_RED";
	public static VirtualGood BOW_TIE_RED_GOOD = new EquippableVG(
		EquippableVG.EquippingModel.LOCAL,
		"Bow tie red",								// name
		"",											// description
		BOW_TIE_RED_ITEM_ID,						// item id
		new PurchaseWithVirtualItem( 
		                            CURRENCY_ITEM_ID , 200)
		);


	public const string CROWN_ITEM_ID = "CROWN";
	public static VirtualGood CROWN_GOOD = new EquippableVG(
		EquippableVG.EquippingModel.LOCAL,
		"Crown", 									// name
		"",											// description
		CROWN_ITEM_ID,								// item id
		new PurchaseWithVirtualItem( 
		                            CURRENCY_ITEM_ID , 500)
		);


	public const string HAT_BLUE_ITEM_ID = "HAT_BLUE";
	public static VirtualGood HAT_BLUE_GOOD = new EquippableVG(
		EquippableVG.EquippingModel.LOCAL,
		"Hat blue", 								// name
		"",											// description
		HAT_BLUE_ITEM_ID,							// item id
		new PurchaseWithVirtualItem( 
		                            CURRENCY_ITEM_ID , 100)
		);
	
	public const string HAT_GREEN_ITEM_ID = "HAT_GREEN";
	public static VirtualGood HAT_GREEN_GOOD = new EquippableVG(
		EquippableVG.EquippingModel.LOCAL,
		"Hat green", 								// name
		"",											// description
		HAT_GREEN_ITEM_ID,							// item id
		new PurchaseWithVirtualItem( 
		                            CURRENCY_ITEM_ID , 100)
		);
	
	public const string HAT_PINK_ITEM_ID = "HAT_PINK";
	public static VirtualGood HAT_PINK_GOOD = new EquippableVG(
		EquippableVG.EquippingModel.LOCAL,
		"Hat pink", 								// name
		"",											// description
		HAT_PINK_ITEM_ID,							// item id
		new PurchaseWithVirtualItem( 
		                            CURRENCY_ITEM_ID , 100)
		);
	
	public const string HAT_RED_ITEM_ID = "HAT_RED";
	public static VirtualGood HAT_RED_GOOD = new EquippableVG(
		EquippableVG.EquippingModel.LOCAL,
		"Hat red", 									// name
		"",											// description
		HAT_RED_ITEM_ID,							// item id
		new PurchaseWithVirtualItem( 
		                            CURRENCY_ITEM_ID , 100)
		);


	public const string MUSTACHE_BLOND_ITEM_ID = "MUSTACHE_BLOND";
	public static VirtualGood MUSTACHE_BLOND_GOOD = new EquippableVG(
		EquippableVG.EquippingModel.LOCAL,
		"Mustache blond", 							// name
		"",											// description
		MUSTACHE_BLOND_ITEM_ID,						// item id
		new PurchaseWithVirtualItem( 
		                            CURRENCY_ITEM_ID , 400)
		);
	
	public const string MUSTACHE_BROWN_ITEM_ID = "MUSTACHE_BROWN";
	public static VirtualGood MUSTACHE_BROWN_GOOD = new EquippableVG(
		EquippableVG.EquippingModel.LOCAL,
		"Mustache brown", 							// name
		"",											// description
		MUSTACHE_BROWN_ITEM_ID,						// item id
		new PurchaseWithVirtualItem( 
		                            CURRENCY_ITEM_ID , 400)
		);

	public const string MUSTACHE_WHITE_ITEM_ID = "MUSTACHE_WHITE";
	public static VirtualGood MUSTACHE_WHITE_GOOD = new EquippableVG(
		EquippableVG.EquippingModel.LOCAL,
		"Mustache white", 							// name
		"",											// description
		MUSTACHE_WHITE_ITEM_ID,						// item id
		new PurchaseWithVirtualItem( 
		                            CURRENCY_ITEM_ID , 400)
		);
	
	public const string MUSTACHE_PINK_ITEM_ID = "MUSTACHE_PINK";
	public static VirtualGood MUSTACHE_PINK_GOOD = new EquippableVG(
		EquippableVG.EquippingModel.LOCAL,
		"Mustache pink", 							// name
		"",											// description
		MUSTACHE_PINK_ITEM_ID,						// item id
		new PurchaseWithVirtualItem( 
		                            CURRENCY_ITEM_ID , 400)
		);
	

	/// <summary>
	/// Example: level 3 gives "LEVEL_3". Levels without a matching good give an id the store does
	/// not contain.
	/// </summary>
	public static string GetLevelItemId( int level ){
		return LEVEL_ITEM_ID + level;
	}

	/// <summary>
	/// Returned to SOOMLA as the asset version.
	/// </summary>
	public int GetVersion() {
		return 5;
	}
	
	public VirtualCurrency[] GetCurrencies() {
		return new VirtualCurrency[]{CURRENCY};
	}
	
	public VirtualCategory[] GetCategories() {
		return new VirtualCategory[]{GENERAL_CATEGORY, ACCESSORIES_CATEGORY};
	}
	
	public VirtualGood[] GetGoods() {
		// Every good listed in the categories must also appear here.
		return new VirtualGood[] {
			AD_REMOVER_GOOD, EXTRA_LIFE_GOOD, EXTRA_LIFE_PACK_S_GOOD, EXTRA_LIFE_PACK_M_GOOD, EXTRA_LIFE_PACK_L_GOOD,
			LEVEL_2_GOOD, LEVEL_3_GOOD, LEVEL_4_GOOD, LEVEL_5_GOOD, LEVEL_6_GOOD,
			BOW_TIE_BLUE_GOOD, BOW_TIE_GRAY_GOOD, BOW_TIE_RED_GOOD, CROWN_GOOD,
			HAT_BLUE_GOOD, HAT_GREEN_GOOD, HAT_PINK_GOOD, HAT_RED_GOOD,
			MUSTACHE_BLOND_GOOD, MUSTACHE_BROWN_GOOD, MUSTACHE_WHITE_GOOD, MUSTACHE_PINK_GOOD
		};
	}
	
	public VirtualCurrencyPack[] GetCurrencyPacks() {
		return new VirtualCurrencyPack[] {CURRENCY_PACK_5000, CURRENCY_PACK_10000, CURRENCY_PACK_30000};
	}
}

/*
 * Drives the accessory shop through a scene built by hand: a camera, a canvas that catches drops
 * outside any target, a scrolling wardrobe area holding a buy list and a use list, a character
 * with hat, mustache and bow-tie slots, and the shop script wired to its panels and cart labels.
 * The accessories are prefabs handed to the shop, and one engine step after setup runs the
 * scripts' Start, which is when the shop is expected to have laid them out. The tests then act as
 * the event system would. They call the drop and drag handlers directly and set the pointer in
 * screen pixels, then check where items end up, what the cart shows and what the store records.
 */
using System.Linq;
using Soomla.Store;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class AccessoryShopTests : GameTest {
	/// <summary>
	/// The Character object made by Shop. Drop sends items to its drop handler, so Shop must run
	/// before Drop.
	/// </summary>
	GameObject character;

	/// <summary>
	/// Made with Engine.Prefab, so its own scripts do not run while it sits outside the scene. The
	/// PriceTag child carries the Price label that the tests read, e.g. "100" for HAT_BLUE.
	/// </summary>
	static GameObject Accessory(string itemId, string slot) {
		GameObject item = Engine.Prefab(itemId);
		item.AddComponent<RectTransform>();
		item.AddComponent<Image>();
		item.AddComponent<CanvasGroup>();
		AccessoryHandler handler = item.AddComponent<AccessoryHandler>();
		handler.itemId = itemId;
		handler.targetSlotName = slot;
		handler.pivotOnFiggo = new Vector2(0.5f, 0);
		Scenes.Label("Price", Scenes.Make("PriceTag", item.transform).transform);
		return item;
	}

	/// <summary>
	/// The single Engine.Step at the end runs Start on every script in the scene. Every check that
	/// follows depends on the shop having arranged its items in that Start.
	/// </summary>
	AccessoryShopAndUse Shop(params string[] itemIds) {
		GameObject cameraObject = Scenes.Make("Main Camera");
		cameraObject.tag = "MainCamera";
		cameraObject.AddComponent<Camera>();
		Transform canvas = Scenes.Make("Canvas").transform;
		canvas.gameObject.AddComponent<AccessoryDropOutsideHandler>();
		Transform wardrobes = Scenes.Make("Wardrobes", canvas).transform;
		wardrobes.gameObject.AddComponent<ScrollRect>();
		wardrobes.localPosition = new Vector3(0, -3, 0);
		character = Scenes.Make("Character", canvas);
		character.AddComponent<AccessoryDropHandler>();
		foreach (string slot in new[] { "HatSlot", "MustacheSlot", "BowTieSlot" }) {
			Scenes.Make(slot, character.transform);
		}
		AccessoryShopAndUse shop = Scenes.Make("Shop", canvas).AddComponent<AccessoryShopAndUse>();
		shop.buyWardrobe = Scenes.Make("BuyWardrobe", wardrobes).transform;
		shop.useWardrobe = Scenes.Make("UseWardrobe", wardrobes).transform;
		shop.confirmPanel = Scenes.Make("ConfirmPanel", canvas);
		shop.buyPanel = Scenes.Make("BuyPanel", canvas, false);
		shop.figgoSlotPanel = character;
		shop.accessoriesEquipped = Scenes.Make("AccessoriesEquipped", canvas, false);
		shop.notEnoughCurrencyPanel = Scenes.Make("NotEnoughCurrencyPanel", canvas, false);
		shop.shoppingCartPriceDisplay = Scenes.Label("CartPrice", canvas).gameObject;
		shop.shoppingCartNumberDisplay = Scenes.Label("CartCount", canvas).gameObject;
		// The slot comes from the id's prefix: "MUSTACHE_PINK" goes to MustacheSlot, "BOW_TIE_RED"
		// to BowTieSlot, and anything else, "CROWN" included, to HatSlot.
		shop.accessories = itemIds.Select(id => Accessory(id, id.StartsWith("MUSTACHE") ? "MustacheSlot" : id.StartsWith("BOW") ? "BowTieSlot" : "HatSlot")).ToArray();
		Engine.Step();
		return shop;
	}

	/// <summary>
	/// Single fails the test unless exactly one object with this name and an AccessoryHandler is
	/// found, so a duplicated item shows up as an error.
	/// </summary>
	static Transform Item(string itemId) {
		return GameObject.FindGameObjectsWithTag("Untagged").Single(go => go.name == itemId && go.GetComponent<AccessoryHandler>() != null).transform;
	}

	/// <summary>
	/// Stands in for the event system: the dragged item goes in pointerDrag and the character's
	/// drop handler is called at once.
	/// </summary>
	void Drop(string itemId) {
		character.GetComponent<AccessoryDropHandler>().OnDrop(new PointerEventData { pointerDrag = Item(itemId).gameObject });
	}

	/// <summary>
	/// Enumerating a Transform yields its children, so this lists their names in child order.
	/// </summary>
	static string[] Children(Transform parent) {
		return parent.Cast<Transform>().Select(child => child.gameObject.name).ToArray();
	}

	[Fact]
	public void ShopLaysOutItsAccessoriesAndBuysTheCartWhenTheBalanceCoversIt() {
		// HAT_RED and MUSTACHE_PINK are owned, so they are expected out of the buy list, with the
		// equipped mustache already in its slot.
		StoreInventory.GiveItem(FiggoStoreAssets.HAT_RED_ITEM_ID, 1);
		StoreInventory.GiveItem(FiggoStoreAssets.MUSTACHE_PINK_ITEM_ID, 1);
		StoreHandler.EquipItem(FiggoStoreAssets.MUSTACHE_PINK_ITEM_ID);
		AccessoryShopAndUse shop = Shop("HAT_RED", "MUSTACHE_PINK", "HAT_BLUE", "CROWN");
		Assert.Equal(new[] { "HAT_RED" }, Children(shop.useWardrobe));
		Assert.Equal(new[] { "CROWN", "HAT_BLUE" }, Children(shop.buyWardrobe));
		Assert.False(Item("HAT_RED").Find("PriceTag").gameObject.activeSelf);
		Assert.Equal("100", Item("HAT_BLUE").GetComponentInChildren<Text>().text);
		Assert.Equal("MustacheSlot", Item("MUSTACHE_PINK").parent.gameObject.name);
		Assert.True(shop.confirmPanel.activeSelf);

		Drop("HAT_BLUE");
		Assert.Equal("HatSlot", Item("HAT_BLUE").parent.gameObject.name);
		Assert.Equal("100", Text(shop.shoppingCartPriceDisplay));
		Assert.Equal("1", Text(shop.shoppingCartNumberDisplay));
		Assert.True(shop.buyPanel.activeSelf);
		Assert.False(shop.confirmPanel.activeSelf);

		// CROWN dropped on the hat slot replaces HAT_BLUE, which goes back to the buy list with
		// its price shown. The cart stays at one item but now costs 500.
		Drop("CROWN");
		Assert.Equal(new[] { "HAT_BLUE" }, Children(shop.buyWardrobe));
		Assert.True(Item("HAT_BLUE").Find("PriceTag").gameObject.activeSelf);
		Assert.Equal("500", Text(shop.shoppingCartPriceDisplay));
		Assert.Equal("1", Text(shop.shoppingCartNumberDisplay));
		// A balance of 450 is short of 500. Adding 100 makes 550, and buying leaves 550 - 500 =
		// 50.
		StoreHandler.IncreaseCurrencyBalance(450);
		shop.BuySelectedItems();
		Assert.True(shop.notEnoughCurrencyPanel.activeSelf);
		Assert.False(StoreHandler.IsItemBought(FiggoStoreAssets.CROWN_ITEM_ID));

		StoreHandler.IncreaseCurrencyBalance(100);
		shop.BuySelectedItems();
		Assert.True(StoreHandler.IsItemBought(FiggoStoreAssets.CROWN_ITEM_ID));
		Assert.Equal(50, StoreHandler.GetCurrencyBalance());
		Assert.Equal("0", Text(shop.shoppingCartNumberDisplay));
		Assert.Equal(shop.useWardrobe, Item("CROWN").parent);
	}

	/// <summary>
	/// Wears the mustache and bow tie, drops HAT_RED on the character and starts dragging the bow
	/// tie without dropping it. UseSelectedItems is then expected to equip what stays on the
	/// character and unequip the bow tie.
	/// </summary>
	[Fact]
	public void UsingCartIsEquippedAndTheOtherAccessoriesUnequipped() {
		foreach (string id in new[] { "HAT_RED", "MUSTACHE_PINK", "BOW_TIE_RED" }) {
			StoreInventory.GiveItem(id, 1);
		}
		StoreHandler.EquipItem("MUSTACHE_PINK");
		StoreHandler.EquipItem("BOW_TIE_RED");
		AccessoryShopAndUse shop = Shop("HAT_RED", "MUSTACHE_PINK", "BOW_TIE_RED");
		Drop("HAT_RED");
		Item("BOW_TIE_RED").GetComponent<AccessoryHandler>().OnBeginDrag(new PointerEventData());
		shop.UseSelectedItems();
		Assert.True(StoreHandler.IsItemEquipped("HAT_RED"));
		Assert.True(StoreHandler.IsItemEquipped("MUSTACHE_PINK"));
		Assert.False(StoreHandler.IsItemEquipped("BOW_TIE_RED"));
		Assert.True(shop.accessoriesEquipped.activeSelf);
	}

	[Fact]
	public void DraggingMoreThanOneUnitSidewaysTakesAnItemOutOfTheListAndDroppingItOutsideReturnsIt() {
		AccessoryShopAndUse shop = Shop("HAT_BLUE");
		Transform item = Item("HAT_BLUE");
		AccessoryHandler handler = item.GetComponent<AccessoryHandler>();
		Vector3 start = item.position;
		var drag = new PointerEventData { pointerDrag = item.gameObject };
		handler.OnBeginDrag(drag);
		// A move of 0.9 units left and 2 up stays within one unit sideways. Only x is expected to
		// follow, and ending the drag puts the item back; the tolerance of 2 digits allows for the
		// round trip through screen pixels.
		Input.mousePosition = ScreenPoint(start + new Vector3(-0.9f, 2));
		handler.OnDrag(drag);
		Assert.Equal(start.x - 0.9f, item.position.x, 2);
		Assert.Equal(start.y, item.position.y);
		handler.OnEndDrag(drag);
		Assert.Equal(start.x, item.position.x);
		Assert.Equal(shop.buyWardrobe, item.parent);

		handler.OnBeginDrag(drag);
		// A move of 1.5 units sideways is past one unit. The item is expected on the canvas root
		// at full scale with its price hidden, and from then on it follows the pointer in y too,
		// here to 2.
		Input.mousePosition = ScreenPoint(start + new Vector3(-1.5f, 0));
		handler.OnDrag(drag);
		Assert.Equal(item.root, item.parent);
		Assert.Equal(1f, item.localScale.x);
		Assert.False(item.Find("PriceTag").gameObject.activeSelf);
		Input.mousePosition = ScreenPoint(new Vector3(2, 2));
		handler.OnDrag(drag);
		Assert.Equal(2f, item.position.y, 2);
		// Dropping on the canvas, then ending the drag, is expected to return the item to the buy
		// list at scale 0.8 with its price shown again.
		item.root.GetComponent<AccessoryDropOutsideHandler>().OnDrop(drag);
		handler.OnEndDrag(drag);
		Assert.Equal(shop.buyWardrobe, item.parent);
		Assert.Equal(0.8f, item.localScale.x);
		Assert.True(item.Find("PriceTag").gameObject.activeSelf);
		Assert.Contains("Dropped outside!", log.ToString());
	}

	[Fact]
	public void BuyDragHandlerLeavesTheListOnlyPastOneUnitRightThenFollowsThePointer() {
		// Called with no ids, Shop gives only the camera, canvas and wardrobes. The item is made
		// straight in BuyWardrobe with the drag handler added.
		Shop();
		GameObject list = GameObject.Find("BuyWardrobe");
		GameObject item = Scenes.Make("Item", list.transform);
		BuyAccessoryDragHandler handler = item.AddComponent<BuyAccessoryDragHandler>();
		Vector3 start = item.transform.position;
		var drag = new PointerEventData();
		handler.OnBeginDrag(drag);
		// Three units left is the wrong way: after the drag the item is back at its start. The
		// positions are compared through ToString, which rounds to one decimal.
		Input.mousePosition = ScreenPoint(start + new Vector3(-3, 1));
		handler.OnDrag(drag);
		handler.OnEndDrag(drag);
		Assert.Equal(start.ToString(), item.transform.position.ToString());
		Assert.Equal(list.transform, item.transform.parent);

		handler.OnBeginDrag(drag);
		// A move of 1.5 units right leaves the list. The first OnDrag is expected to keep y at
		// start.y, and only the second reaches the pointer's y, one unit up.
		Input.mousePosition = ScreenPoint(start + new Vector3(1.5f, 1));
		handler.OnDrag(drag);
		Assert.Equal(item.transform.root, item.transform.parent);
		Assert.Equal(start.y, item.transform.position.y, 3);
		handler.OnDrag(drag);
		Assert.Equal(start.y + 1, item.transform.position.y, 2);
	}
}

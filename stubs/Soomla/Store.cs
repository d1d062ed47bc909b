// Stand-in for the SOOMLA store library (namespaces Soomla and Soomla.Store), written from the
// game's calls: the catalogue, balances kept in the device's storage, purchases paid with virtual
// currency, equipping, and the balance events. Purchases paid with real money go to the billing
// stand-in, which answers unpaid.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Soomla {

	/// <summary>
	/// The store's own storage on the device.
	/// </summary>
	public static class KeyValueStorage {
		public static int GetValue(string key) {
			return PlayerPrefs.GetInt("soomla." + key);
		}

		public static void SetValue(string key, int value) {
			PlayerPrefs.SetInt("soomla." + key, value);
		}
	}
}

namespace Soomla.Store {

	public interface IStoreAssets {
		int GetVersion();
		VirtualCurrency[] GetCurrencies();
		VirtualGood[] GetGoods();
		VirtualCurrencyPack[] GetCurrencyPacks();
		VirtualCategory[] GetCategories();
	}

	public class VirtualCategory {
		public string Name;
		public List<string> GoodItemIds;

		public VirtualCategory(string name, List<string> goodItemIds) {
			Name = name;
			GoodItemIds = goodItemIds;
		}
	}

	public abstract class VirtualItem {
		public string Name;
		public string Description;
		public string ItemId;

		protected VirtualItem(string name, string description, string itemId) {
			Name = name;
			Description = description;
			ItemId = itemId;
		}

		public int Balance {
			get { return StoreInventory.GetItemBalance(ItemId); }
		}

		internal virtual void Give(int amount) {
			Change(amount);
		}

		/// <summary>
		/// A balance never goes below 0.
		/// </summary>
		internal virtual void Take(int amount) {
			Change(-Math.Min(amount, Balance));
		}

		protected void Change(int amountAdded) {
			int balance = Balance + amountAdded;
			KeyValueStorage.SetValue("balance." + ItemId, balance);
			BalanceChanged(balance, amountAdded);
		}

		protected abstract void BalanceChanged(int balance, int amountAdded);

		public override string ToString() {
			return ItemId;
		}
	}

	public class VirtualCurrency : VirtualItem {
		public VirtualCurrency(string name, string description, string itemId) : base(name, description, itemId) {
		}

		protected override void BalanceChanged(int balance, int amountAdded) {
			StoreEvents.RaiseCurrencyBalanceChanged(this, balance, amountAdded);
		}
	}

	public abstract class PurchasableVirtualItem : VirtualItem {
		public PurchaseType PurchaseType;

		protected PurchasableVirtualItem(string name, string description, string itemId, PurchaseType purchaseType)
			: base(name, description, itemId) {
			PurchaseType = purchaseType;
		}

		internal virtual bool CanBuy() {
			return true;
		}
	}

	/// <summary>
	/// Buying the pack gives its amount of the currency it names.
	/// </summary>
	public class VirtualCurrencyPack : PurchasableVirtualItem {
		public int CurrencyAmount;
		public string CurrencyItemId;

		public VirtualCurrencyPack(string name, string description, string itemId, int currencyAmount, string currencyItemId, PurchaseType purchaseType)
			: base(name, description, itemId, purchaseType) {
			CurrencyAmount = currencyAmount;
			CurrencyItemId = currencyItemId;
		}

		internal override void Give(int amount) {
			StoreInfo.GetItemByItemId(CurrencyItemId).Give(amount * CurrencyAmount);
		}

		protected override void BalanceChanged(int balance, int amountAdded) {
		}
	}

	public abstract class VirtualGood : PurchasableVirtualItem {
		protected VirtualGood(string name, string description, string itemId, PurchaseType purchaseType)
			: base(name, description, itemId, purchaseType) {
		}

		protected override void BalanceChanged(int balance, int amountAdded) {
			StoreEvents.RaiseGoodBalanceChanged(this, balance, amountAdded);
		}
	}

	public class SingleUseVG : VirtualGood {
		public SingleUseVG(string name, string description, string itemId, PurchaseType purchaseType)
			: base(name, description, itemId, purchaseType) {
		}
	}

	/// <summary>
	/// Owned once: its balance is 0 or 1, and it is bought only while not owned.
	/// </summary>
	public class LifetimeVG : VirtualGood {
		public LifetimeVG(string name, string description, string itemId, PurchaseType purchaseType)
			: base(name, description, itemId, purchaseType) {
		}

		internal override void Give(int amount) {
			if (Balance == 0 && amount > 0) {
				Change(1);
			}
		}

		internal override bool CanBuy() {
			return Balance == 0;
		}
	}

	public class EquippableVG : LifetimeVG {
		/// <summary>
		/// LOCAL: any number of goods may be equipped at once.
		/// </summary>
		public enum EquippingModel {
			LOCAL
		}

		public EquippingModel Equipping;

		public EquippableVG(EquippingModel equippingModel, string name, string description, string itemId, PurchaseType purchaseType)
			: base(name, description, itemId, purchaseType) {
			Equipping = equippingModel;
		}
	}

	/// <summary>
	/// Buying the pack gives its amount of the good it names.
	/// </summary>
	public class SingleUsePackVG : VirtualGood {
		public string GoodItemId;
		public int GoodAmount;

		public SingleUsePackVG(string goodItemId, int goodAmount, string name, string description, string itemId, PurchaseType purchaseType)
			: base(name, description, itemId, purchaseType) {
			GoodItemId = goodItemId;
			GoodAmount = goodAmount;
		}

		internal override void Give(int amount) {
			StoreInfo.GetItemByItemId(GoodItemId).Give(amount * GoodAmount);
		}
	}

	public abstract class PurchaseType {
		internal abstract bool CanAfford();
		internal abstract void Buy(PurchasableVirtualItem item);
	}

	/// <summary>
	/// Paid with an amount of another item, mostly the currency.
	/// </summary>
	public class PurchaseWithVirtualItem : PurchaseType {
		public string TargetItemId;
		public int Amount;

		public PurchaseWithVirtualItem(string targetItemId, int amount) {
			TargetItemId = targetItemId;
			Amount = amount;
		}

		internal override bool CanAfford() {
			return StoreInventory.GetItemBalance(TargetItemId) >= Amount;
		}

		internal override void Buy(PurchasableVirtualItem item) {
			if (!CanAfford()) {
				Debug.Log("Not enough " + TargetItemId + " to buy " + item.ItemId);
				return;
			}
			StoreInfo.GetItemByItemId(TargetItemId).Take(Amount);
			item.Give(1);
		}
	}

	/// <summary>
	/// Paid with real money through the billing service.
	/// </summary>
	public class PurchaseWithMarket : PurchaseType {
		public string ProductId;
		public double Price;

		public PurchaseWithMarket(string productId, double price) {
			ProductId = productId;
			Price = price;
		}

		internal override bool CanAfford() {
			return true;
		}

		internal override void Buy(PurchasableVirtualItem item) {
			if (BillingService.Purchase(ProductId)) {
				item.Give(1);
			}
		}
	}

	/// <summary>
	/// Stand-in for the device's billing service: it answers unpaid. Only a test's own call may make
	/// it answer paid.
	/// </summary>
	public static class BillingService {
		static bool answerPaid;

		public static bool Running { get; internal set; }

		public static void AnswerPaid(bool paid) {
			answerPaid = paid;
		}

		/// <summary>
		/// A purchase is paid only while the service runs.
		/// </summary>
		internal static bool Purchase(string productId) {
			bool paid = Running && answerPaid;
			Debug.Log("Billing: " + productId + (paid ? " paid" : " not paid"));
			return paid;
		}
	}

	public static class StoreInfo {
		static readonly Dictionary<string, VirtualItem> items = new Dictionary<string, VirtualItem>();

		internal static void SetStoreAssets(IStoreAssets storeAssets) {
			items.Clear();
			foreach (VirtualCurrency currency in storeAssets.GetCurrencies()) {
				items[currency.ItemId] = currency;
			}
			foreach (VirtualGood good in storeAssets.GetGoods()) {
				items[good.ItemId] = good;
			}
			foreach (VirtualCurrencyPack pack in storeAssets.GetCurrencyPacks()) {
				items[pack.ItemId] = pack;
			}
		}

		/// <summary>
		/// The catalogue's own object; an id not in the catalogue throws KeyNotFoundException.
		/// </summary>
		public static VirtualItem GetItemByItemId(string itemId) {
			return items[itemId];
		}
	}

	public static class StoreEvents {
		public static event Action<VirtualGood, int, int> OnGoodBalanceChanged;
		public static event Action<VirtualCurrency, int, int> OnCurrencyBalanceChanged;

		internal static void RaiseGoodBalanceChanged(VirtualGood good, int balance, int amountAdded) {
			if (OnGoodBalanceChanged != null) {
				OnGoodBalanceChanged(good, balance, amountAdded);
			}
		}

		internal static void RaiseCurrencyBalanceChanged(VirtualCurrency currency, int balance, int amountAdded) {
			if (OnCurrencyBalanceChanged != null) {
				OnCurrencyBalanceChanged(currency, balance, amountAdded);
			}
		}
	}

	public static class SoomlaStore {
		public static bool Initialized { get; private set; }

		public static void Initialize(IStoreAssets storeAssets) {
			StoreInfo.SetStoreAssets(storeAssets);
			Initialized = true;
		}

		public static void StartIabServiceInBg() {
			BillingService.Running = true;
		}

		public static void StopIabServiceInBg() {
			BillingService.Running = false;
		}
	}

	public static class StoreInventory {
		public static int GetItemBalance(string itemId) {
			return KeyValueStorage.GetValue("balance." + itemId);
		}

		public static void GiveItem(string itemId, int amount) {
			StoreInfo.GetItemByItemId(itemId).Give(amount);
		}

		public static void TakeItem(string itemId, int amount) {
			StoreInfo.GetItemByItemId(itemId).Take(amount);
		}

		public static bool CanAfford(string itemId) {
			return ((PurchasableVirtualItem)StoreInfo.GetItemByItemId(itemId)).PurchaseType.CanAfford();
		}

		public static void BuyItem(string itemId) {
			PurchasableVirtualItem item = (PurchasableVirtualItem)StoreInfo.GetItemByItemId(itemId);
			if (item.CanBuy()) {
				item.PurchaseType.Buy(item);
			}
		}

		/// <summary>
		/// Only an owned good is equipped.
		/// </summary>
		public static void EquipVirtualGood(string goodItemId) {
			if (GetItemBalance(goodItemId) > 0) {
				KeyValueStorage.SetValue("equipped." + goodItemId, 1);
			}
		}

		public static void UnEquipVirtualGood(string goodItemId) {
			KeyValueStorage.SetValue("equipped." + goodItemId, 0);
		}

		public static bool IsVirtualGoodEquipped(string goodItemId) {
			return KeyValueStorage.GetValue("equipped." + goodItemId) == 1;
		}
	}
}

/*
 * Tests drive the store and level menus through their public buttons, then read back balances and
 * panel states. StoreScreen builds a minimal canvas of windows and notifier components, and its
 * fields are what each test checks afterward. Currency is seeded with IncreaseCurrencyBalance
 * before the screen is built.
 */
using System.Linq;
using Soomla.Store;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StoreTests : GameTest {
	Text balance;
	GameObject livesPanel;
	FleaMarketGoodBalanceNotifying fleaMarket;

	StoreHandler StoreScreen() {
		Transform canvas = Scenes.Make("Canvas").transform;
		StoreHandler store = Scenes.Make("Store").AddComponent<StoreHandler>();
		store.notEnoughCurrencyWindow = Scenes.Make("NotEnoughCurrencyWindow", canvas, false);
		balance = Scenes.Label("Balance", canvas);
		balance.gameObject.AddComponent<CurrencyBalanceNotifying>();
		livesPanel = Scenes.Make("ExtraLivesPanel", canvas, false);
		Scenes.Label("Message", livesPanel.transform);
		Scenes.Make("ExtraLives", canvas).AddComponent<ExtraLifeGoodBalanceNotifying>().figgoGetExtraLivesPanel = livesPanel;
		fleaMarket = Scenes.Make("FleaMarket", canvas).AddComponent<FleaMarketGoodBalanceNotifying>();
		fleaMarket.adRemoverWindow = Scenes.Make("AdRemoverWindow", canvas, false);
		fleaMarket.adRemoverTagPrice = Scenes.Make("PriceTag", canvas);
		fleaMarket.adRemoverTagSold = Scenes.Make("SoldTag", canvas, false);
		// One step lets the notifiers show the current balance before any purchase.
		Engine.Step();
		return store;
	}

	string LivesMessage() {
		// Passing true includes inactive children, so the message can be read whether or not the
		// panel is shown.
		return livesPanel.GetComponentsInChildren<Text>(true)[0].text;
	}

	[Fact]
	public void StoreButtonsBuyWithTheCurrencyAndThePanelsShowWhatWasBought() {
		StoreHandler.IncreaseCurrencyBalance(1000);
		StoreHandler store = StoreScreen();
		Assert.Equal("1000", balance.text);
		store.BuyExtraLife();
		// An extra life costs 200: 1000 → 800.
		Assert.Equal(800, StoreHandler.GetCurrencyBalance());
		Assert.Equal(1, StoreHandler.GetExtraLifeBalance());
		Assert.Equal("800", balance.text);
		Assert.True(livesPanel.activeSelf);
		Assert.Equal("YEAH !! <color=#feebb0ff>FIGGO</color> GETS 1 EXTRA LIFE !", LivesMessage());

		store.BuyExtraLifePackSmall();
		// The small pack costs 700 (800 → 100) and adds 10 lives.
		Assert.Equal(11, StoreHandler.GetExtraLifeBalance());
		Assert.Equal("100", balance.text);
		Assert.EndsWith("GETS 10 EXTRA LIVES !", LivesMessage());

		// With 100 left the ad remover can't be bought: the not-enough window opens and nothing
		// else changes.
		store.BuyAdRemover();
		Assert.True(store.notEnoughCurrencyWindow.activeSelf);
		Assert.False(StoreHandler.IsAdsRemoved());
		Assert.False(fleaMarket.adRemoverWindow.activeSelf);

		// With no billing answer set, this pack leaves the balance at 100.
		store.BuyCurrencyPack5000();
		Assert.Equal(100, StoreHandler.GetCurrencyBalance());
	}

	[Fact]
	public void BoughtAdRemoverShowsSoldAtOnceAndAtTheNextStart() {
		StoreHandler.IncreaseCurrencyBalance(5000);
		StoreScreen().BuyAdRemover();
		Assert.True(StoreHandler.IsAdsRemoved());
		Assert.True(fleaMarket.adRemoverWindow.activeSelf);
		Assert.True(fleaMarket.adRemoverTagSold.activeSelf);
		Assert.False(fleaMarket.adRemoverTagPrice.activeSelf);

		// After reloading, a rebuilt screen shows the sold tag from stored state without reopening
		// the window.
		Application.LoadLevel("Store");
		StoreScreen();
		Assert.False(fleaMarket.adRemoverWindow.activeSelf);
		Assert.True(fleaMarket.adRemoverTagSold.activeSelf);
		Assert.False(fleaMarket.adRemoverTagPrice.activeSelf);
	}

	[Fact]
	public void CurrencyPackPaidThroughBillingGivesItsCurrency() {
		// Billing is told to answer paid, so the 10000 pack credits its currency.
		BillingService.AnswerPaid(true);
		StoreScreen().BuyCurrencyPack10000();
		Assert.Equal(10000, StoreHandler.GetCurrencyBalance());
		Assert.Equal("10000", balance.text);
	}

	[Fact]
	public void LevelSelectUnlocksALevelForCurrencyAndPlaysABoughtOne() {
		LevelLoadingHandler levels = Menu().GetComponent<LevelLoadingHandler>();
		GameObject lockImage = GameObject.Find("Level3Button").transform.Find("LockImage").gameObject;
		levels.LoadLevel(3);
		Assert.True(levels.unlockLevelPanel.activeSelf);
		Assert.Equal("UNLOCK LEVEL 3 ?", levels.unlockLevelPanel.GetComponentsInChildren<Text>(true)[0].text);
		// Unlocking with no currency closes the prompt and opens the not-enough panel, and level 3
		// stays locked.
		levels.UnlockSelectedLevel();
		Assert.False(levels.unlockLevelPanel.activeSelf);
		Assert.True(levels.notEnoughCurrencyPanel.activeSelf);
		Assert.True(lockImage.activeSelf);

		StoreHandler.IncreaseCurrencyBalance(2000);
		levels.LoadLevel(3);
		levels.UnlockSelectedLevel();
		Assert.True(StoreHandler.IsItemBought(FiggoStoreAssets.LEVEL_3_ITEM_ID));
		// Level 3 costs exactly 2000, leaving 0. Only its own lock image is hidden.
		Assert.Equal(0, StoreHandler.GetCurrencyBalance());
		Assert.False(lockImage.activeSelf);
		Assert.True(GameObject.Find("Level4Button").transform.Find("LockImage").gameObject.activeSelf);

		// Once bought, selecting level 3 loads Level3 instead of the unlock prompt.
		levels.LoadLevel(3);
		Assert.Equal("Level3", Application.loadedLevelName);
	}

	[Fact]
	public void PlayCountAwardGrantsTenExtraLivesOnceWhenItReachesThirty() {
		for (int launch = 1; launch <= 31; launch++) {
			// Clearing the static flag makes each MainMenu load count as a new launch.
			SetStatic(typeof(AwardExtraLifeHandler), "initialized", false);
			Application.LoadLevel("MainMenu");
			GameObject window = Menu().GetComponent<AwardExtraLifeHandler>().extraLifeAwardWindow;
			// The 10 lives arrive at launch 30 and are not added again at 31, and the window shows
			// only at 30.
			Assert.Equal(launch >= 30 ? 10 : 0, StoreHandler.GetExtraLifeBalance());
			Assert.Equal(launch == 30, window.activeSelf);
		}
	}
}

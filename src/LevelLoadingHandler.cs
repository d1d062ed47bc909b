/*
 * Level select logic: a bought level opens directly, while any other level is remembered and an
 * unlock prompt is shown. UnlockSelectedLevel acts on that remembered level, so it must follow
 * LoadLevel. It buys the level when affordable, otherwise shows the not-enough-currency panel, and
 * it does not open the level itself.
 */
using UnityEngine;
using UnityEngine.UI;
using Soomla.Store;

public class LevelLoadingHandler : MonoBehaviour {

	public GameObject unlockLevelPanel;
	public GameObject notEnoughCurrencyPanel;
	GameNavigation navigation;
	int levelToUnlock = -1;

	void Start() {
		navigation = GameObject.Find("GameEngine").GetComponent<GameNavigation>();
	}

	public void LoadLevel(int level) {
		string itemId = FiggoStoreAssets.GetLevelItemId (level);
		if (StoreHandler.IsItemBought (itemId) == true) {
			navigation.Level (level);
		} else {
			levelToUnlock = level;
			GameObject sliderTextObject = unlockLevelPanel.GetComponent<Transform>().Find("LevelText").gameObject;
			sliderTextObject.GetComponent<Text>().text = "UNLOCK LEVEL " + levelToUnlock + " ?";
			unlockLevelPanel.SetActive(true);
		}
	}

	public void UnlockSelectedLevel() {
		unlockLevelPanel.SetActive(false);
		string itemId = FiggoStoreAssets.GetLevelItemId (levelToUnlock);
		if(StoreHandler.CanAfford(itemId) == true){
			StoreHandler.BuyItem(itemId);
		} else {
			notEnoughCurrencyPanel.SetActive(true);
		}
	}
}

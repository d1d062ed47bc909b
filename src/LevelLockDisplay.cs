/*
 * Shows a lock image over a level button unless the level's store item is bought. While the object
 * is enabled, it hides the lock when a store balance event reports that item gaining units.
 */
using UnityEngine;
using Soomla;
using Soomla.Store;

public class LevelLockDisplay : MonoBehaviour {

	public int level;
	private string levelItemId;
	private GameObject lockImage;

	// Use this for initialization
	void Start () {
        levelItemId = FiggoStoreAssets.GetLevelItemId(level);
		lockImage = transform.Find ("LockImage").gameObject;
		if (StoreHandler.IsItemBought (levelItemId) == true) {
			lockImage.SetActive (false);
		} else {
			lockImage.SetActive (true);		
		}		
	}

	void OnEnable() {
        StoreEvents.OnGoodBalanceChanged += OnGoodBalanceChanged;
    }

    void OnDisable() {
        StoreEvents.OnGoodBalanceChanged -= OnGoodBalanceChanged;
    }

	public void OnGoodBalanceChanged(VirtualGood good, int balance, int amountAdded) {
		// Only an increase for this level's item unlocks it; a decrease never shows the lock
		// again.
		if(amountAdded > 0 && good.ItemId.Equals(levelItemId)) {
			lockImage.SetActive (false);
		}
		Debug.Log("good: " + good + " new balance: " + balance);
     }
}

using UnityEngine;
using Ads;

/// <summary>
/// Shows an ad through the ad service, unless the player bought the ad remover.
/// </summary>
public class AdsHandler : MonoBehaviour {

	public void DisplayAd(bool rewarded) {
		if (!StoreHandler.IsAdsRemoved()) {
			AdService.Show(rewarded);
		}
	}
}

// Stand-in for an ad service: no ad network here. It logs each ad it is asked to show and counts
// them.
using System;

namespace Ads {

	public static class AdService {
		public static int AdsShown { get; private set; }

		public static void Show(bool rewarded) {
			AdsShown++;
			Console.WriteLine(rewarded ? "Ad service: rewarded ad shown" : "Ad service: ad shown");
		}
	}
}

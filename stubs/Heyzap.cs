// Stand-in for the Heyzap SDK (namespace Heyzap), an ad service that cannot be had here: an
// interstitial is available once the SDK is started and fetched, and a show uses it up.
using UnityEngine;

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;
		internal static string publisherId;

		public static void Start(string publisherId, int flags)
		{
			HeyzapAds.publisherId = publisherId;
			Debug.Log("Heyzap: started for publisher " + publisherId);
		}

		public static void ShowMediationTestSuite()
		{
			Debug.Log("Heyzap: mediation test suite opened");
		}
	}

	public static class HZInterstitialAd
	{
		static bool fetched;

		public static void Fetch()
		{
			fetched = HeyzapAds.publisherId != null;
			Debug.Log(fetched ? "Heyzap: interstitial fetched" : "Heyzap: fetch failed, not started");
		}

		public static bool IsAvailable()
		{
			return fetched;
		}

		public static void Show()
		{
			Debug.Log(fetched ? "Heyzap: interstitial shown for publisher " + HeyzapAds.publisherId : "Heyzap: no interstitial to show");
			fetched = false;
		}
	}
}

// Stand-in for the AdColony SDK (namespace AdColony), an ad service that cannot be had here: a
// request fills at once for a configured zone, and Expire stands for the SDK's clock.
using System;
using UnityEngine;

namespace AdColony
{
	public enum AdOrientationType { AdColonyOrientationAll }

	public class AppOptions
	{
		public string UserId;
		public AdOrientationType AdOrientation;
	}

	public class InterstitialAd
	{
		public string ZoneId;
	}

	public static class Ads
	{
		static string[] zones;

		public static event Action<InterstitialAd> OnRequestInterstitial;
		public static event Action<InterstitialAd> OnExpiring;

		public static void Configure(string appId, AppOptions options, string[] zoneIds)
		{
			zones = zoneIds;
			Debug.Log("AdColony: configured app " + appId + " for zones " + string.Join(", ", zoneIds));
		}

		public static void RequestInterstitialAd(string zoneId, object options)
		{
			bool configured = zones != null && Array.IndexOf(zones, zoneId) >= 0;
			Debug.Log("AdColony: zone " + zoneId + (configured ? " filled" : " not configured"));
			if (configured)
				OnRequestInterstitial?.Invoke(new InterstitialAd { ZoneId = zoneId });
		}

		public static void ShowAd(InterstitialAd ad)
		{
			Debug.Log("AdColony: ad shown from zone " + ad.ZoneId);
		}

		// The SDK raises OnExpiring when a held ad's time runs out; here a test calls this instead.
		public static void Expire(InterstitialAd ad)
		{
			Debug.Log("AdColony: ad from zone " + ad.ZoneId + " expiring");
			OnExpiring?.Invoke(ad);
		}
	}
}

// Stand-in for the AppLovin SDK (class AppLovin), an ad service that cannot be had here: ads load
// once the SDK is initialised with a key, and, as the SDK does, it reports to the listener object
// through SendMessage("onAppLovinEventReceived", event).
using UnityEngine;

public static class AppLovin
{
	static string sdkKey, listener;
	static bool initialized, interstitial, rewarded;

	public static void SetSdkKey(string key)
	{
		sdkKey = key;
	}

	public static void InitializeSdk()
	{
		initialized = !string.IsNullOrEmpty(sdkKey);
		Debug.Log(initialized ? "AppLovin: initialized" : "AppLovin: no sdk key");
	}

	public static void SetUnityAdListener(string gameObjectName)
	{
		listener = gameObjectName;
	}

	public static void PreloadInterstitial()
	{
		interstitial = initialized;
		Debug.Log(interstitial ? "AppLovin: interstitial preloaded" : "AppLovin: interstitial failed to load");
	}

	public static bool HasPreloadedInterstitial()
	{
		return interstitial;
	}

	public static void ShowInterstitial()
	{
		Debug.Log(interstitial ? "AppLovin: interstitial shown" : "AppLovin: no interstitial to show");
		interstitial = false;
	}

	public static void LoadRewardedInterstitial()
	{
		rewarded = initialized;
		Send(rewarded ? "LOADEDREWARDED" : "LOADREWARDEDFAILED");
	}

	public static bool IsIncentInterstitialReady()
	{
		return rewarded;
	}

	public static void ShowRewardedInterstitial()
	{
		Debug.Log(rewarded ? "AppLovin: rewarded video shown" : "AppLovin: no rewarded video to show");
		if (rewarded)
		{
			rewarded = false;
			Send("REWARDAPPROVED|1|coins");
			Send("HIDDENREWARDED");
		}
	}

	static void Send(string ev)
	{
		GameObject listenerObject = GameObject.Find(listener);
		if (listenerObject != null)
			listenerObject.SendMessage("onAppLovinEventReceived", ev);
	}
}

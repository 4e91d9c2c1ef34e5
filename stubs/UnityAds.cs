// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements), which cannot be had outside Unity:
// ads are ready once the SDK is initialised, and each show is reported through Debug.Log.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}

	public static class Advertisement
	{
		static string gameId;

		public static bool isInitialized { get { return gameId != null; } }

		public static void Initialize(string gameId)
		{
			Advertisement.gameId = gameId;
			Debug.Log("Unity Ads: initialized for game " + gameId);
		}

		public static bool IsReady()
		{
			return isInitialized;
		}

		public static bool IsReady(string placementId)
		{
			return isInitialized;
		}

		public static void Show()
		{
			Show("video", null);
		}

		public static void Show(string placementId, ShowOptions options)
		{
			bool ready = IsReady(placementId);
			Debug.Log(ready ? "Unity Ads: " + placementId + " shown for game " + gameId : "Unity Ads: " + placementId + " failed, not ready");
			if (options != null && options.resultCallback != null)
				options.resultCallback(ready ? ShowResult.Finished : ShowResult.Failed);
		}
	}
}

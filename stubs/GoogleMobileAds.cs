// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api), an ad service that cannot be had
// here: each ad reports through Debug.Log, with its unit id and place, what it does.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize(320, 50);
		readonly int width, height;

		public AdSize(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public override string ToString()
		{
			return width + "x" + height;
		}
	}

	public enum AdPosition { Top, Bottom, TopLeft, TopRight, BottomLeft, BottomRight, Center }

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	public class Reward : EventArgs
	{
		public string Type { get; set; }
		public double Amount { get; set; }
	}

	// What the banner, interstitial and native views share in this stand-in.
	public abstract class AdView
	{
		readonly string kind, unitId, place;
		protected bool loaded;

		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdClosed;

		protected AdView(string kind, string unitId, string place)
		{
			this.kind = kind;
			this.unitId = unitId;
			this.place = place;
		}

		protected void Report(string what)
		{
			Debug.Log("AdMob " + kind + " " + unitId + " at " + place + ": " + what);
		}

		public void LoadAd(AdRequest request)
		{
			// A load succeeds whenever the unit id is non-empty and nothing is fetched, unlike the
			// SDK, which requests an ad over the network and can fail for lack of one.
			loaded = !string.IsNullOrEmpty(unitId);
			Report(loaded ? "loaded" : "failed to load");
			if (!loaded)
				OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "no ad unit id" });
		}

		public void Show()
		{
			Report("shown");
		}

		public void Hide()
		{
			Report("hidden");
		}

		protected void Close()
		{
			Report("closed");
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}
	}

	public class BannerView : AdView
	{
		public BannerView(string adUnitId, AdSize adSize, AdPosition position) : base("banner " + adSize, adUnitId, position.ToString())
		{
		}
	}

	public class NativeExpressAdView : AdView
	{
		public NativeExpressAdView(string adUnitId, AdSize adSize, int x, int y) : base("native " + adSize, adUnitId, "(" + x + ", " + y + ")")
		{
		}

		public NativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position) : base("native " + adSize, adUnitId, position.ToString())
		{
		}
	}

	// Full screen: a show uses up the loaded ad, and the player closes it.
	public class InterstitialAd : AdView
	{
		public InterstitialAd(string adUnitId) : base("interstitial", adUnitId, "full screen")
		{
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public new void Show()
		{
			base.Show();
			loaded = false;
			// The ad closes at once here, where the SDK raises OnAdClosed only when the player
			// dismisses it.
			Close();
		}
	}

	// One shared object, as in the SDK: a show opens, plays, rewards and closes the loaded video.
	public class RewardBasedVideoAd
	{
		static RewardBasedVideoAd instance;
		string loadedUnitId;

		public static RewardBasedVideoAd Instance
		{
			get { return instance ?? (instance = new RewardBasedVideoAd()); }
		}

		public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdStarted, OnAdClosed;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<Reward> OnAdRewarded;
#pragma warning disable 67 // raised when the player taps the ad, which no one does here
		public event EventHandler<EventArgs> OnAdLeavingApplication;
#pragma warning restore 67

		public void LoadAd(AdRequest request, string adUnitId)
		{
			loadedUnitId = string.IsNullOrEmpty(adUnitId) ? null : adUnitId;
			Debug.Log("AdMob reward video " + adUnitId + ": " + (IsLoaded() ? "loaded" : "failed to load"));
			if (IsLoaded())
				OnAdLoaded?.Invoke(this, EventArgs.Empty);
			else
				OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "no ad unit id" });
		}

		public bool IsLoaded()
		{
			return loadedUnitId != null;
		}

		/// <summary>
		/// All events fire synchronously inside Show, unlike the SDK, where they follow the video's
		/// playback.
		/// </summary>
		public void Show()
		{
			Debug.Log("AdMob reward video " + loadedUnitId + ": shown");
			loadedUnitId = null;
			OnAdOpening?.Invoke(this, EventArgs.Empty);
			OnAdStarted?.Invoke(this, EventArgs.Empty);
			OnAdRewarded?.Invoke(this, new Reward { Type = "reward", Amount = 1 });
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}
	}
}

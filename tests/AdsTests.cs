/*
 * Drives AdsManager through the stub SDKs and checks what they print: each network's load and
 * show, the order in which the Level and show methods try networks, and rules such as native
 * placement, a cancelled Unity Ads video and reward-video event counts. Each test starts from a
 * fresh scene built by Scene, and Printed returns only the output since its last call, so setup
 * output can be dropped first. A reward counts as given when GetReward holds "true".
 */
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class AdsTests : Scene
{
	//=========================one network a test=========================

	[Fact]
	public void BannerLoadsHiddenAndShowsOnCall()
	{
		// With BannerAtLeft unset, the banner sits at BottomRight, is hidden after loading and
		// appears only on showBanner.
		ads.initAdmobBanner("ca-app-pub-1");
		ads.showBanner();
		Assert.Equal("AdMob banner 320x50 ca-app-pub-1 at BottomRight: loaded\nAdMob banner 320x50 ca-app-pub-1 at BottomRight: hidden\nAdMob banner 320x50 ca-app-pub-1 at BottomRight: shown\n", Printed());
		AdsManager.BannerAtLeft = true;
		ads.initAdmobBanner("ca-app-pub-1");
		Assert.Contains("at BottomLeft: loaded", Printed());
	}

	[Fact]
	public void AdmobInterstitialShowsAndLoadsTheNext()
	{
		ads.initAdmobInterstitial("ca-app-pub-2");
		// The stub's Show clears its loaded flag, so a second shown line means a new ad was loaded
		// after the first closed.
		ads.ShowInterstitail();
		ads.ShowInterstitail();
		Assert.Equal(2, Count(Printed(), "AdMob interstitial ca-app-pub-2 at full screen: shown"));
	}

	[Fact]
	public void AdmobRewardVideoGivesTheReward()
	{
		ads.RequestRewardBasedVideo("ca-app-pub-3");
		ads.ShowRewardBasedVideo();
		Assert.Contains("HandleRewardBasedVideoRewarded event received for 1 reward", Printed());
		Assert.Equal("true", PlayerPrefs.GetString("GetReward"));
	}

	[Fact]
	public void NativeAdLoadsHiddenAndShowsByName()
	{
		// (91, 631) matches the stub screen of 1080 by 1920 pixels at 420 dpi, about 411 by 731 in
		// units of 160 dpi, less the 320 by 100 ad: 411 - 320 = 91 and 731 - 100 = 631.
		ads.initSmallNativeAd("ca-app-pub-4", 320, 100, AdPosition.BottomRight);
		ads.loadNativeAd("small");
		ads.showNativeAds("small");
		Assert.EndsWith("native 320x100 ca-app-pub-4 at (91, 631): hidden\nAdMob native 320x100 ca-app-pub-4 at (91, 631): shown\n", Printed());
	}

	[Fact]
	public void AdColonyShowsTheHeldAdAndReplacesAnExpiringOne()
	{
		AdColony.InterstitialAd held = null;
		// Keeps the last ad the stub fills, so that Expire below raises OnExpiring for it.
		AdColony.Ads.OnRequestInterstitial += ad => held = ad;
		ads.initAdcolonyAds("zone1", "app1");
		ads.showAdcolonyAD();
		AdColony.Ads.Expire(held);
		ads.showAdcolonyAD();
		string printed = Printed();
		Assert.Equal(2, Count(printed, "AdColony: ad shown from zone zone1"));
		// Four fills are expected across the init, the two shows and the expiry.
		Assert.Equal(4, Count(printed, "AdColony: zone zone1 filled"));
	}

	[Fact]
	public void UnityAdsShowAnInterstitialAndARewardedVideo()
	{
		// ShowUnityADS plays placement video and ShowRewardedUnityADS plays rewardedVideo, and the
		// stub finishes both once it is initialised.
		ads.InitUnityadd("2");
		ads.ShowUnityADS();
		ads.ShowRewardedUnityADS();
		string printed = Printed();
		Assert.Contains("Unity Ads: video shown for game 2", printed);
		Assert.Contains("Unity Ads: rewardedVideo shown for game 2", printed);
		Assert.Equal("true", PlayerPrefs.GetString("GetReward"));
	}

	[Fact]
	public void HeyzapShowsFetchesTheNextAndOpensItsTestSuite()
	{
		ads.InitHeyzap("123");
		ads.heyzapShow();
		ads.showTestSuite();
		string printed = Printed();
		Assert.Contains("Heyzap: interstitial shown for publisher 123", printed);
		// The stub's Show uses up the fetched ad, so a second fetch line means the next ad was
		// fetched.
		Assert.Equal(2, Count(printed, "Heyzap: interstitial fetched"));
		Assert.Contains("Heyzap: mediation test suite opened", printed);
	}

	[Fact]
	public void AppLovinShowsItsInterstitialAndPreloadsTheNext()
	{
		ads.InitAppLovin("key");
		ads.LoadAppLovin();
		ads.ShowAppLovin();
		string printed = Printed();
		Assert.Contains("AppLovin: interstitial shown", printed);
		Assert.Equal(2, Count(printed, "AppLovin: interstitial preloaded"));
	}

	[Fact]
	public void AppLovinRewardedVideoReportsItsEventsAndGivesTheReward()
	{
		// An empty key leaves the stub AppLovin uninitialised, so this load fails.
		ads.InitAppLovin("");
		ads.LoadApLovinRewardedVideo();
		Assert.Contains("LOAD REWARDED FAILED", Printed());
		ads.InitAppLovin("key");
		ads.LoadApLovinRewardedVideo();
		ads.ShowApLovinRewardedVideo();
		string printed = Printed();
		Assert.Contains("REWARD APPROVED INFO", printed);
		Assert.Contains("HIDDEN REWARDED", printed);
		// The failed load prints LOAD REWARDED FAILED, not LOADED REWARDED, so both counted lines
		// come after the second init.
		Assert.Equal(2, Count(printed, "LOADED REWARDED"));
		Assert.Equal("true", PlayerPrefs.GetString("GetReward"));
	}

	//=========================Level* and waterfalls=========================

	[Theory]
	[InlineData("LevelFailed", "heyzap unity admob", "Heyzap")]
	[InlineData("LevelFailed", "unity admob", "Unity")]
	[InlineData("LevelFailed", "admob", "AdMob")]
	[InlineData("LevelComplete", "heyzap unity admob", "Unity")]
	[InlineData("LevelComplete", "heyzap admob", "Heyzap")]
	[InlineData("LevelComplete", "admob", "AdMob")]
	[InlineData("LevelPause", "heyzap unity admob", "Unity")]
	[InlineData("LevelPause", "heyzap admob", "Heyzap")]
	[InlineData("LevelPause", "admob", "AdMob")]
	[InlineData("LevelQuit", "applovin heyzap unity admob", "AppLovin")]
	[InlineData("LevelQuit", "heyzap unity admob", "Heyzap")]
	[InlineData("LevelQuit", "unity admob", "Unity")]
	[InlineData("LevelQuit", "admob", "")]
	[InlineData("showHeyzapUnity", "heyzap unity", "Heyzap")]
	[InlineData("showHeyzapUnity", "unity", "Unity")]
	[InlineData("showUnityHeyzap", "unity heyzap", "Unity")]
	[InlineData("showUnityHeyzap", "heyzap", "Heyzap")]
	[InlineData("showUnityHeyzapApplovin", "unity heyzap applovin", "Unity")]
	[InlineData("showUnityHeyzapApplovin", "heyzap applovin", "Heyzap")]
	[InlineData("showUnityHeyzapApplovin", "applovin", "AppLovin")]
	[InlineData("showUnityApplovinAdmob", "unity applovin admob", "Unity")]
	[InlineData("showUnityApplovinAdmob", "applovin admob", "AppLovin")]
	[InlineData("showUnityApplovinAdmob", "admob", "AdMob")]
	[InlineData("showUnityApplovinHeyzap", "unity applovin heyzap", "Unity")]
	[InlineData("showUnityApplovinHeyzap", "applovin heyzap", "AppLovin")]
	[InlineData("showUnityApplovinHeyzap", "heyzap", "Heyzap")]
	[InlineData("showHeyzapUnityApplovin", "heyzap unity applovin", "Heyzap")]
	[InlineData("showHeyzapUnityApplovin", "unity applovin", "Unity")]
	[InlineData("showHeyzapUnityApplovin", "applovin", "AppLovin")]
	[InlineData("showUnityApplovin", "unity applovin", "Unity")]
	[InlineData("showUnityApplovin", "applovin", "AppLovin")]
	[InlineData("showHeyzapApplovin", "heyzap applovin", "Heyzap")]
	[InlineData("showHeyzapApplovin", "applovin", "AppLovin")]
	[InlineData("showRewardedUnityApplovin", "unity applovin", "Unity")]
	[InlineData("showRewardedUnityApplovin", "applovin", "AppLovin")]
	public void ShowsFromTheFirstReadyNetworkInItsOrder(string method, string ready, string shownBy)
	{
		// ready names the networks set up before the call, and shownBy is the one network expected
		// to show, or empty when none may.
		if (ready.Contains("heyzap"))
			ads.InitHeyzap("1");
		if (ready.Contains("unity"))
			ads.InitUnityadd("2");
		if (ready.Contains("applovin"))
		{
			ads.InitAppLovin("key");
			ads.LoadAppLovin();
			ads.LoadApLovinRewardedVideo();
		}
		if (ready.Contains("admob"))
			ads.initAdmobInterstitial("ca-app-pub-2");
		// Drops the setup output, so only the call's shows are checked.
		Printed();
		typeof(AdsManager).GetMethod(method).Invoke(ads, null);
		// Each stub's shown line starts with its network's name before a space or a colon, as in
		// "Unity Ads: video shown", so joining the first words lists who showed, and a second show
		// fails the assert.
		string[] shown = Printed().Split('\n').Where(line => line.Contains(" shown")).ToArray();
		Assert.Equal(shownBy, string.Join(" ", shown.Select(line => line.Split(' ', ':')[0])));
	}

	//=========================rules the jobs rest on=========================

	[Fact]
	public void NativeViewsArePlacedFromTheScreenAndBuiltOnce()
	{
		ads.initSmallNativeAd("small-id", 320, 100, AdPosition.BottomRight);
		// Neither this init nor the later one with other-id may replace the small view, since both
		// small loads must still show small-id.
		ads.initSmallNativeAd("", 1, 1, AdPosition.Top);
		ads.initMediumNativeAd("medium-id", 300, 250, AdPosition.TopRight);
		ads.initLargeNativeAd("large-id", 320, 480, AdPosition.Center);
		ads.loadNativeAd("small");
		ads.loadNativeAd("medium");
		ads.loadNativeAd("large");
		ads.initSmallNativeAd("other-id", 50, 50, AdPosition.Top);
		ads.loadNativeAd("small");
		string printed = Printed();
		Assert.Equal(2, Count(printed, "native 320x100 small-id at (91, 631): loaded"));
		// (111, 0) is 411 - 300 at the top edge.
		Assert.Contains("native 300x250 medium-id at (111, 0): loaded", printed);
		Assert.Contains("native 320x480 large-id at Center: loaded", printed);
		Assert.DoesNotContain("other-id", printed);
	}

	[Fact]
	public void ANativeViewWithoutAnIdReportsItsFailedLoad()
	{
		// With no init first, the load fails with the stub's "no ad unit id" message.
		ads.loadNativeAd("small");
		Assert.Contains("Ad failed to load: no ad unit id", Printed());
	}

	[Fact]
	public void AUnityAdsVideoNotFinishedShowsTheCancelNotice()
	{
		// Unity Ads is not initialised here, so the stub reports Failed, and the stub PlayerPrefs
		// gives an empty string for the key that was never set.
		ads.ShowRewardedUnityADS();
		Assert.Contains("Reward video cancelled", Printed());
		Assert.Equal("", PlayerPrefs.GetString("GetReward"));
	}

	[Fact]
	public void EachRewardVideoEventFiresOnceAfterSeveralCloses()
	{
		ads.RequestRewardBasedVideo("ca-app-pub-3");
		for (int i = 0; i < 3; i++)
			ads.ShowRewardBasedVideo();
		string printed = Printed();
		// Four loads come from the request plus three more across the three shows. Three opens and
		// three closes show that each handler runs once per show, although
		// RewardBasedVideoAd.Instance is one shared object that keeps any handler added earlier.
		Assert.Equal(4, Count(printed, "HandleRewardBasedVideoLoaded"));
		Assert.Equal(3, Count(printed, "HandleRewardBasedVideoOpened"));
		Assert.Equal(3, Count(printed, "HandleRewardBasedVideoClosed"));
	}
}

/*
 * Keeps one persistent Unity object that sets up several ad networks (AdColony, AdMob, AppLovin,
 * Heyzap, Unity Ads) and decides which of them shows an ad. Callers first run the init and load
 * methods with their IDs, then call fallback methods such as LevelComplete, which check each
 * network's readiness in a fixed order and show the first one that is ready. Most show paths
 * request a replacement ad right after showing, so the next call can find one loaded. Rewards
 * reach the game either through game_Manager.instance or through a PlayerPrefs flag, depending on
 * the network. Native express views are configured by the init calls, created lazily by
 * loadNativeAd, and then shown or hidden by a size name.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using Heyzap;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;
using System;

public partial class AdsManager : MonoBehaviour
{
	/// <summary>
	/// Set by Awake for the first instance; the Instance getter falls back to a scene search when
	/// it is still null.
	/// </summary>
	private static AdsManager _instance = null;
	private RewardBasedVideoAd rewardBasedVideo;


	private InterstitialAd interstitial;

	public static AdsManager Instance
	{
		get
		{
			// Lazy lookup for callers that run before any Awake: it finds an AdsManager already in
			// the scene and keeps it across scene loads. It never creates one, so the scene must
			// contain the component.
			if (AdsManager._instance == null)
			{
				AdsManager._instance = UnityEngine.Object.FindObjectOfType<AdsManager>();
				UnityEngine.Object.DontDestroyOnLoad(AdsManager._instance.gameObject);
			}
			return AdsManager._instance;
		}
	}

	public GameObject Bicycle;

	/// <summary>
	/// Static, so the value is shared across scene loads; Start sets it back to false.
	/// </summary>
	public static bool isWatchedRewarded;

	/// <summary>
	/// True until loadNativeAd has built the small view; after that, calls only reload the existing
	/// view. The medium and large flags work the same way.
	/// </summary>
	private bool smallAdOnce = true;

	private bool mediumAdOnce = true;

	private bool largeAdOnce = true;

	/// <summary>
	/// Read only inside initAdmobBanner, so it must be set before that call to put the banner at
	/// the bottom left instead of the bottom right.
	/// </summary>
	public static bool BannerAtLeft;

	/// <summary>
	/// The first instance becomes the singleton; any later copy, such as one in a reloaded scene,
	/// destroys its whole GameObject so only one manager remains.
	/// </summary>
	private void Awake()
	{
		if (_instance == null)
		{ 
			//If I am the first instance, make me the Singleton
			_instance = this;
			DontDestroyOnLoad(this);
		}
		else 
		{
			//If a Singleton already exists and you find
			//another reference in scene, destroy it!
			if(this != _instance)
				Destroy(this.gameObject);
		}
	}

	private BannerView bannerView;
	/// <summary>
	/// Holds the last filled AdColony interstitial; null means none is ready, and showAdcolonyAD
	/// then does nothing.
	/// </summary>
	private AdColony.InterstitialAd _ad;
	private NativeExpressAdView nativeExpressAdView;
	private NativeExpressAdView nativeExpressAdViewMedium;
	private NativeExpressAdView nativeExpressAdViewLarge;

	private string adcolonyZoneID;
	private string rewardedVideoID;

	private string nativeAdID;
	private int Nativeheight;
	private int Nativewidth;

	private string MediumNativeAdID;
	private int mediumNativeheight;
	private int mediumNativewidth;

	private string largeNativeAdID;
	private int largeNativeheight;
	private int largeNativewidth;

	private AdPosition smallADPos;
	private AdPosition mediumAdPos;
	private AdPosition largeAdPos;

	void Start()
	{
		isWatchedRewarded = false;
	}
	//==============Adcolony============================



	public void initAdcolonyAds(string zoneID, string AppID)
	{
		AdColony.AppOptions appOptions = new AdColony.AppOptions
		{
			UserId = "foo",
			AdOrientation = AdColony.AdOrientationType.AdColonyOrientationAll
		};

		// Only one zone is configured, and its ID is kept so that RequestAdcolonyAd can ask for it
		// again after each show.
		string[] zoneIds = new string[] {zoneID};
		adcolonyZoneID = zoneID;

		AdColony.Ads.Configure(AppID,
			appOptions, 
			zoneIds);
		// Handlers are attached before the first request, so the fill for that request reaches
		// OnAdColonyRequestFilled and is stored in _ad.
		RegisterForAdsCallbacks();
		this.RequestAdcolonyAd();
	}

	private void RegisterForAdsCallbacks()
	{
		AdColony.Ads.OnRequestInterstitial += OnAdColonyRequestFilled;
		AdColony.Ads.OnExpiring += OnAdColonyAdExpiring;
	}

	private void RequestAdcolonyAd()
	{
		AdColony.Ads.RequestInterstitialAd(adcolonyZoneID, null);
	}
	private void OnAdColonyRequestFilled(AdColony.InterstitialAd ad)
	{
		this._ad = ad;
	}
    /// <summary>
    /// When a cached ad expires, a new one is requested for the same zone; its fill replaces _ad
    /// through OnAdColonyRequestFilled.
    /// </summary>
    private static void OnAdColonyAdExpiring(AdColony.InterstitialAd ad)
    {
        AdColony.Ads.RequestInterstitialAd(ad.ZoneId, null);
    }
    public void showAdcolonyAD()
    {
        if (_ad != null)
        {
            AdColony.Ads.ShowAd(_ad);
            // Cleared right after showing, so a second call before the next fill shows nothing
            // instead of the same ad object.
            _ad = null;
            this.RequestAdcolonyAd();
        }
    }

	//=============================admob=================================
	public void initAdmobBanner(string admobID){
		// The corner is fixed when the view is created; changing BannerAtLeft afterwards does not
		// move an existing banner.
		if (BannerAtLeft)
			bannerView = new BannerView (admobID, AdSize.Banner, AdPosition.BottomLeft);
		else
			bannerView = new BannerView (admobID, AdSize.Banner, AdPosition.BottomRight);
		AdRequest request = new AdRequest.Builder ().Build ();
		this.bannerView.LoadAd (request);
		// The banner loads hidden and appears only after showBanner is called.
		this.hideBanner ();
	}


	//=========================applovin==============================

	public void InitAppLovin(string sdk_key)
	{
		AppLovin.SetSdkKey(sdk_key);
		AppLovin.InitializeSdk();
		// AppLovin reports events as messages to the GameObject with this name, where
		// onAppLovinEventReceived handles them.
		AppLovin.SetUnityAdListener(gameObject.name) ;
	}


	//================================Hey Zap====================



	
	public void showHeyzapUnity(){
		// Heyzap comes first and Unity Ads is the fallback; if neither is ready, nothing is shown.
		if (HZInterstitialAd.IsAvailable ()) {
			heyzapShow ();
		} else {
			ShowUnityADS ();
		}
	}

	/// <summary>
	/// Order is Heyzap, then Unity Ads, then the AdMob interstitial; each later network is tried
	/// only when the one before is not ready.
	/// </summary>
	public void LevelFailed()
	{
		if (HZInterstitialAd.IsAvailable ()) {
			heyzapShow ();
		} else {
			if (Advertisement.IsReady ()) {
				Advertisement.Show ();
			} else {
				ShowInterstitail ();
			}
		}
	}

	/// <summary>
	/// Order is Unity Ads, then Heyzap, then the AdMob interstitial. LevelPause below uses the same
	/// order.
	/// </summary>
	public void LevelComplete()
	{
		if (Advertisement.IsReady ()) {
			Advertisement.Show ();
		} else {
			if (HZInterstitialAd.IsAvailable ()) {
				heyzapShow ();
			} else {
				ShowInterstitail ();
			}
		}
	}

	public void LevelPause()
	{
		if (Advertisement.IsReady()) {
			Advertisement.Show ();
		} else {
			if (HZInterstitialAd.IsAvailable ()) {
				heyzapShow ();
			} else {
				ShowInterstitail ();
			}
		}
	}
	/// <summary>
	/// Order is AppLovin, then Heyzap, then Unity Ads.
	/// </summary>
	public void LevelQuit()
	{
		if (AppLovin.HasPreloadedInterstitial()) {
			ShowAppLovin ();
		} else {
			if (HZInterstitialAd.IsAvailable ()) {
				heyzapShow ();
			} else {
				ShowUnityADS ();
			}
		}
	}
	//unity-heyzap==============
	public void showUnityHeyzap(){
		// The Heyzap fallback is called without an availability check.
		if (Advertisement.IsReady ()) {
			Advertisement.Show ();
		} else {
			heyzapShow ();
		}
	}

	//ShowUnityHeyzapApplovin==============
	public void showUnityHeyzapApplovin()
	{
		// Order is Unity Ads, Heyzap, then AppLovin, whose show method does nothing when no
		// interstitial is preloaded.
		if (Advertisement.IsReady ()) {
			Advertisement.Show ();
		} else if (HZInterstitialAd.IsAvailable ()) {
			heyzapShow ();
		} else {
			ShowAppLovin ();
		}
	}

	//show unity-applovin-admob
	public void showUnityApplovinAdmob(){
		if (Advertisement.IsReady ()) {
			Advertisement.Show ();
		} else if (AppLovin.HasPreloadedInterstitial ()) {
			ShowAppLovin ();
		} else {
			ShowInterstitail ();
		}
	}

	/// <summary>
	/// The final Heyzap call is made without checking HZInterstitialAd.IsAvailable.
	/// </summary>
	public void showUnityApplovinHeyzap(){
		if (Advertisement.IsReady ()) {
			Advertisement.Show ();
		} else if (AppLovin.HasPreloadedInterstitial ()) {
			ShowAppLovin ();
		} else {
			heyzapShow ();
		}
	}

	public void showHeyzapUnityApplovin(){
		if (HZInterstitialAd.IsAvailable ()) {
			heyzapShow ();
		} else if (Advertisement.IsReady ()) {
			Advertisement.Show ();
		} else {
			ShowAppLovin ();
		}
	}

	public void showUnityApplovin(){
		if (Advertisement.IsReady ()) {
			Advertisement.Show ();
		} else {
			ShowAppLovin ();
		}
	}
	//showHeyzapApplovin
	public void showHeyzapApplovin(){
		if (HZInterstitialAd.IsAvailable ()) {
			heyzapShow ();
		} else {
			ShowAppLovin ();
		}
	}


	//========================admob video=========================
	public void RequestRewardBasedVideo(string rewardedID)
	{
		// Each call attaches every handler again with +=, so after a second call each event runs
		// its handler twice.
		rewardBasedVideo = RewardBasedVideoAd.Instance;
		// Kept so HandleRewardBasedVideoClosed can load the next video with the same ID.
		rewardedVideoID = rewardedID;

		// Called when an ad request has successfully loaded.
		rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
		// Called when an ad request failed to load.
		rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
		// Called when an ad is shown.
		rewardBasedVideo.OnAdOpening += HandleRewardBasedVideoOpened;
		// Called when the ad starts to play.
		rewardBasedVideo.OnAdStarted += HandleRewardBasedVideoStarted;
		// Called when the user should be rewarded for watching a video.
		rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
		// Called when the ad is closed.
		rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
		// Called when the ad click caused the user to leave the application.
		rewardBasedVideo.OnAdLeavingApplication += HandleRewardBasedVideoLeftApplication;


		this.rewardBasedVideo.LoadAd(this.createAdRequest(), rewardedID);
	}

	private AdRequest createAdRequest()
	{
		return new AdRequest.Builder()
			.Build();
	}
	public void ShowRewardedUnityADS()
	{
		// The outcome arrives in HandleShowResult, which either grants the reward or opens the
		// cancel panel through game_Manager.
		var options = new ShowOptions { resultCallback = HandleShowResult };
		// Uses the same placement ID that showRewardedUnityApplovin checks with IsReady.
		Advertisement.Show ("rewardedVideo", options);
	}
	public void ShowRewardBasedVideo()
	{
		// Does nothing if no video is loaded, and it does not start a load itself.
		if (rewardBasedVideo.IsLoaded ()) {
			rewardBasedVideo.Show ();
		}
	}
	//====================================Native ADs====================

	public void initSmallNativeAd(string nativeID, int width, int height, AdPosition smallNativePos)
	{
		// A null or empty ID leaves the earlier settings unchanged. All three native init methods
		// follow this rule, and they must run before loadNativeAd for their size.
		if (nativeID != string.Empty && nativeID != null)
		{
			nativeAdID = nativeID;
			Nativeheight = height;
			Nativewidth = width;

			smallADPos = smallNativePos;
		}
	}

	public void initMediumNativeAd(string nativeID, int width, int height, AdPosition NativeAdPosition)
	{
		if (nativeID != string.Empty && nativeID != null)
		{
			MediumNativeAdID = nativeID;
			mediumNativeheight = height;
			mediumNativewidth = width;

			mediumAdPos = NativeAdPosition;
		}
	}

	public void initLargeNativeAd(string nativeID, int width, int height, AdPosition largeNativePos)
	{
		if (nativeID != string.Empty && nativeID != null)
		{
			largeNativeAdID = nativeID;
			largeNativeheight = height;
			largeNativewidth = width;

			largeAdPos = largeNativePos;
		}
	}

	public void OnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("Ad failed to load: " + args.Message);
	}
	public void OnAdClosed(object sender, EventArgs args)
	{
		print("Ad closed: ");

	}
	// Native view sizes and offsets are density-independent units, 160 to the inch.
	private static int toDp(int pixels)
	{
		// Pixels are multiplied by 160 and divided by dpi, and the cast truncates; for example,
		// 720 pixels at 320 dpi gives 360.
		return (int)(pixels * 160 / Screen.dpi);
	}
	/// <summary>
	/// The name is matched by substring in the order small, medium, large, so a name containing
	/// "small" always picks the small view; a name that matches none does nothing. The view for a
	/// size is built once, with handlers attached, and every call loads a new ad into it and hides
	/// it.
	/// </summary>
	public void loadNativeAd(string name){
        if (name.Contains("small"))
        {
            if (smallAdOnce)
            {
                if (smallADPos == AdPosition.BottomRight)
                {
                    // Offsets anchor the view to the right or bottom edge, for example a 320x100
                    // view on a 1080x1920 screen at 420 dpi is placed at (91, 631). Screen size is
                    // read only once, when the view is first created.
                    nativeExpressAdView = new NativeExpressAdView(nativeAdID, new AdSize(Nativewidth, Nativeheight), toDp(Screen.width) - Nativewidth, toDp(Screen.height) - Nativeheight);
                }
                else if (smallADPos == AdPosition.TopRight)
                {
                    // TopRight is anchored to the right edge at a y offset of 0.
                    nativeExpressAdView = new NativeExpressAdView(nativeAdID, new AdSize(Nativewidth, Nativeheight), toDp(Screen.width) - Nativewidth, 0);
                }
                else
                {
                    // The remaining positions are passed to the SDK as they are.
                    nativeExpressAdView = new NativeExpressAdView(nativeAdID, new AdSize(Nativewidth, Nativeheight), smallADPos);
                }
                nativeExpressAdView.OnAdFailedToLoad += OnAdFailedToLoad;
                nativeExpressAdView.OnAdClosed += OnAdClosed;
            }
            // Cleared outside the creation block, so every later call for this size skips creation
            // and only reloads.
            smallAdOnce = false;

            nativeExpressAdView.LoadAd(new AdRequest.Builder().Build());
            // Hidden right after the load request, so the ad appears only when showNativeAds is
            // called.
            nativeExpressAdView.Hide();
        }
        else if (name.Contains("medium"))
        {
            if (mediumAdOnce)
            {
                if (mediumAdPos == AdPosition.BottomRight)
                {
                    nativeExpressAdViewMedium = new NativeExpressAdView(MediumNativeAdID, new AdSize(mediumNativewidth, mediumNativeheight), toDp(Screen.width) - mediumNativewidth, toDp(Screen.height) - mediumNativeheight);
                }
                else if (mediumAdPos == AdPosition.TopRight)
                {
                    nativeExpressAdViewMedium = new NativeExpressAdView(MediumNativeAdID, new AdSize(mediumNativewidth, mediumNativeheight), toDp(Screen.width) - mediumNativewidth, 0);
                }
                else
                {
                    nativeExpressAdViewMedium = new NativeExpressAdView(MediumNativeAdID, new AdSize(mediumNativewidth, mediumNativeheight), mediumAdPos);
                }
                nativeExpressAdViewMedium.OnAdFailedToLoad += OnAdFailedToLoad;
                nativeExpressAdViewMedium.OnAdClosed += OnAdClosed;
            }
            mediumAdOnce = false;
            nativeExpressAdViewMedium.LoadAd(new AdRequest.Builder().Build());
            nativeExpressAdViewMedium.Hide();
        }
        else if (name.Contains("large"))
        {
            if (largeAdOnce)
            {
                if (largeAdPos == AdPosition.BottomRight)
                {
                    nativeExpressAdViewLarge = new NativeExpressAdView(largeNativeAdID, new AdSize(largeNativewidth, largeNativeheight), toDp(Screen.width) - largeNativewidth, toDp(Screen.height) - largeNativeheight);
                }
                else if (largeAdPos == AdPosition.TopRight)
                {
                    nativeExpressAdViewLarge = new NativeExpressAdView(largeNativeAdID, new AdSize(largeNativewidth, largeNativeheight), toDp(Screen.width) - largeNativewidth, 0);
                }
                else
                {
                    nativeExpressAdViewLarge = new NativeExpressAdView(largeNativeAdID, new AdSize(largeNativewidth, largeNativeheight), largeAdPos);
                }
                nativeExpressAdViewLarge.OnAdFailedToLoad += OnAdFailedToLoad;
                nativeExpressAdViewLarge.OnAdClosed += OnAdClosed;
            }
            largeAdOnce = false;
            nativeExpressAdViewLarge.LoadAd(new AdRequest.Builder().Build());
            nativeExpressAdViewLarge.Hide();
        }


    }

    /// <summary>
    /// Uses the same substring matching as loadNativeAd. Unlike the hide methods there is no null
    /// check, so loadNativeAd must already have run for that size.
    /// </summary>
    public void showNativeAds(string name){
        if (name.Contains("small"))
        {
            nativeExpressAdView.Show();
        }
        else if (name.Contains("medium"))
        {
            nativeExpressAdViewMedium.Show();
        }
        else if (name.Contains("large"))
        {
            nativeExpressAdViewLarge.Show();
        }
    }

	public void hideSmallNativeAd(){
		// Does nothing if loadNativeAd has not yet created this view; the medium and large hide
		// methods behave the same.
		if (nativeExpressAdView != null) {
			nativeExpressAdView.Hide ();
		}

	}
	public void hideMediumNativeAd(){
		if (nativeExpressAdViewMedium != null) {
			nativeExpressAdViewMedium.Hide ();
		}
	}
	public void hideLargeNativeAd(){
		if (nativeExpressAdViewLarge != null) {
			nativeExpressAdViewLarge.Hide ();
		}
	}
	public void initAdmobInterstitial(string interstitialID){
		// A new interstitial replaces any earlier one and loads once here; after that,
		// ShowInterstitail reloads it through requestInterstitial after each show.
		interstitial = new InterstitialAd (interstitialID);
		AdRequest request = new AdRequest.Builder ().Build ();
		this.interstitial.LoadAd (request);
	}
	private void requestInterstitial(){
		AdRequest request = new AdRequest.Builder()
			.Build();
		interstitial.LoadAd(request);
	}
	public void InitUnityadd(string _unityid){
		// The guard means repeated calls initialize Unity Ads only once.
		if (!Advertisement.isInitialized) {
			Advertisement.Initialize(_unityid);
		}
	}
	public void InitHeyzap(string heyzapAD){
		HeyzapAds.Start (heyzapAD, HeyzapAds.FLAG_NO_OPTIONS);
		// Fetches the first interstitial so that HZInterstitialAd.IsAvailable can become true;
		// heyzapShow fetches the next one after each show.
		HZInterstitialAd.Fetch ();
	}
	//====================================Applovin========================
	//applovin load
	public void LoadAppLovin(){
		AppLovin.PreloadInterstitial ();
	}
	//applovin load
	public void LoadApLovinRewardedVideo(){
		AppLovin.LoadRewardedInterstitial();
	}
	//Show rewarded videos
	public void showRewardedUnityApplovin(){
		// Tries the Unity rewarded placement first and falls back to AppLovin, whose reward is
		// reported later through onAppLovinEventReceived.
		if (Advertisement.IsReady ("rewardedVideo")) {
			ShowRewardedUnityADS ();
		} else {
			ShowApLovinRewardedVideo ();
		}
	}
	//Applovin Show Video
	public void ShowApLovinRewardedVideo(){
		// Does nothing when no AppLovin rewarded video has loaded; LoadApLovinRewardedVideo must
		// have run first.
		if (AppLovin.IsIncentInterstitialReady ()) {
			AppLovin.ShowRewardedInterstitial ();
		}
	}
	//=====================================Show ads according to availablity=====================
	public void ShowUnityADS(){
		if (Advertisement.IsReady ()) {
			Advertisement.Show ();
		}
	}
	public void ShowAppLovin(){
		if (AppLovin.HasPreloadedInterstitial ()) {
			AppLovin.ShowInterstitial ();
			// Preloads the next interstitial right after showing, so HasPreloadedInterstitial can
			// be true again on the next call.
			LoadAppLovin ();
		}
	}
	public void ShowInterstitail(){
		// The null check covers calls made before initAdmobInterstitial.
		if (interstitial != null && interstitial.IsLoaded ()) {
			interstitial.Show ();
			requestInterstitial ();
		}
	}

	//=========banner=========
	public void showBanner(){
		// Needs initAdmobBanner to have created bannerView first; hideBanner has the same
		// requirement.
		bannerView.Show ();
	}
	public void hideBanner(){
		bannerView.Hide ();
	}
	//heyzap
	public void heyzapShow(){
		// Shows without checking availability, then fetches the next interstitial for later calls.
		HZInterstitialAd.Show ();
		HZInterstitialAd.Fetch ();
	}
	public void showTestSuite(){
		HeyzapAds.ShowMediationTestSuite ();
	}

	/// <summary>
	/// Events arrive as strings and are classified by substring. For REWARDAPPROVED the fields are
	/// split on '|', with index 1 holding the amount and index 2 the currency.
	/// </summary>
	void onAppLovinEventReceived (string ev) {
		Debug.Log ("unity applovin: " + ev);
		if (ev.Contains ("REWARDAPPROVED")) {
			string[] parts = ev.Split ('|');
			// The parse runs before the reward call, so if the second field is not a number an
			// exception is thrown and no reward is given.
			double amount = double.Parse (parts [1]);
			string currency = parts [2];
			Debug.Log ("REWARD APPROVED INFO");
			game_Manager.instance.GiveRewardOnVideoFinished ();
		} else if (ev.Contains ("LOADEDREWARDED")) {
			Debug.Log ("LOADED REWARDED");
		} else if (ev.Contains ("LOADREWARDEDFAILED")) {
			Debug.Log ("LOAD REWARDED FAILED");

		} else if (ev.Contains ("HIDDENREWARDED")) {
			// When the rewarded video is closed, the next one is loaded so it can be ready for the
			// following request.
			LoadApLovinRewardedVideo ();
            Debug.Log("HIDDEN REWARDED");

        }
    }


    //==================video==============

    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoLoaded event received.");
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleRewardBasedVideoFailedToLoad event received with message: "
                             + args.Message);
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoOpened event received");
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoStarted event received");
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoClosed event received");
        // Reloads with the stored ID after each close, so ShowRewardBasedVideo can find a loaded
        // video next time.
        rewardBasedVideo.LoadAd(createAdRequest(), rewardedVideoID);
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        string type = args.Type;
        double amount = args.Amount;
        print(
            "HandleRewardBasedVideoRewarded event received for "
                        + amount.ToString() + " " + type);
        // The AdMob reward is recorded as the persisted string "GetReward" set to "true", not
        // through game_Manager; Save writes it to storage right away.
        PlayerPrefs.SetString("GetReward", "true");
        PlayerPrefs.Save();
    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
        print("HandleRewardBasedVideoLeftApplication event received");
    }

    //====================== Unity Ads callbacks ============================

    private static void HandleShowResult(ShowResult result)
    {
        Debug.Log(result.ToString());
        // Only Finished counts as watched; Skipped and Failed both lead to the cancel panel.
        if (result == ShowResult.Finished)
        {
            game_Manager.instance.GiveRewardOnVideoFinished();
        }
        else
        {
            game_Manager.instance.RewardVideoCanceledPanel();
        }
    }
}

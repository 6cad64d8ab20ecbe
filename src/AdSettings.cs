using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using ChartboostSDK;

/// <summary>
/// Persistent ad helper shared across scenes; its public entry points are static, so callers never
/// need a reference to the object.
/// </summary>
public class AdSettings : MonoBehaviour {

	internal static AdSettings instance;
	//************************************************* IF NOT USING ADMOB JUST DELETE THIS PART!
	static string admobBannerIDAndroid = "YOUR_ADMOB_BANNER_ID_ANDROID";
	static string admobInterstialIDAndroid = "YOUR_ADMOB_INTERSTITIAL_ID_ANDROID";
	static string admobRewardedVideoAndroid = "YOUR_ADMOB_REWARDED_VIDEO_ID_ANDROID";
	static string admobBannerIDIOS = "YOUR_ADMOB_BANNER_ID_IOS";
	static string admobInterstialIDIOS = "YOUR_ADMOB_INTERSTITIAL_ID_IOS";
	static string admobRewardedVideoIOS = "YOUR_ADMOB_REWARDED_VIDEO_ID_IOS";
	//*************************************************

	// Use this for initialization
	void Awake ()
	{
		Debug.Log ("hackyhack: awake function called");
		// The first instance survives scene loads, and any later copy is destroyed before it
		// reaches the network setup below, so AdMob and Chartboost are set up only once.
		if (instance == null) {
			DontDestroyOnLoad (gameObject);
			instance = this;
		} else {
			Destroy (gameObject);
			return;
		}

		//************************************************* IF NOT USING ADMOB JUST DELETE THESE LINES!=================================
#if UNITY_IOS
		MyADMobScript.Initialize(admobInterstialIDIOS, admobBannerIDIOS, admobRewardedVideoIOS);
#else
		MyADMobScript.Initialize(admobInterstialIDAndroid, admobBannerIDAndroid, admobRewardedVideoAndroid);
#endif
		// Preload both Chartboost formats so the fallback branches below have an ad ready when
		// AdMob has none.
		Chartboost.cacheRewardedVideo(CBLocation.Default);
		Chartboost.cacheInterstitial(CBLocation.Default);
	}

	internal static string[] adNetworks = new string[] {"admob", "chartboost", "admob"};
	static int random = 0;

	public static int deadCount;
	public static bool deadCounter;

	void Start(){
		deadCount = 0;
	}

	// Update is called once per frame
	void Update () {
		// At 3 or more deaths, one interstitial is attempted and the count restarts at 0, so
		// deaths 3, 6 and 9 each trigger one ad.
		if (deadCount >= 3)
		{
			Debug.Log("pop ads");
			showInterstitialCombination();
			deadCount = 0;
		}
	}

	//对外就只有这四个接口提供给用户使用================================================================
	public static void showBanner()
	{
		MyADMobScript.ShowBanner();
	}

	public static bool showInterstitialCombination()
	{
		Debug.Log ("hackyhack: AdsSettings.cs - showInterstitialCombination");

		//1. first trying to use Admob as default ads
		if (MyADMobScript.interstitial.IsLoaded ()) {
			Debug.Log ("hackyhack: admobInterstitial is loaded!");
			MyADMobScript.interstitial.Show ();
			MyADMobScript.RequestInterstial ();
		} else {
			Debug.Log ("hackyhack: admobInterstitial is NOT loaded! Show Chartboost!");
			// The next AdMob interstitial is requested before falling back, so a later call may
			// find it loaded.
			MyADMobScript.RequestInterstial ();
			MyChartboost.showInterstitial (false);
		}
				
		// This returns true whichever branch ran, so the result doesn't tell whether an ad
		// appeared.
		return true;
	}

	public static void showRewardedVideoCombination()
	{
		Debug.Log ("hackyhack: AdsSettings.cs - showRewardedVideo");

		// The rewarded video uses the same order as interstitials: AdMob if loaded, otherwise
		// Chartboost, and AdMob is always reloaded.
		if (MyADMobScript.rewardBasedVideo.IsLoaded ()) {
			Debug.Log ("hackyhack: admobRewardedVideo is loaded!");
			MyADMobScript.rewardBasedVideo.Show ();
			MyADMobScript.RequestAdmobRewardBasedVideo ();
		} else {
			Debug.Log ("hackyhack: admobRewardedVideo is NOT loaded! Show Chartboost!");
			MyChartboost.showRewardedVideo ();
			MyADMobScript.RequestAdmobRewardBasedVideo ();
		}
	}

	/// <summary>
	/// Handles the completed rewarded video. 
	/// </summary>
	/// <param name="reward">is the reward.</param>

	public static void handleCompletedRewardedVideo(int reward)
	{
		Debug.Log ("hackyhack: Rewarded Video Complete Here!");
	}

	internal static void HideBannerAd()
	{
		MyADMobScript.HideBanner();
	}

	public static void UpdateGUI(){
	}

	/// <summary>
	/// The rewarded-video handlers are removed again in OnDisable.
	/// </summary>
	void OnEnable(){
		Chartboost.didFailToLoadRewardedVideo += didFailToLoadRewardedVideo;
		Chartboost.didDismissRewardedVideo += didDismissRewardedVideo;
		Chartboost.didCloseRewardedVideo += didCloseRewardedVideo;
		Chartboost.didClickRewardedVideo += didClickRewardedVideo;
		Chartboost.didCacheRewardedVideo += didCacheRewardedVideo;
		Chartboost.shouldDisplayRewardedVideo += shouldDisplayRewardedVideo;
		Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;
		Chartboost.didDisplayRewardedVideo += didDisplayRewardedVideo;
		Chartboost.willDisplayVideo += willDisplayVideo;
	}

	void OnDisable()
	{
		Chartboost.didFailToLoadRewardedVideo -= didFailToLoadRewardedVideo;
		Chartboost.didDismissRewardedVideo -= didDismissRewardedVideo;
		Chartboost.didCloseRewardedVideo -= didCloseRewardedVideo;
		Chartboost.didClickRewardedVideo -= didClickRewardedVideo;
		Chartboost.didCacheRewardedVideo -= didCacheRewardedVideo;
		Chartboost.shouldDisplayRewardedVideo -= shouldDisplayRewardedVideo;
		Chartboost.didCompleteRewardedVideo -= didCompleteRewardedVideo;
		Chartboost.didDisplayRewardedVideo -= didDisplayRewardedVideo;
		Chartboost.willDisplayVideo -= willDisplayVideo;
	}
	#region Rewarded Video Delegate
	
	
	/// <summary>
	/// Returning true lets Chartboost show a rewarded video whenever one is requested.
	/// </summary>
	bool shouldDisplayRewardedVideo(CBLocation location)
	{
		// This can be useful for preventing a rewarded video from showing when an initial app animation or intro is playing.
		// After returning false here, when the app is ready you can show the video with Chartboost.showRewardedVideo().
		return true;
	}
	
	void didDisplayRewardedVideo(CBLocation location)
	{
		// The requested video is on screen so you can pause your game or make other adjustments as needed
	}
	
	void didCacheRewardedVideo(CBLocation location)
	{
		// One or more video assets were successfully cached for later display
	}
	
	void didFailToLoadRewardedVideo(CBLocation location, CBImpressionError error)
	{
		Debug.Log ("hackyhack: AdsSettings.cs - fail to load rewarded video");
	}
	
	void didDismissRewardedVideo(CBLocation location)
	{
		Debug.Log ("hackyhack: AdsSettings.cs - dismis rewarded video");
	}
	
	void didCloseRewardedVideo(CBLocation location)
	{
		// A rewarded video was closed.
	}
	
	void didClickRewardedVideo(CBLocation location)
	{
		// A user clicked the ad experiences the offer.
	}
	
	void didCompleteRewardedVideo(CBLocation location, int reward)
	{
		//chartboost video success!!
		UpdateGUI();
		Debug.Log ("hackyhack: AdsSettings.cs - Chartboost Ads. Reward: " + reward);
		// Chartboost completions end in the same handler as AdMob rewards, so reward logic belongs
		// in one place.
		handleCompletedRewardedVideo(reward);
	}

	#endregion

	void willDisplayVideo(CBLocation location) {
		// A user is about to be shown a video. Pause your game and mute audio here if needed.
	}
}

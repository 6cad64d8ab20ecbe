//Have to add AdMob sdk by yourself 
//wanna get latest SDK  : https://github.com/googleads/googleads-mobile-unity
using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Holds the AdMob IDs and ad objects in static fields, so every method works without an instance.
/// Initialize must run first because each request reads the stored IDs.
/// </summary>
public class MyADMobScript : MonoBehaviour
{
	public static string bannerID = null;
	public static string interstialID;
	public static string rewardedVideoID;

	public static BannerView bannerView;
	public static InterstitialAd interstitial;
	public static RewardBasedVideoAd rewardBasedVideo;
	
	/// <summary>
	/// Keeps repeated reloads of the shared rewarded-video object from attaching the reward handler
	/// more than once, which would otherwise run it several times per reward.
	/// </summary>
	public static bool rewardBasedEventHandlersSet = false;
	// Use this for initialization
	void Start ()
	{

	}

	internal static void Initialize(string _interstialID , string _bannerID, string _rewardedVideoID)
	{
		print("Admob Inititlized");
		bannerID = _bannerID;
		interstialID = _interstialID;
		rewardedVideoID = _rewardedVideoID;
		// Starts loading all three formats at once so an ad may already be ready when AdSettings
		// first asks.
		RequestInterstial ();
		RequestAdmobRewardBasedVideo ();
		RequestBanner ();

	}

	internal static void RequestInterstial ()
	{
		print ("Load Admob Interstial");
		// Each call replaces the stored interstitial with a new object and loads it, so a fresh ad
		// takes the place of one just shown.
		interstitial = new InterstitialAd(interstialID);	
		AdRequest request = new AdRequest.Builder().Build();
		interstitial.LoadAd(request);

	}
	#region admob rewarded video

	internal static void RequestAdmobRewardBasedVideo ()
	{
		// Instance is one shared object, so this reloads the same rewarded-video ad rather than
		// creating another.
		rewardBasedVideo = RewardBasedVideoAd.Instance;
		AdRequest request = new AdRequest.Builder().Build();
		rewardBasedVideo.LoadAd(request, rewardedVideoID);
		if (!rewardBasedEventHandlersSet) {
			rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
			rewardBasedEventHandlersSet = true;
		}
	}

	internal static void HandleRewardBasedVideoRewarded(object sender, Reward args)
	{
		string type = args.Type;
		double amount = args.Amount;
		print("hackyhack: User rewarded with: " + amount.ToString() + " " + type);
		// The cast drops the fraction, so an amount of 2.7 becomes a reward of 2.
		int reward = (int)amount;
		AdSettings.UpdateGUI();
		Debug.Log ("hackyhack: Admob Ads. Reward: " + reward);
		AdSettings.handleCompletedRewardedVideo (reward);
	}
	#endregion
	/// <summary>
	/// Returns true only when a loaded ad was shown; a new interstitial is requested in both
	/// branches.
	/// </summary>
	internal static bool ShowInterstitial()
	{
		if (interstitial.IsLoaded ())
		{
			print("hackyhack: Admob Interstial Loaded, show now!");
			interstitial.Show ();
			RequestInterstial ();
			return true;
		} else {
			RequestInterstial ();
			print ("hackyhack: Admob Interstial Not Loaded, request!");
		}
		return false;
	}

	internal static void ShowAdmobRewardedVideo()
	{
		if (rewardBasedVideo.IsLoaded ()) {
			Debug.Log("hackyhack: MyADMobScript.cs - Admob Rewarded Video");
			rewardBasedVideo.Show();
			RequestAdmobRewardBasedVideo();
		} else {
			Debug.Log("hackyhack: MyADMobScript.cs - Chartboost Rewarded Video");
			// Chartboost stands in when AdMob has no video ready, and AdMob is reloaded either
			// way.
			MyChartboost.showRewardedVideo ();
			RequestAdmobRewardBasedVideo();
		}
	}
	
	AdRequest createAdRequest() {
		return new AdRequest.Builder()
			.AddTestDevice(AdRequest.TestDeviceSimulator)
				.AddTestDevice("0123456789ABCDEF0123456789ABCDEF")
				.AddKeyword("game")
				.SetGender(Gender.Male)
				.TagForChildDirectedTreatment(false)
				.AddExtra("color_bg", "9B30FF")
				.Build();
	}

	internal static void RequestBanner ()
	{
		bannerView = new BannerView (bannerID, AdSize.Banner, AdPosition.Bottom);
		AdRequest request = new AdRequest.Builder ().Build();
		bannerView.LoadAd (request);
	}

	internal static void DestroyBanner ()
	{
		// Does nothing before RequestBanner has created a view.
		if (bannerView == null)
			return;
		bannerView.Hide ();
		bannerView.Destroy();
	}
	
	internal static void HideBanner ()
	{
		if (bannerView == null)
			return;
		bannerView.Hide ();
	}

	internal static void ShowBanner ()
	{
		bannerView.Show();
	}

	internal static void initInterstitial ()
	{
		
	}
}

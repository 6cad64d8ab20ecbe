using System;
using System.IO;
using System.Linq;
using ChartboostSDK;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

// The helper's state is static, as in the game: the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts the helper as the example does (AdSettings on a GameObject, then Start) and reads
/// what the helper and the stand-ins log.
/// </summary>
public class AdHelperTests : IDisposable
{
	/// <summary>
	/// Kept so Dispose can put the runner's console back; otherwise every later line would land in
	/// a disposed test's log.
	/// </summary>
	readonly TextWriter console = Console.Out;
	readonly StringWriter log = new StringWriter ();
	readonly GameObject adSettings = new GameObject ();

	public AdHelperTests ()
	{
		Console.SetOut (log);
		// Nonzero on purpose, so the first test can check that start-up brings it back to 0.
		AdSettings.deadCount = 2;
		adSettings.AddComponent<AdSettings> ();
		adSettings.SendMessage ("Start");
	}

	public void Dispose ()
	{
		adSettings.SendMessage ("OnDisable");
		// Without this the next test's AdSettings would meet the old instance and be handled as a
		// later copy, as the test at 351 expects a second copy to be.
		AdSettings.instance = null;
		Console.SetOut (console);
	}

	string[] TakeLog ()
	{
		// RemoveEmptyEntries drops the empty piece after each line's trailing newline; an empty
		// log gives an empty array, which the test at 445 relies on.
		string[] lines = log.ToString ().Split (Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
		log.GetStringBuilder ().Clear ();
		return lines;
	}

	[Fact]
	public void StartUpKeepsTheFirstCopyAndSetsUpBothNetworks ()
	{
		Assert.Same (adSettings, AdSettings.instance.gameObject);
		Assert.Equal (0, AdSettings.deadCount);
		Assert.True (MyADMobScript.interstitial.IsLoaded ());
		Assert.True (MyADMobScript.rewardBasedVideo.IsLoaded ());
		TakeLog ();
		MyChartboost.showRewardedVideo ();
		Assert.Contains ("hackyhack: AdsSettings.cs - Chartboost Ads. Reward: 10", TakeLog ());
		// After OnDisable the same cached Chartboost video must no longer log the reward line,
		// which checks that the handlers are unhooked.
		adSettings.SendMessage ("OnDisable");
		MyChartboost.showRewardedVideo ();
		Assert.DoesNotContain ("hackyhack: AdsSettings.cs - Chartboost Ads. Reward: 10", TakeLog ());
	}

	[Fact]
	public void ALaterCopyDestroysItselfAndSetsNothingUpAgain ()
	{
		InterstitialAd interstitial = MyADMobScript.interstitial;
		TakeLog ();
		new GameObject ().AddComponent<AdSettings> ();
		Assert.Same (adSettings, AdSettings.instance.gameObject);
		Assert.Same (interstitial, MyADMobScript.interstitial);
		// AddComponent sends OnEnable only if Awake left the object undestroyed; the awake line
		// alone shows the copy set up nothing.
		Assert.Equal (new[] { "hackyhack: awake function called" }, TakeLog ());
	}

	[Fact]
	public void AnInterstitialIsShownAtTheThirdDeathOnly ()
	{
		// At 2 no ad shows; at 3 one shows and the count returns to 0, so the second Update at 3
		// shows nothing and the log holds a single line.
		AdSettings.deadCount = 2;
		adSettings.SendMessage ("Update");
		AdSettings.deadCount = 3;
		adSettings.SendMessage ("Update");
		adSettings.SendMessage ("Update");
		Assert.Single (TakeLog (), "AdMob stand-in: interstitial YOUR_ADMOB_INTERSTITIAL_ID_ANDROID shown");
		Assert.Equal (0, AdSettings.deadCount);
	}

	[Fact]
	public void AnInterstitialOnDemandFallsBackToChartboostAndRequestsAdMobAgain ()
	{
		Assert.True (AdSettings.showInterstitialCombination ());
		Assert.Contains ("AdMob stand-in: interstitial YOUR_ADMOB_INTERSTITIAL_ID_ANDROID shown", TakeLog ());
		Assert.True (MyADMobScript.interstitial.IsLoaded ());
		// A new, never-loaded InterstitialAd answers IsLoaded false, forcing the Chartboost
		// fallback; 385 then checks that a fresh AdMob ad was requested.
		MyADMobScript.interstitial = new InterstitialAd ("YOUR_ADMOB_INTERSTITIAL_ID_ANDROID");
		Assert.True (AdSettings.showInterstitialCombination ());
		string[] fallback = TakeLog ();
		Assert.Contains ("Chartboost stand-in: interstitial at Default shown", fallback);
		Assert.DoesNotContain ("AdMob stand-in: interstitial YOUR_ADMOB_INTERSTITIAL_ID_ANDROID shown", fallback);
		Assert.True (MyADMobScript.interstitial.IsLoaded ());
	}

	[Fact]
	public void AdMobsInterstitialAnswersWhetherItShowedAnAd ()
	{
		TakeLog ();
		Assert.True (MyADMobScript.ShowInterstitial ());
		Assert.Contains ("AdMob stand-in: interstitial YOUR_ADMOB_INTERSTITIAL_ID_ANDROID shown", TakeLog ());
		InterstitialAd notLoaded = MyADMobScript.interstitial = new InterstitialAd ("YOUR_ADMOB_INTERSTITIAL_ID_ANDROID");
		Assert.False (MyADMobScript.ShowInterstitial ());
		// NotSame proves the unloaded ad was replaced, not reloaded in place.
		Assert.NotSame (notLoaded, MyADMobScript.interstitial);
		Assert.True (MyADMobScript.interstitial.IsLoaded ());
	}

	[Theory]
	[InlineData (true)]
	[InlineData (false)]
	public void ARewardedVideoComesFromAdMobIfLoadedElseFromChartboost (bool combination)
	{
		Action show = combination ? AdSettings.showRewardedVideoCombination : MyADMobScript.ShowAdmobRewardedVideo;
		show ();
		string[] admob = TakeLog ();
		Assert.Contains ("AdMob stand-in: rewarded video YOUR_ADMOB_REWARDED_VIDEO_ID_ANDROID shown", admob);
		Assert.DoesNotContain ("Chartboost stand-in: rewarded video at Default shown", admob);
		Assert.True (MyADMobScript.rewardBasedVideo.IsLoaded ());
		// A new RewardBasedVideoAd has no ad unit, so IsLoaded is false and the Chartboost path
		// runs.
		MyADMobScript.rewardBasedVideo = new RewardBasedVideoAd ();
		show ();
		Assert.Contains ("Chartboost stand-in: rewarded video at Default shown", TakeLog ());
		Assert.True (MyADMobScript.rewardBasedVideo.IsLoaded ());
	}

	[Fact]
	public void AWatchedVideoIsPaidOnceByEitherNetworkAndFailuresAreLogged ()
	{
		TakeLog ();
		AdSettings.showRewardedVideoCombination ();
		string[] admob = TakeLog ();
		Assert.Contains ("hackyhack: Admob Ads. Reward: 1", admob);
		Assert.Single (admob, "hackyhack: Rewarded Video Complete Here!");
		MyChartboost.showRewardedVideo ();
		string[] chartboost = TakeLog ();
		Assert.Contains ("hackyhack: AdsSettings.cs - Chartboost Ads. Reward: 10", chartboost);
		Assert.Single (chartboost, "hackyhack: Rewarded Video Complete Here!");
		Assert.Contains ("hackyhack: AdsSettings.cs - dismis rewarded video", chartboost);
		// With the location no longer cached, the stub raises didFailToLoadRewardedVideo instead
		// of showing.
		Chartboost.cachedRewardedVideos.Clear ();
		MyChartboost.showRewardedVideo ();
		Assert.Contains ("hackyhack: AdsSettings.cs - fail to load rewarded video", TakeLog ());
	}

	[Fact]
	public void TheBannerIsShownAtTheBottomAndHiddenAndNothingHidesBeforeItIsRequested ()
	{
		TakeLog ();
		AdSettings.showBanner ();
		AdSettings.HideBannerAd ();
		Assert.Equal (new[] { "AdMob stand-in: banner YOUR_ADMOB_BANNER_ID_ANDROID shown at Bottom", "AdMob stand-in: banner YOUR_ADMOB_BANNER_ID_ANDROID hidden" }, TakeLog ());
		// With no banner, hiding and destroying must log nothing rather than throw.
		MyADMobScript.bannerView = null;
		MyADMobScript.HideBanner ();
		MyADMobScript.DestroyBanner ();
		Assert.Empty (TakeLog ());
	}
}

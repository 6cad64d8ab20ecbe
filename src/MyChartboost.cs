using UnityEngine;
using ChartboostSDK;

/// <summary>
/// Static Chartboost wrapper, the fallback when AdMob has no ad loaded. AdSettings.Awake caches both
/// formats at CBLocation.Default, where these show them.
/// </summary>
public class MyChartboost : MonoBehaviour
{
	internal static void showInterstitial (bool cacheNext)
	{
		Debug.Log ("hackyhack: MyChartboost.cs - Chartboost Interstitial");
		Chartboost.showInterstitial (CBLocation.Default);
		if (cacheNext)
			Chartboost.cacheInterstitial (CBLocation.Default);
	}

	internal static void showRewardedVideo ()
	{
		Debug.Log ("hackyhack: MyChartboost.cs - Chartboost Rewarded Video");
		Chartboost.showRewardedVideo (CBLocation.Default);
	}
}

// Stand-in for the Chartboost SDK (ChartboostSDK), not the SDK itself: only the members that src/
// calls, and no network. cache… makes a location ready; showInterstitial writes a line; showRewardedVideo
// raises the rewarded-video events in their order, paying the network's reward, or
// didFailToLoadRewardedVideo when nothing was cached there.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
	public enum CBImpressionError { NoAdFound }

	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation ("Default");
		readonly string name;

		CBLocation (string name)
		{
			this.name = name;
		}

		public override string ToString () { return name; }
	}

	public static class Chartboost
	{
		// What the network pays for a watched video: its setting, not the game's.
		public const int NetworkReward = 10;
		static readonly HashSet<CBLocation> cachedInterstitials = new HashSet<CBLocation> ();
		internal static readonly HashSet<CBLocation> cachedRewardedVideos = new HashSet<CBLocation> ();

		public static event Func<CBLocation, bool> shouldDisplayRewardedVideo;
		public static event Action<CBLocation> willDisplayVideo;
		public static event Action<CBLocation> didDisplayRewardedVideo;
		public static event Action<CBLocation> didCacheRewardedVideo;
		public static event Action<CBLocation> didClickRewardedVideo;
		public static event Action<CBLocation, int> didCompleteRewardedVideo;
		public static event Action<CBLocation> didCloseRewardedVideo;
		public static event Action<CBLocation> didDismissRewardedVideo;
		public static event Action<CBLocation, CBImpressionError> didFailToLoadRewardedVideo;

		public static void cacheInterstitial (CBLocation location)
		{
			cachedInterstitials.Add (location);
		}

		public static void cacheRewardedVideo (CBLocation location)
		{
			cachedRewardedVideos.Add (location);
			didCacheRewardedVideo?.Invoke (location);
		}

		public static void showInterstitial (CBLocation location)
		{
			Debug.Log ("Chartboost stand-in: interstitial at " + location + (cachedInterstitials.Contains (location) ? " shown" : " not cached"));
		}

		public static void showRewardedVideo (CBLocation location)
		{
			if (!cachedRewardedVideos.Contains (location)) {
				didFailToLoadRewardedVideo?.Invoke (location, CBImpressionError.NoAdFound);
				return;
			}
			if (shouldDisplayRewardedVideo != null && !shouldDisplayRewardedVideo (location))
				return;
			Debug.Log ("Chartboost stand-in: rewarded video at " + location + " shown");
			willDisplayVideo?.Invoke (location);
			didDisplayRewardedVideo?.Invoke (location);
			didCompleteRewardedVideo?.Invoke (location, NetworkReward);
			didCloseRewardedVideo?.Invoke (location);
			didDismissRewardedVideo?.Invoke (location);
		}
	}
}

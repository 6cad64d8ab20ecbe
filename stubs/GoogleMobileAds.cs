// Stand-in for AdMob's Unity plug-in (GoogleMobileAds.Api), not the plug-in itself: only the members
// that src/ calls, and no network. A load fills at once; IsLoaded is true from a load until Show; Show
// writes a line naming the ad unit. The rewarded video's Show then pays the reward through OnAdRewarded,
// as the network does when a video is watched to the end.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum Gender { Male }

	public enum AdPosition { Bottom }

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize ();
	}

	public class AdRequest
	{
		public const string TestDeviceSimulator = "SIMULATOR";

		public class Builder
		{
			public Builder AddTestDevice (string deviceId) { return this; }
			public Builder AddKeyword (string keyword) { return this; }
			public Builder SetGender (Gender gender) { return this; }
			public Builder TagForChildDirectedTreatment (bool tagForChildDirectedTreatment) { return this; }
			public Builder AddExtra (string key, string value) { return this; }
			public AdRequest Build () { return new AdRequest (); }
		}
	}

	public class Reward
	{
		public string Type { get; set; }
		public double Amount { get; set; }
	}

	public class BannerView
	{
		readonly string adUnitId;
		readonly AdPosition position;

		public BannerView (string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.position = position;
		}

		public void LoadAd (AdRequest request) { }
		public void Show () { Debug.Log ("AdMob stand-in: banner " + adUnitId + " shown at " + position); }
		public void Hide () { Debug.Log ("AdMob stand-in: banner " + adUnitId + " hidden"); }
		public void Destroy () { Debug.Log ("AdMob stand-in: banner " + adUnitId + " destroyed"); }
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd (string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request) { loaded = true; }
		public bool IsLoaded () { return loaded; }

		public void Show ()
		{
			loaded = false;
			Debug.Log ("AdMob stand-in: interstitial " + adUnitId + " shown");
		}
	}

	public class RewardBasedVideoAd
	{
		// What the network pays for a watched video: its setting, not the game's.
		public static readonly Reward NetworkReward = new Reward { Type = "coins", Amount = 1.5 };
		public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd ();

		public event EventHandler<Reward> OnAdRewarded;
		string adUnitId;

		public void LoadAd (AdRequest request, string adUnitId) { this.adUnitId = adUnitId; }
		public bool IsLoaded () { return adUnitId != null; }

		public void Show ()
		{
			Debug.Log ("AdMob stand-in: rewarded video " + adUnitId + " shown");
			adUnitId = null;
			OnAdRewarded?.Invoke (this, NetworkReward);
		}
	}
}

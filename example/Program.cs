// The start: does Unity's part for the ad helper (the scene's AdSettings object, its messages and
// frames), then calls the entry points as a game's script would.
using UnityEngine;

GameObject adSettings = new GameObject ();
adSettings.AddComponent<AdSettings> ();
adSettings.SendMessage ("Start");

AdSettings.showBanner ();
for (int death = 1; death <= 3; death++) {
	Debug.Log ("game: death " + death);
	AdSettings.deadCount++;
	adSettings.SendMessage ("Update");
}
AdSettings.showInterstitialCombination ();
AdSettings.showRewardedVideoCombination ();

// Stand-in for the ad network's script: it logs the ad that would show. After the remove-ads purchase
// (PlayerPrefs "Reklam" 1) no interstitial is shown.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour {
	public void ShowInterstitial () {
		if (PlayerPrefs.GetInt ("Reklam") != 1) Debug.Log ("Interstitial ad shown");
	}
	public void ShowRewardBasedVideo () {
		Debug.Log ("Rewarded video shown");
	}
}

// Stand-in for the Google Mobile Ads script: there is no ad service here; each call prints what the ad would do.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour {

	void show_admob_banner() {
		print("ad: banner shown");
	}

	void hide_admob_banner() {
		print("ad: banner hidden");
	}

	void show_admob_interstitial() {
		print("ad: interstitial shown");
	}
}

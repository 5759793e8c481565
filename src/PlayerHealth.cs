/*
 * Tracks player health as a fraction that starts at 1 and ends the round when it reaches zero.
 * Start gathers the HUD, failure panel, gun and hit-image references from LevelHandler. While
 * health stays positive, each hit shows the hit image and updates the slider. At zero or below it
 * disables input, mutes audio, swaps the HUD for the failure panel and hides the gun.
 */
using UnityEngine;
using System.Collections;

public class PlayerHealth : MonoBehaviour {

	private GameObject levelHandlerObj;
	private GameObject failedPanel,hudPanel,gunView,m24_gun,PlayerHitImage;
	public GameObject RadarCamera;
	public GameObject healthBar;
	public float healthValue;
	public bool isShowAd;
	
	// Use this for initialization
	void Start () {
	    healthValue=1f;
		levelHandlerObj=GameObject.Find("LevelHandler");
		failedPanel=levelHandlerObj.GetComponent<LevelHandler>().FailedPanel;
		hudPanel=levelHandlerObj.GetComponent<LevelHandler>().HudPanel;
		gunView=levelHandlerObj.GetComponent<LevelHandler>().gunView;
		m24_gun=levelHandlerObj.GetComponent<LevelHandler>().m24_gun;
		PlayerHitImage=levelHandlerObj.GetComponent<LevelHandler>().playerHitImage;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Example: starting at 1, four calls with 0.25 give 0.75, 0.5, 0.25 and then 0. The last one
	/// takes the failure branch, because zero counts as dead.
	/// </summary>
	public void DecreasePlayerHealth(float v){

		healthValue=healthValue-v;

		if(healthValue>0){
			PlayerHitImage.SetActive (true);
              healthBar.GetComponent<UISlider>().sliderValue=healthValue;
		}else if(healthValue<=0){

			GameObject.Find("Player").GetComponent<FPSInputController>().enabled=false;
			failedPanel.SetActive(true);
			AudioListener.volume=0.0f;
			RadarCamera.SetActive(false);
			hudPanel.SetActive(false);
			gunView.SetActive(false);
			// Hits after death run the failure branch again, but this flag lets the interstitial
			// request go out only once.
			if(!isShowAd){
				isShowAd=true;
				ShowInterstitialAd();
				}
		    HidingGunMethod();
		}

	}

	void HidingGunMethod(){
		m24_gun.GetComponent<Gun>().Zooming=false;
		m24_gun.SetActive(false);
	}

	void ShowInterstitialAd(){
		StartCoroutine("waitforSeconds");
		
	}

	/// <summary>
	/// Waits 0.7 seconds of scaled game time, then asks the object tagged "ads" to show the
	/// interstitial.
	/// </summary>
	IEnumerator waitforSeconds (){
		yield return new WaitForSeconds(0.7f);
		GameObject.FindGameObjectWithTag("ads").GetComponent<GoogleMobileAdsDemoScript>().SendMessage("show_admob_interstitial");
		print("waitforSeconds in PlayerHealth");

	}
}

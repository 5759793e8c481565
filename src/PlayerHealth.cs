using UnityEngine;
using System.Collections;

public class PlayerHealth : MonoBehaviour {

	private GameObject levelhandlerObj;
	private GameObject failedPanel,hudPanel,gunVieww,m24_gun,PlayerHitImage;
	public GameObject RadarCamera;
	public GameObject healthBar;
	public float healthValue;
	public bool isShowAd;
	
	// Use this for initialization
	void Start () {
	    healthValue=1f;
		levelhandlerObj=GameObject.Find("LevelHandler");
		failedPanel=levelhandlerObj.GetComponent<LevelHandler>().FailedPanel;
		hudPanel=levelhandlerObj.GetComponent<LevelHandler>().HudPanel;
		gunVieww=levelhandlerObj.GetComponent<LevelHandler>().gunView;
		m24_gun=levelhandlerObj.GetComponent<LevelHandler>().m24_gun;
		PlayerHitImage=levelhandlerObj.GetComponent<LevelHandler>().playerHitImage;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void DecreasePlayerHealth(float v){

		healthValue=healthValue-v;
		float oldVal=healthBar.GetComponent<UISlider>().sliderValue;

		if(healthValue>0){
			PlayerHitImage.SetActive (true);
              healthBar.GetComponent<UISlider>().sliderValue=healthValue;
		}else if(healthValue<=0){

			GameObject.Find("Player").GetComponent<FPSInputController>().enabled=false;
			failedPanel.SetActive(true);
			AudioListener.volume=0.0f;
			RadarCamera.SetActive(false);
			hudPanel.SetActive(false);
			gunVieww.SetActive(false);
			if(!isShowAd){
				isShowAd=true;
				ShowIntersertialAdds();
				}
		    HidingGunMethod();
		}

	}

	void HidingGunMethod(){
		m24_gun.GetComponent<Gun>().Zooming=false;
		m24_gun.SetActive(false);
	}

	void ShowIntersertialAdds(){
		StartCoroutine("waitforSeconds");
		
	}

	IEnumerator waitforSeconds (){
		yield return new WaitForSeconds(0.7f);
		GameObject.FindGameObjectWithTag("ads").GetComponent<GoogleMobileAdsDemoScript>().SendMessage("show_admob_interstitial");
		print("waitforSeconds in PlayerHealth");

	}
}

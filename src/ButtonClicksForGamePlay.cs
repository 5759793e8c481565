using UnityEngine;

public class ButtonClicksForGamePlay : MonoBehaviour {

    private GameObject playerObj;
	private GameObject objFinder;
	private GameObject HudPanell;
	private GameObject PausePanell;
	private GameObject FailedPanelll;
	private GameObject gunView;
	private GameObject m24Gunn;
	private GameObject RADARCamera;
	private GameObject BloodImage;
	private GameObject BlackImage;
	private SoundHandler soundObj;
	private string currentSceneName;

	// Use this for initialization
	void Start () {
		objFinder=GameObject.Find("LevelHandler");
		HudPanell=objFinder.GetComponent<LevelHandler>().HudPanel;
		playerObj=objFinder.GetComponent<LevelHandler>().Player;
		PausePanell=objFinder.GetComponent<LevelHandler>().PauseGamePanel;
		FailedPanelll=objFinder.GetComponent<LevelHandler>().FailedPanel;
		gunView=objFinder.GetComponent<LevelHandler>().gunView;
		m24Gunn=objFinder.GetComponent<LevelHandler>().m24_gun;
		RADARCamera=objFinder.GetComponent<LevelHandler>().RadarCam;
		BloodImage=objFinder.GetComponent<LevelHandler>().RedBlood;
		BlackImage=objFinder.GetComponent<LevelHandler>().SpBlack;
		soundObj=objFinder.GetComponent<SoundHandler>();
		currentSceneName=Application.loadedLevelName;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick()
	{
		if(name=="btnPause")
		{
			playerObj.GetComponent<FPSInputController>().enabled=false;
			HudPanell.SetActive(false);
			PausePanell.SetActive(true);
			HidingGunMethod();
			RADARCamera.SetActive(false);
			Time.timeScale=0.0F;
		}else if(name=="btnNext"){

			Time.timeScale=1.0F;
			if(currentSceneName=="GamePlayRegion01"){

				int currentlevel= PlayerPrefs.GetInt("CurrentLevelInMode1",1);
				PlayerPrefs.SetInt("CurrentLevelInMode1",currentlevel+1);
				Invoke("LoadedLevelNext",1f);
			}else if(currentSceneName=="SnowScene"){

				int currentlevel= PlayerPrefs.GetInt("CurrentLevelInSnowMode",1);
				PlayerPrefs.SetInt("CurrentLevelInSnowMode",currentlevel+1);
				Invoke("LoadedLevelNext",1f);
			}else if(currentSceneName=="GamePlayRegion04"){

				int currentlevel= PlayerPrefs.GetInt("CurrentLevelInWaterMode",1);
				PlayerPrefs.SetInt("CurrentLevelInWaterMode",currentlevel+1);
				Invoke("LoadedLevelNext",1f);
			}else if(currentSceneName=="DesertScene"){

				int currentlevel= PlayerPrefs.GetInt("Mode4",1);
				PlayerPrefs.SetInt("Mode4",currentlevel+1);
				Invoke("LoadedLevelNext",1f);
			}
		}else if(name=="btnMore")
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
		}else if(name=="btnReplay"){
			
			Time.timeScale=1.0F;
			Application.LoadLevel(Application.loadedLevel);
			AudioListener.volume=1f;
		}else if(name=="btnRetry"){

			Application.LoadLevel(Application.loadedLevel);

		}else if(name=="btnHome"){

			Time.timeScale=1.0F;
			GameObject.FindGameObjectWithTag("ads").GetComponent<GoogleMobileAdsDemoScript>().SendMessage("show_admob_banner");
			Application.LoadLevel("GP01");
		}else if (name=="btnResume"){
			Time.timeScale=1.0F;
			playerObj.GetComponent<FPSInputController>().enabled=true;
			RADARCamera.SetActive(true);
			gunView.SetActive(true);
			PausePanell.SetActive(false);
			HudPanell.SetActive(true);
			m24Gunn.SetActive(true);
			print("rr");
		}

	}
	
	void HidingGunMethod(){
		GameObject.Find("Player").GetComponent<FPSInputController>().enabled=false;
		m24Gunn.GetComponent<Gun>().Zooming=false;
		m24Gunn.SetActive(false);
	}

	void LoadedLevelNext(){

		Application.LoadLevel(Application.loadedLevel);
	}

}

/*
 * Handles in-game button presses by checking the clicked object's name and acting on it: pausing,
 * resuming, retrying, replaying, advancing to the next level, going home or opening an external
 * page. Start pulls the panel, player, gun and radar references from the LevelHandler object, so
 * that object must exist in the scene before any click arrives. Pause and resume switch the same
 * objects off and on again and move Time.timeScale between 0 and 1. Advancing raises a per-scene
 * level counter in PlayerPrefs and reloads the current scene, where Score reads the new counter.
 */
using UnityEngine;

public class ButtonClicksForGamePlay : MonoBehaviour {

    private GameObject playerObj;
	private GameObject levelHandlerObj;
	private GameObject hudPanel;
	private GameObject pausePanel;
	private GameObject failedPanel;
	private GameObject gunView;
	private GameObject m24Gun;
	private GameObject radarCamera;
	private GameObject BloodImage;
	private GameObject BlackImage;
	private SoundHandler soundObj;
	private string currentSceneName;

	// Use this for initialization
	void Start () {
		levelHandlerObj=GameObject.Find("LevelHandler");
		hudPanel=levelHandlerObj.GetComponent<LevelHandler>().HudPanel;
		playerObj=levelHandlerObj.GetComponent<LevelHandler>().Player;
		pausePanel=levelHandlerObj.GetComponent<LevelHandler>().PauseGamePanel;
		failedPanel=levelHandlerObj.GetComponent<LevelHandler>().FailedPanel;
		gunView=levelHandlerObj.GetComponent<LevelHandler>().gunView;
		m24Gun=levelHandlerObj.GetComponent<LevelHandler>().m24_gun;
		radarCamera=levelHandlerObj.GetComponent<LevelHandler>().RadarCam;
		BloodImage=levelHandlerObj.GetComponent<LevelHandler>().RedBlood;
		BlackImage=levelHandlerObj.GetComponent<LevelHandler>().SpBlack;
		soundObj=levelHandlerObj.GetComponent<SoundHandler>();
		currentSceneName=Application.loadedLevelName;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The branch is chosen by the name of the game object this script sits on, so one script
	/// serves several buttons. A name that matches no branch does nothing.
	/// </summary>
	void OnClick()
	{
		if(name=="btnPause")
		{
			playerObj.GetComponent<FPSInputController>().enabled=false;
			hudPanel.SetActive(false);
			pausePanel.SetActive(true);
			HidingGunMethod();
			radarCamera.SetActive(false);
			Time.timeScale=0.0F;
		}else if(name=="btnNext"){

			// Time must run again before Invoke, because Invoke counts scaled time and the
			// mission-complete screen leaves timeScale at 0. Without this the one-second reload
			// would never fire.
			Time.timeScale=1.0F;
			if(currentSceneName=="GamePlayRegion01"){

				// Each scene has its own level key, the same keys Score.Awake maps scenes to. A
				// missing key counts as level 1, so the first win stores 2.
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
			// Audio is restored here because PlayerHealth mutes all audio when the player dies.
			AudioListener.volume=1f;
		}else if(name=="btnRetry"){

			Application.LoadLevel(Application.loadedLevel);

		}else if(name=="btnHome"){

			Time.timeScale=1.0F;
			// This needs an object tagged "ads" in the scene. The banner is requested before the
			// home scene is loaded.
			GameObject.FindGameObjectWithTag("ads").GetComponent<GoogleMobileAdsDemoScript>().SendMessage("show_admob_banner");
			Application.LoadLevel("GP01");
		}else if (name=="btnResume"){
			Time.timeScale=1.0F;
			playerObj.GetComponent<FPSInputController>().enabled=true;
			radarCamera.SetActive(true);
			gunView.SetActive(true);
			pausePanel.SetActive(false);
			hudPanel.SetActive(true);
			m24Gun.SetActive(true);
			print("rr");
		}

	}
	
	void HidingGunMethod(){
		GameObject.Find("Player").GetComponent<FPSInputController>().enabled=false;
		m24Gun.GetComponent<Gun>().Zooming=false;
		m24Gun.SetActive(false);
	}

	/// <summary>
	/// This reloads the same scene rather than loading a new one. On reload, Score picks the next
	/// level's kill target from the counter stored just before this call.
	/// </summary>
	void LoadedLevelNext(){

		Application.LoadLevel(Application.loadedLevel);
	}

}

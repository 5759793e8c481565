/*
 * Runs the kill-count goal for the current level and mode. Awake maps the loaded scene to a
 * PlayerPrefs level key. Start then reads the level from that key, sets the kill target and begins
 * polling every half second after a two-second delay. Other scripts are expected to raise
 * noOfEnemiesKilled. Once the count reaches the target, the poll hides the gun and HUD, shows the
 * mission-complete panel, freezes time and writes unlock flags for the next level, and at set
 * levels for the next mode. ButtonClicksForGamePlay then raises the level key and reloads the
 * scene.
 */
using UnityEngine;

public class Score : MonoBehaviour {

	/// <summary>
	/// Public so other scripts can add kills. Start resets it to 0 on each scene load.
	/// </summary>
	public int noOfEnemiesKilled;
	private int needToKillInLevel,currentLevelNumber;
	private GameObject playerObj;
	private GameObject levelHandlerObj;
	private GameObject hudPanel;
	private GameObject pausePanel;
	private GameObject missionComPanel;
	private GameObject gunView;
	private GameObject m24Gun;
	private GameObject radarCamera;
	/// <summary>
	/// Holds the PlayerPrefs key of the current scene's mode. The same key stores the level number
	/// that ButtonClicksForGamePlay raises. For a scene outside the four names it is left unset.
	/// </summary>
	private string modeVisePrefs;
	public UILabel target;
	public UILabel killEnemy;
	private bool isShowAd;
  	
	/// <summary>
	/// Runs in Awake so the key is set before Start reads it.
	/// </summary>
	void Awake(){
		string CurrentModeName=Application.loadedLevelName;
		if(CurrentModeName=="GamePlayRegion01"){

			modeVisePrefs="CurrentLevelInMode1";
		}else if (CurrentModeName=="SnowScene")
		{

			modeVisePrefs="CurrentLevelInSnowMode";
		}else if (CurrentModeName=="GamePlayRegion04")
		{
			modeVisePrefs="CurrentLevelInWaterMode";
		}else if(CurrentModeName=="DesertScene")
		{
			modeVisePrefs="Mode4";
		}
	}
	
	// Use this for initialization
	void Start () {
		// A missing key gives level 1.
		currentLevelNumber=PlayerPrefs.GetInt(modeVisePrefs,1);
		AssignKilledTask(currentLevelNumber);
		noOfEnemiesKilled=0;
		// The first check comes two seconds in, then one every 0.5 seconds until it is cancelled
		// on completion.
		InvokeRepeating("GameStatusChecker",2f,0.5f);
		levelHandlerObj=GameObject.Find("LevelHandler");
		hudPanel=levelHandlerObj.GetComponent<LevelHandler>().HudPanel;
		playerObj=levelHandlerObj.GetComponent<LevelHandler>().Player;
		pausePanel=levelHandlerObj.GetComponent<LevelHandler>().PauseGamePanel;
		missionComPanel=levelHandlerObj.GetComponent<LevelHandler>().MissionCompletePanel;
		gunView=levelHandlerObj.GetComponent<LevelHandler>().gunView;
		m24Gun=levelHandlerObj.GetComponent<LevelHandler>().m24_gun;
		radarCamera=levelHandlerObj.GetComponent<LevelHandler>().RadarCam;
	}
	
	// Update is called once per frame
	void Update () {
	    // Both labels are refreshed every frame, so kills added anywhere show up at once.
	    target.text=string.Empty+needToKillInLevel;
		killEnemy.text=string.Empty+noOfEnemiesKilled;
	}

	void GameStatusChecker(){
		// Uses "reached or passed" rather than equality, so extra kills made between checks still
		// finish the mission. For a level number outside 1–10 the target keeps its default of 0,
		// and the first check completes the mission.
		if(noOfEnemiesKilled==needToKillInLevel ||noOfEnemiesKilled>needToKillInLevel)
		{
			HidingGunMethod();
            hudPanel.SetActive(false);
			radarCamera.SetActive(false);
			missionComPanel.SetActive(true);
			// The flag keeps the interstitial to a single request per mission.
			if(!isShowAd){
				isShowAd=true;
				ShowInterstitialAd();
			}
			// The check is cancelled before time is frozen, so the completion steps run only once.
			CancelInvoke("GameStatusChecker");
			// Time stays frozen until a button sets timeScale back to 1.
			Time.timeScale=0.0F;
			// Completing level N writes "False" to the flag for level N+1 in the current mode. The
			// mode number is 1 to 4, in the order default, snow, water, Mode4. Example: winning
			// snow level 3 writes "Level4Mode2".
			if(currentLevelNumber==1){
				if(modeVisePrefs=="CurrentLevelInMode1"){

					PlayerPrefs.SetString("Level2Mode1","False");
				}else if(modeVisePrefs=="CurrentLevelInSnowMode")
				{
					PlayerPrefs.SetString("Level2Mode2","False");

				}else if(modeVisePrefs=="CurrentLevelInWaterMode"){
					PlayerPrefs.SetString("Level2Mode3","False");

				}else if(modeVisePrefs=="Mode4"){
					PlayerPrefs.SetString("Level2Mode4","False");

				}
			}else if(currentLevelNumber==2){
				if(modeVisePrefs=="CurrentLevelInMode1"){
					
					PlayerPrefs.SetString("Level3Mode1","False");
				}else if(modeVisePrefs=="CurrentLevelInSnowMode")
				{
					PlayerPrefs.SetString("Level3Mode2","False");
					
				}else if(modeVisePrefs=="CurrentLevelInWaterMode"){
					PlayerPrefs.SetString("Level3Mode3","False");
					
				}else if(modeVisePrefs=="Mode4"){
					PlayerPrefs.SetString("Level3Mode4","False");
					
				}


			}else if(currentLevelNumber==3){
				if(modeVisePrefs=="CurrentLevelInMode1"){
					
					PlayerPrefs.SetString("Level4Mode1","False");
				}else if(modeVisePrefs=="CurrentLevelInSnowMode")
				{
					PlayerPrefs.SetString("Level4Mode2","False");
					
				}else if(modeVisePrefs=="CurrentLevelInWaterMode"){
					PlayerPrefs.SetString("Level4Mode3","False");
					
				}else if(modeVisePrefs=="Mode4"){
					PlayerPrefs.SetString("Level4Mode4","False");
					
				}

			
			}else if(currentLevelNumber==4){
				if(modeVisePrefs=="CurrentLevelInMode1"){
					
					PlayerPrefs.SetString("Level5Mode1","False");
				}else if(modeVisePrefs=="CurrentLevelInSnowMode")
				{
					PlayerPrefs.SetString("Level5Mode2","False");
					
				}else if(modeVisePrefs=="CurrentLevelInWaterMode"){
					PlayerPrefs.SetString("Level5Mode3","False");
					
				}else if(modeVisePrefs=="Mode4"){
					PlayerPrefs.SetString("Level5Mode4","False");
					
				}

			

			}else if(currentLevelNumber==5){
				// Level 5 also clears the next mode's lock flag for the first three modes. Mode4
				// has no next mode, so it writes only its level flag.
				if(modeVisePrefs=="CurrentLevelInMode1"){
					
					PlayerPrefs.SetString("Level6Mode1","False");
					PlayerPrefs.SetString("ModeTwoLock","False");
				}else if(modeVisePrefs=="CurrentLevelInSnowMode")
				{
					PlayerPrefs.SetString("Level6Mode2","False");
					PlayerPrefs.SetString("ModeThreeLock","False");
					
				}else if(modeVisePrefs=="CurrentLevelInWaterMode"){
					PlayerPrefs.SetString("Level6Mode3","False");
					PlayerPrefs.SetString("ModeFourLock","False");
					
				}else if(modeVisePrefs=="Mode4"){
					PlayerPrefs.SetString("Level6Mode4","False");
					
				}

			}else if(currentLevelNumber==6){
				if(modeVisePrefs=="CurrentLevelInMode1"){
					
					PlayerPrefs.SetString("Level7Mode1","False");
				}else if(modeVisePrefs=="CurrentLevelInSnowMode")
				{
					PlayerPrefs.SetString("Level7Mode2","False");
					
				}else if(modeVisePrefs=="CurrentLevelInWaterMode"){
					PlayerPrefs.SetString("Level7Mode3","False");
					
				}else if(modeVisePrefs=="Mode4"){
					PlayerPrefs.SetString("Level7Mode4","False");
					
				}
			}else if(currentLevelNumber==7){
				if(modeVisePrefs=="CurrentLevelInMode1"){
					
					PlayerPrefs.SetString("Level8Mode1","False");
				}else if(modeVisePrefs=="CurrentLevelInSnowMode")
				{
					PlayerPrefs.SetString("Level8Mode2","False");
					
				}else if(modeVisePrefs=="CurrentLevelInWaterMode"){
					PlayerPrefs.SetString("Level8Mode3","False");
					
				}else if(modeVisePrefs=="Mode4"){
					PlayerPrefs.SetString("Level8Mode4","False");
					
				}
			}else if(currentLevelNumber==8){
				if(modeVisePrefs=="CurrentLevelInMode1"){
					
					PlayerPrefs.SetString("Level9Mode1","False");
				}else if(modeVisePrefs=="CurrentLevelInSnowMode")
				{
					PlayerPrefs.SetString("Level9Mode2","False");
					
				}else if(modeVisePrefs=="CurrentLevelInWaterMode"){
					PlayerPrefs.SetString("Level9Mode3","False");
					
				}else if(modeVisePrefs=="Mode4"){
					PlayerPrefs.SetString("Level9Mode4","False");
					
				}

			}else if(currentLevelNumber==9){
				if(modeVisePrefs=="CurrentLevelInMode1"){
					
					PlayerPrefs.SetString("Level10Mode1","False");
				}else if(modeVisePrefs=="CurrentLevelInSnowMode")
				{
					PlayerPrefs.SetString("Level10Mode2","False");
					
				}else if(modeVisePrefs=="CurrentLevelInWaterMode"){
					PlayerPrefs.SetString("Level10Mode3","False");
					
				}else if(modeVisePrefs=="Mode4"){
					PlayerPrefs.SetString("Level10Mode4","False");
					
				}
			}else if(currentLevelNumber==10){
				// Level 10 writes no next-level flag. It clears the next mode's lock again for the
				// first three modes, and does nothing for Mode4.
				if(modeVisePrefs=="CurrentLevelInMode1"){

					PlayerPrefs.SetString("ModeTwoLock","False");
				}else if(modeVisePrefs=="CurrentLevelInSnowMode")
				{
					PlayerPrefs.SetString("ModeThreeLock","False");
					
				}else if(modeVisePrefs=="CurrentLevelInWaterMode"){
					PlayerPrefs.SetString("ModeFourLock","False");
					
				}
			}			
						 
		}
	}
	/// <summary>
	/// The target comes from currentLevelNumber and modeVisePrefs; the parameter is not read. Mode4
	/// and water mode always share a target. Snow mode is equal to or higher than the default mode.
	/// </summary>
	void AssignKilledTask(int num){
		// Example: level 4 gives 13 for Mode4 and water, 12 for snow and 11 for any other key.
		if(currentLevelNumber ==1){
			if(modeVisePrefs=="Mode4"){
				needToKillInLevel=7;
			}else if(modeVisePrefs=="CurrentLevelInWaterMode"){
				needToKillInLevel=7;
			}else if (modeVisePrefs=="CurrentLevelInSnowMode"){
				needToKillInLevel=5;
			}else{
				needToKillInLevel=4;
			}

		}else if(currentLevelNumber==2){
			if(modeVisePrefs=="Mode4"){
				needToKillInLevel=9;
			}else if(modeVisePrefs=="CurrentLevelInWaterMode"){
				needToKillInLevel=9;
			}else if (modeVisePrefs=="CurrentLevelInSnowMode"){
				needToKillInLevel=9;
			}else{
				needToKillInLevel=6;
			}
		}else if(currentLevelNumber==3){
			if(modeVisePrefs=="Mode4"){
				needToKillInLevel=12;
			}else if(modeVisePrefs=="CurrentLevelInWaterMode"){
				needToKillInLevel=12;
			}else if (modeVisePrefs=="CurrentLevelInSnowMode"){
				needToKillInLevel=12;
			}else{
				needToKillInLevel=9;
			}

		}else if(currentLevelNumber==4){
			if(modeVisePrefs=="Mode4"){
				needToKillInLevel=13;
			}else if(modeVisePrefs=="CurrentLevelInWaterMode"){
				needToKillInLevel=13;
			}else if (modeVisePrefs=="CurrentLevelInSnowMode"){
				needToKillInLevel=12;
			}else{
				needToKillInLevel=11;
			}

		}else if(currentLevelNumber==5){
			if(modeVisePrefs=="Mode4"){
				needToKillInLevel=12;
			}else if(modeVisePrefs=="CurrentLevelInWaterMode"){
				needToKillInLevel=12;
			}else if (modeVisePrefs=="CurrentLevelInSnowMode"){
				needToKillInLevel=11;
			}else{
				needToKillInLevel=10;
			}

		}else if(currentLevelNumber==6){
			if(modeVisePrefs=="Mode4"){
				needToKillInLevel=15;
			}else if(modeVisePrefs=="CurrentLevelInWaterMode"){
				needToKillInLevel=15;
			}else if (modeVisePrefs=="CurrentLevelInSnowMode"){
				needToKillInLevel=14;
			}else{
				needToKillInLevel=12;
			}

		}else if(currentLevelNumber==7){
			// At level 7 all four modes need 17 kills.
			if(modeVisePrefs=="Mode4"){
				needToKillInLevel=17;
			}else if(modeVisePrefs=="CurrentLevelInWaterMode"){
				needToKillInLevel=17;
			}else if (modeVisePrefs=="CurrentLevelInSnowMode"){
				needToKillInLevel=17;
			}else{
				needToKillInLevel=17;
			}
		}else if(currentLevelNumber==8){
			if(modeVisePrefs=="Mode4"){
				needToKillInLevel=18;
			}else if(modeVisePrefs=="CurrentLevelInWaterMode"){
				needToKillInLevel=18;
			}else if (modeVisePrefs=="CurrentLevelInSnowMode"){
				needToKillInLevel=18;
			}else{
				needToKillInLevel=17;
			}
		}else if(currentLevelNumber==9){
			if(modeVisePrefs=="Mode4"){
				needToKillInLevel=19;
			}else if(modeVisePrefs=="CurrentLevelInWaterMode"){
				needToKillInLevel=19;
			}else if (modeVisePrefs=="CurrentLevelInSnowMode"){
				needToKillInLevel=18;
			}else{
				needToKillInLevel=17;
			}
		}else if(currentLevelNumber==10){
			if(modeVisePrefs=="Mode4"){
				needToKillInLevel=21;
			}else if(modeVisePrefs=="CurrentLevelInWaterMode"){
				needToKillInLevel=21;
			}else if (modeVisePrefs=="CurrentLevelInSnowMode"){
				needToKillInLevel=21;
			}else{
				// The default branch also covers an unset key, so an unknown scene uses these
				// figures.
				needToKillInLevel=20;
			}
		}
	}
	/// <summary>
	/// Finds the player by the name "Player" rather than through the LevelHandler reference. Zoom
	/// is cleared before the gun is deactivated.
	/// </summary>
	void HidingGunMethod(){
		GameObject.Find("Player").GetComponent<FPSInputController>().enabled=false;
		m24Gun.GetComponent<Gun>().Zooming=false;
		m24Gun.SetActive(false);
	}

	/// <summary>
	/// Unlike PlayerHealth, this requests the interstitial at once, with no delay. That matters
	/// because timeScale is about to be set to 0.
	/// </summary>
	void ShowInterstitialAd(){
		GameObject.FindGameObjectWithTag("ads").GetComponent<GoogleMobileAdsDemoScript>().SendMessage("show_admob_interstitial");
		
	}
}

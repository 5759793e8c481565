/*
 * Reacts to clicks on menu buttons by matching the name of the GameObject this script sits on
 * against fixed button names, so one script serves every button. Start copies panel, toggle-button
 * and lock-sprite references out of the MenuHandler and SoundHandler components on the object
 * named "MenuHandler". OnClick then swaps which panels are active. Level buttons go ahead only
 * while their lock sprite is inactive: they store the chosen level in PlayerPrefs under a key per
 * mode, and after one second a loader method hides the banner ad and loads a scene at a fixed
 * offset from the current one. Start must have run before any click, because OnClick uses the
 * cached fields directly.
 */
using UnityEngine;

public class MenuButtonClicks : MonoBehaviour {
	
	/// <summary>
	/// Every reference below is copied in Start from the MenuHandler component; each button
	/// carrying this script holds its own set, filled the same way.
	/// </summary>
	GameObject menuFinder, MainMenuPanel, exitDialogPanel, settingPanel;
	GameObject SoundOnButton, SoundOffButton, spLoading;
	GameObject modeSelection, mode2LockSp, mode3LockSp, mode4LockSp;
	/// <summary>
	/// Lock sprites are named lockSp{level}Mode{mode} and start at level 2, so level 1 of every
	/// mode has no lock. loadingLabel is filled in Start with the same object as spLoading.
	/// </summary>
	GameObject levelOneSelectionPanel,levelTwoSelectionPanel,levelThreeSelectionPanel,
	levelFourSelectionPanel,lockSp2Mode1,lockSp3Mode1,lockSp4Mode1,lockSp5Mode1,lockSp6Mode1,
	lockSp7Mode1,lockSp8Mode1,lockSp9Mode1,lockSp10Mode1,
	lockSp2Mode2,lockSp3Mode2,lockSp4Mode2,lockSp5Mode2,lockSp6Mode2,
	lockSp7Mode2,lockSp8Mode2,lockSp9Mode2,lockSp10Mode2,
	lockSp2Mode3,lockSp3Mode3,lockSp4Mode3,lockSp5Mode3,lockSp6Mode3,
	lockSp7Mode3,lockSp8Mode3,lockSp9Mode3,lockSp10Mode3,
	lockSp2Mode4,lockSp3Mode4,lockSp4Mode4,lockSp5Mode4,lockSp6Mode4,
	lockSp7Mode4,lockSp8Mode4,lockSp9Mode4,lockSp10Mode4,
	loadingLabel;
	
	/// <summary>
	/// Source of the click sound played at the start of every OnClick, whatever the button.
	/// </summary>
	SoundHandler soundObj;


	void Start () {

		// GameObject.Find returns null when no active object named "MenuHandler" exists; the next
		// line then throws and every field stays unset.
		menuFinder = GameObject.Find ("MenuHandler");
		MainMenuPanel = menuFinder.GetComponent<MenuHandler> ().MainMenuPanel;

		exitDialogPanel = menuFinder.GetComponent<MenuHandler> ().ExitDialogPanel;

		settingPanel = menuFinder.GetComponent<MenuHandler> ().SettingPanel;

		SoundOnButton = menuFinder.GetComponent<MenuHandler> ().SoundOnBtn;
		SoundOffButton = menuFinder.GetComponent<MenuHandler> ().SoundOffBtn;

		modeSelection = menuFinder.GetComponent<MenuHandler> ().modeSelectionPanel;

		loadingLabel = menuFinder.GetComponent<MenuHandler> ().loadingSprite;

		mode2LockSp = menuFinder.GetComponent<MenuHandler> ().mode2LockSprite;
		mode3LockSp = menuFinder.GetComponent<MenuHandler> ().mode3LockSprite;
		mode4LockSp = menuFinder.GetComponent<MenuHandler> ().mode4LockSprite;


		levelOneSelectionPanel = menuFinder.GetComponent<MenuHandler> ().levelOneSelectionMode;
		levelTwoSelectionPanel = menuFinder.GetComponent<MenuHandler> ().levelTwoSelectionMode;
		levelThreeSelectionPanel = menuFinder.GetComponent<MenuHandler> ().levelThreeSelectionMode;
		levelFourSelectionPanel = menuFinder.GetComponent<MenuHandler> ().levelFourSelectionMode;

		lockSp2Mode1 = menuFinder.GetComponent<MenuHandler> ().lockSp2Mode1;
		lockSp3Mode1 = menuFinder.GetComponent<MenuHandler> ().lockSp3Mode1;
		lockSp4Mode1 = menuFinder.GetComponent<MenuHandler> ().lockSp4Mode1;
		lockSp5Mode1 = menuFinder.GetComponent<MenuHandler> ().lockSp5Mode1;
		lockSp6Mode1 = menuFinder.GetComponent<MenuHandler> ().lockSp6Mode1;
		lockSp7Mode1 = menuFinder.GetComponent<MenuHandler> ().lockSp7Mode1;
		lockSp8Mode1 = menuFinder.GetComponent<MenuHandler> ().lockSp8Mode1;
		lockSp9Mode1 = menuFinder.GetComponent<MenuHandler> ().lockSp9Mode1;
		lockSp10Mode1 = menuFinder.GetComponent<MenuHandler> ().lockSp10Mode1;

		lockSp2Mode2 = menuFinder.GetComponent<MenuHandler> ().lockSp2Mode2;
		lockSp3Mode2 = menuFinder.GetComponent<MenuHandler> ().lockSp3Mode2;
		lockSp4Mode2 = menuFinder.GetComponent<MenuHandler> ().lockSp4Mode2;
		lockSp5Mode2 = menuFinder.GetComponent<MenuHandler> ().lockSp5Mode2;
		lockSp6Mode2 = menuFinder.GetComponent<MenuHandler> ().lockSp6Mode2;
		lockSp7Mode2 = menuFinder.GetComponent<MenuHandler> ().lockSp7Mode2;
		lockSp8Mode2 = menuFinder.GetComponent<MenuHandler> ().lockSp8Mode2;
		lockSp9Mode2 = menuFinder.GetComponent<MenuHandler> ().lockSp9Mode2;
		lockSp10Mode2 = menuFinder.GetComponent<MenuHandler> ().lockSp10Mode2;

		lockSp2Mode3 = menuFinder.GetComponent<MenuHandler> ().lockSp2Mode3;
		lockSp3Mode3 = menuFinder.GetComponent<MenuHandler> ().lockSp3Mode3;
		lockSp4Mode3 = menuFinder.GetComponent<MenuHandler> ().lockSp4Mode3;
		lockSp5Mode3 = menuFinder.GetComponent<MenuHandler> ().lockSp5Mode3;
		lockSp6Mode3 = menuFinder.GetComponent<MenuHandler> ().lockSp6Mode3;
		lockSp7Mode3 = menuFinder.GetComponent<MenuHandler> ().lockSp7Mode3;
		lockSp8Mode3 = menuFinder.GetComponent<MenuHandler> ().lockSp8Mode3;
		lockSp9Mode3 = menuFinder.GetComponent<MenuHandler> ().lockSp9Mode3;
		lockSp10Mode3 = menuFinder.GetComponent<MenuHandler> ().lockSp10Mode3;

		lockSp2Mode4 = menuFinder.GetComponent<MenuHandler> ().lockSp2Mode4;
		lockSp3Mode4 = menuFinder.GetComponent<MenuHandler> ().lockSp3Mode4;
		lockSp4Mode4 = menuFinder.GetComponent<MenuHandler> ().lockSp4Mode4;
		lockSp5Mode4 = menuFinder.GetComponent<MenuHandler> ().lockSp5Mode4;
		lockSp6Mode4 = menuFinder.GetComponent<MenuHandler> ().lockSp6Mode4;
		lockSp7Mode4 = menuFinder.GetComponent<MenuHandler> ().lockSp7Mode4;
		lockSp8Mode4 = menuFinder.GetComponent<MenuHandler> ().lockSp8Mode4;
		lockSp9Mode4 = menuFinder.GetComponent<MenuHandler> ().lockSp9Mode4;
		lockSp10Mode4 = menuFinder.GetComponent<MenuHandler> ().lockSp10Mode4;

		// Same loadingSprite object as loadingLabel; spLoading is the one OnClick shows before a
		// level load.
		spLoading = menuFinder.GetComponent<MenuHandler> ().loadingSprite;

		// SoundHandler is read from the MenuHandler object, not from this button.
		soundObj = menuFinder.GetComponent<SoundHandler> ();
	}

	void Update () {
		
	}

	/// <summary>
	/// Branches are separate if statements rather than else-if, but each compares against a
	/// distinct name, so at most one fires per click. The sound plays before any matching, so a
	/// locked level or an unknown name still gives a click sound.
	/// </summary>
	void OnClick()
	{
		soundObj.PlayButtonSound ();
		// Play hides the main menu and opens the mode selection panel.
		if(this.name == "btnPlay"){

			MainMenuPanel.SetActive (false);
			modeSelection.SetActive (true);
		}
		
		if(this.name == "btnSetting"){

			MainMenuPanel.SetActive (false);
			settingPanel.SetActive (true);
		}
		
		if(this.name == "btnBack"){

			settingPanel.SetActive (false);
			MainMenuPanel.SetActive (true);
		}
		
		if(this.name == "btnExit"){
			// Needs an object tagged "ads" carrying the ads script component;
			// FindGameObjectWithTag returns null otherwise, and the chained call throws before the
			// exit dialog is shown. SendMessage on a component reaches every script on that
			// GameObject with a method of that name.
			GameObject.FindGameObjectWithTag ("ads").GetComponent<GoogleMobileAdsDemoScript> ().SendMessage ("show_admob_interstitial");
			MainMenuPanel.SetActive (false);
			exitDialogPanel.SetActive (true);
		}
		
		// The on button stands for the current state: clicking it saves "False", hides itself,
		// reveals the off button and mutes all audio through the global listener volume.
		// btnSoundOFF below does the reverse with "True" and volume 1.
		if(this.name == "btnSoundOn"){
			// Stored as a string, not a bool, so anything reading SoundValue must compare against
			// these exact texts.
			PlayerPrefs.SetString("SoundValue","False");
			this.gameObject.SetActive (false);
			SoundOffButton.SetActive (true);
			AudioListener.volume = 0;
		}
		
		if(this.name == "btnSoundOFF"){
			PlayerPrefs.SetString("SoundValue","True");
			this.gameObject.SetActive (false);
			SoundOnButton.SetActive (true);
			AudioListener.volume = 1;
		}

		// Opens the store page in the system browser or store app; the game itself keeps running.
		if (this.name == "btnRate") {
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.shootergame.free");
		}
		
		if (this.name == "btnMore") {
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Games");
		}
		
		if(this.name == "btnNo"){
			MainMenuPanel.SetActive (true);
			exitDialogPanel.SetActive (false);
		}
		
		// Application.Quit has no effect when running in the editor.
		if(this.name == "btnYes"){
			Application.Quit();
			
		}
		
		
		// Mode 1 has no lock check here, unlike modes 2 to 4.
		if(this.name == "btnMode1"){
			modeSelection.SetActive (false);
			levelOneSelectionPanel.SetActive (true);
		}
		
		if (this.name == "btnMode2") {
		
			// activeInHierarchy is true only while the lock sprite and all its parents are active,
			// so hiding the sprite is what unlocks the mode. A locked click does nothing beyond
			// the sound.
			if (!mode2LockSp.activeInHierarchy){
				modeSelection.SetActive (false);
				levelTwoSelectionPanel.SetActive (true);
			}
			
		}
		
		if (this.name == "btnMode3") {

			if (!mode3LockSp.activeInHierarchy){
				modeSelection.SetActive (false);
				levelThreeSelectionPanel.SetActive (true);
			}
			
			
		}
		
		if (this.name == "btnMode4") {

			if (!mode4LockSp.activeInHierarchy){
				modeSelection.SetActive (false);
				levelFourSelectionPanel.SetActive (true);
			}
		}
		
		if (this.name == "btnBackMode") {
			MainMenuPanel.SetActive (true);
			modeSelection.SetActive (false);
		}

		// Level 1 skips the lock check. The level number is saved before the delayed load so the
		// value is already stored when the next scene starts. The one-second Invoke keeps the
		// menu, with the loading sprite on, up for a second before the scene changes.
		if (this.name == "btnLevel1Mode1") {
			
			spLoading.SetActive (true);
			PlayerPrefs.SetInt("CurrentLevelInMode1",1);

			// Invoke finds the method by its string name, so renaming LoadingLevel1 without
			// updating every string here silently stops the load.
			Invoke("LoadingLevel1",1f);
			
		}
		
		if (this.name == "btnLevel2Mode1") {
			
			// Same pattern for levels 2 to 10 of mode 1: the click is ignored while the matching
			// lockSpNMode1 sprite is active, otherwise level N goes into CurrentLevelInMode1.
			// Example: with lockSp3Mode1 hidden, btnLevel3Mode1 stores 3 and loads the scene one
			// build index after the menu.
			if (!lockSp2Mode1.activeInHierarchy){
				
				
				spLoading.SetActive (true);
				PlayerPrefs.SetInt("CurrentLevelInMode1",2);
				Invoke("LoadingLevel1",1f);
			}
			
		}
		
		if (this.name == "btnLevel3Mode1") {
			
			if (!lockSp3Mode1.activeInHierarchy){
				
				spLoading.SetActive (true);
				PlayerPrefs.SetInt("CurrentLevelInMode1",3);
				Invoke("LoadingLevel1",1f);
			}
			
			
		}
		
		if (this.name == "btnLevel4Mode1") {
			
			if (!lockSp4Mode1.activeInHierarchy){
				spLoading.SetActive (true);
				PlayerPrefs.SetInt("CurrentLevelInMode1",4);
				Invoke("LoadingLevel1",1f);
			}
			
			
		}
		
		if (this.name == "btnLevel5Mode1") {
			
			if (!lockSp5Mode1.activeInHierarchy){
				spLoading.SetActive (true);
				PlayerPrefs.SetInt("CurrentLevelInMode1",5);
				Invoke("LoadingLevel1",1f);
			}
			
			
		}
		
		if (this.name == "btnLevel6Mode1") {
			
			if (!lockSp6Mode1.activeInHierarchy){
				spLoading.SetActive (true);
				PlayerPrefs.SetInt("CurrentLevelInMode1",6);
				Invoke("LoadingLevel1",1f);
			}
			
			
		}
		
		if (this.name == "btnLevel7Mode1") {
			
			if (!lockSp7Mode1.activeInHierarchy){
				spLoading.SetActive (true);
				PlayerPrefs.SetInt("CurrentLevelInMode1",7);
				Invoke("LoadingLevel1",1f);
			}
			
		}
		
		if (this.name == "btnLevel8Mode1") {
			
			if (!lockSp8Mode1.activeInHierarchy){
				spLoading.SetActive (true);
				PlayerPrefs.SetInt("CurrentLevelInMode1",8);
				Invoke("LoadingLevel1",1f);
			}
			
		}
		
		if (this.name == "btnLevel9Mode1") {
			
			if (!lockSp9Mode1.activeInHierarchy){
				spLoading.SetActive (true);
				PlayerPrefs.SetInt("CurrentLevelInMode1",9);
				Invoke("LoadingLevel1",1f);
			}
			
		}
		
		if (this.name == "btnLevel10Mode1") {
			
			if (!lockSp10Mode1.activeInHierarchy){
				spLoading.SetActive (true);
				PlayerPrefs.SetInt("CurrentLevelInMode1",10);
				Invoke("LoadingLevel1",1f);
			}
			
		}

		/* ==============================================================================================================
		||																												
		||												MODE 2
		||																												
		================================================================================================================= */
		if (this.name == "btnLevel1Mode2") {
			
			spLoading.SetActive (true);
			// Mode 2 writes its level to CurrentLevelInSnowMode and loads through LoadingLevelTwo,
			// two scenes past the current one.
			PlayerPrefs.SetInt("CurrentLevelInSnowMode",1);
			
			Invoke("LoadingLevelTwo",1f);
			
		}
		
		if (this.name == "btnLevel2Mode2") {
			
			if (!lockSp2Mode2.activeInHierarchy){
				
				
				spLoading.SetActive (true);
				PlayerPrefs.SetInt("CurrentLevelInSnowMode",2);
				Invoke("LoadingLevelTwo",1f);
			}
			
		}
		
		if (this.name == "btnLevel3Mode2") {
			
			if (!lockSp3Mode2.activeInHierarchy){
				
				spLoading.SetActive (true);
				PlayerPrefs.SetInt("CurrentLevelInSnowMode",3);
				Invoke("LoadingLevelTwo",1f);
			}
			
			
		}
		
		if (this.name == "btnLevel4Mode2") {
			
			if (!lockSp4Mode2.activeInHierarchy){
				spLoading.SetActive (true);
				PlayerPrefs.SetInt("CurrentLevelInSnowMode",4);
				Invoke("LoadingLevelTwo",1f);
			}
			
			
		}
		
		if (this.name == "btnLevel5Mode2") {
			
			if (!lockSp5Mode2.activeInHierarchy){
				spLoading.SetActive (true);
				PlayerPrefs.SetInt("CurrentLevelInSnowMode",5);
				Invoke("LoadingLevelTwo",1f);
			}
			
			
		}
		
		if (this.name == "btnLevel6Mode2") {
			
			if (!lockSp6Mode2.activeInHierarchy){
				spLoading.SetActive (true);
				PlayerPrefs.SetInt("CurrentLevelInSnowMode",6);
				Invoke("LoadingLevelTwo",1f);
			}
			
			
		}
		
		if (this.name == "btnLevel7Mode2") {
			
			if (!lockSp7Mode2.activeInHierarchy){
				spLoading.SetActive (true);
				PlayerPrefs.SetInt("CurrentLevelInSnowMode",7);
				Invoke("LoadingLevelTwo",1f);
			}
			
		}
		
		if (this.name == "btnLevel8Mode2") {
			
			if (!lockSp8Mode2.activeInHierarchy){
				spLoading.SetActive (true);
				PlayerPrefs.SetInt("CurrentLevelInSnowMode",8);
				Invoke("LoadingLevelTwo",1f);
			}
			
		}
		
		if (this.name == "btnLevel9Mode2") {
			
			if (!lockSp9Mode2.activeInHierarchy){
				spLoading.SetActive (true);
				PlayerPrefs.SetInt("CurrentLevelInSnowMode",9);
				Invoke("LoadingLevelTwo",1f);
			}
			
		}
		
		if (this.name == "btnLevel10Mode2") {
			
			if (!lockSp10Mode2.activeInHierarchy){
				spLoading.SetActive (true);
				PlayerPrefs.SetInt("CurrentLevelInSnowMode",10);
				Invoke("LoadingLevelTwo",1f);
			}
			
		}

		/* ==============================================================================================================
		||																												
		||												MODE 3
		||																												
		================================================================================================================= */
		if (this.name == "btnLevel1Mode3") {
			
			spLoading.SetActive (true);
			// Mode 3 uses the CurrentLevelInWaterMode key and LoadingLevelThree, three scenes past
			// the current one.
			PlayerPrefs.SetInt("CurrentLevelInWaterMode",1);
			Invoke("LoadingLevelThree",1f);
			
		}
		
		if (this.name == "btnLevel2Mode3") {
			
			if (!lockSp2Mode3.activeInHierarchy){
				
				
				
				PlayerPrefs.SetInt("CurrentLevelInWaterMode",2);
				spLoading.SetActive (true);
				Invoke("LoadingLevelThree",1f);
			}
			
		}
		
		if (this.name == "btnLevel3Mode3") {
			
			if (!lockSp3Mode3.activeInHierarchy){
				
				PlayerPrefs.SetInt("CurrentLevelInWaterMode",3);
				spLoading.SetActive (true);
				Invoke("LoadingLevelThree",1f);
			}
			
			
		}
		
		if (this.name == "btnLevel4Mode3") {
			
			if (!lockSp4Mode3.activeInHierarchy){
				
				PlayerPrefs.SetInt("CurrentLevelInWaterMode",4);
				Invoke("LoadingLevelThree",1f);
			}
			
			
		}
		
		if (this.name == "btnLevel5Mode3") {
			
			if (!lockSp5Mode3.activeInHierarchy){
				
				PlayerPrefs.SetInt("CurrentLevelInWaterMode",5);
				
				Invoke("LoadingLevelThree",1f);
			}
			
			
		}
		
		if (this.name == "btnLevel6Mode3") {
			
			if (!lockSp6Mode3.activeInHierarchy){
				PlayerPrefs.SetInt("CurrentLevelInWaterMode",6);
				Invoke("LoadingLevelThree",1f);
			}
			
			
		}
		
		if (this.name == "btnLevel7Mode3") {
			
			if (!lockSp7Mode3.activeInHierarchy){
				PlayerPrefs.SetInt("CurrentLevelInWaterMode",7);
				
				Invoke("LoadingLevelThree",1f);
			}
			
		}
		
		if (this.name == "btnLevel8Mode3") {
			
			if (!lockSp8Mode3.activeInHierarchy){
				PlayerPrefs.SetInt("CurrentLevelInWaterMode",8);
				Invoke("LoadingLevelThree",1f);
			}
			
		}
		
		if (this.name == "btnLevel9Mode3") {
			
			if (!lockSp9Mode3.activeInHierarchy){
				PlayerPrefs.SetInt("CurrentLevelInWaterMode",9);
				Invoke("LoadingLevelThree",1f);
			}
			
		}
		
		if (this.name == "btnLevel10Mode3") {
			
			if (!lockSp10Mode3.activeInHierarchy){
				PlayerPrefs.SetInt("CurrentLevelInWaterMode",10);
				Invoke("LoadingLevelThree",1f);
			}
			
		}
		
		/* ==============================================================================================================
		||																												
		||												MODE 4
		||																												
		================================================================================================================= */

		if (this.name == "btnLevel1Mode4") {
			
			spLoading.SetActive (true);
			// Mode 4 stores its level under the key "Mode4" and loads through LoadingLevelFour,
			// four scenes past the current one.
			PlayerPrefs.SetInt("Mode4",1);
			Invoke("LoadingLevelFour",1f);
			
		}
		
		if (this.name == "btnLevel2Mode4") {
			
			if (!lockSp2Mode4.activeInHierarchy){
				PlayerPrefs.SetInt("Mode4",2);
				Invoke("LoadingLevelFour",1f);
			}
			
		}
		
		if (this.name == "btnLevel3Mode4") {
			
			if (!lockSp3Mode4.activeInHierarchy){
				PlayerPrefs.SetInt("Mode4",3);
				Invoke("LoadingLevelFour",1f);
			}
			
			
		}
		
		if (this.name == "btnLevel4Mode4") {
			
			if (!lockSp4Mode4.activeInHierarchy){
				
				PlayerPrefs.SetInt("Mode4",4);
				Invoke("LoadingLevelFour",1f);
			}
			
			
		}
		
		if (this.name == "btnLevel5Mode4") {
			
			if (!lockSp5Mode4.activeInHierarchy){
				PlayerPrefs.SetInt("Mode4",5);
				Invoke("LoadingLevelFour",1f);
			}
			
			
		}
		
		if (this.name == "btnLevel6Mode4") {
			
			if (!lockSp6Mode4.activeInHierarchy){
				PlayerPrefs.SetInt("Mode4",6);
				Invoke("LoadingLevelFour",1f);
			}
			
			
		}
		
		if (this.name == "btnLevel7Mode4") {
			
			if (!lockSp7Mode4.activeInHierarchy){
				PlayerPrefs.SetInt("Mode4",7);
				
				Invoke("LoadingLevelFour",1f);
			}
			
		}
		
		if (this.name == "btnLevel8Mode4") {
			
			if (!lockSp8Mode4.activeInHierarchy){
				PlayerPrefs.SetInt("Mode4",8);
				
				Invoke("LoadingLevelFour",1f);
			}
			
		}
		
		if (this.name == "btnLevel9Mode4") {
			
			if (!lockSp9Mode4.activeInHierarchy){
				PlayerPrefs.SetInt("Mode4",9);
				
				Invoke("LoadingLevelFour",1f);
			}
			
		}
		
		if (this.name == "btnLevel10Mode4") {
			
			if (!lockSp10Mode4.activeInHierarchy){
				PlayerPrefs.SetInt("Mode4",10);
				
				Invoke("LoadingLevelFour",1f);
			}
			
		}
		
		
		
		// Same effect as btnBackMode: returns from mode selection to the main menu.
		if (this.name == "btnBackModeSelection") {
			MainMenuPanel.SetActive (true);
			modeSelection.SetActive (false);
		}
		
		
		
		// All four level panels are turned off whichever one was open; deactivating an already
		// inactive object changes nothing, so the order of these calls does not matter.
		if (this.name == "btnBackLevelSelection") {

			modeSelection.SetActive (true);
			
			levelOneSelectionPanel.SetActive (false);
			levelTwoSelectionPanel.SetActive (false);
			levelThreeSelectionPanel.SetActive (false);
			levelFourSelectionPanel.SetActive (false);
		}

	}
	/// <summary>
	/// Runs one second after a mode 1 level click. Scene indexes follow build order: with the menu
	/// at index 0 this loads index 1, and the other loaders load 2, 3 and 4. Each mode's scene must
	/// therefore sit at exactly that offset from the menu in the build settings. It needs the "ads"
	/// object, as btnExit does.
	/// </summary>
	void LoadingLevel1()
	{
		GameObject.FindGameObjectWithTag ("ads").GetComponent<GoogleMobileAdsDemoScript> ().SendMessage ("hide_admob_banner");
		// Application.loadedLevel is the build index of the scene currently loaded, which is the
		// menu when this runs.
		Application.LoadLevel (Application.loadedLevel+1);
	}

	void LoadingLevelTwo()
	{
		GameObject.FindGameObjectWithTag ("ads").GetComponent<GoogleMobileAdsDemoScript> ().SendMessage ("hide_admob_banner");
		// Offset 2 from the menu scene; for example, a menu at index 5 loads index 7.
		Application.LoadLevel (Application.loadedLevel+2);
	}

	void LoadingLevelThree()
	{
		GameObject.FindGameObjectWithTag ("ads").GetComponent<GoogleMobileAdsDemoScript> ().SendMessage ("hide_admob_banner");
		// Offset 3 from the menu scene, reached only through the mode 3 level buttons.
		Application.LoadLevel (Application.loadedLevel+3);
	}

	void LoadingLevelFour()
	{
		GameObject.FindGameObjectWithTag ("ads").GetComponent<GoogleMobileAdsDemoScript> ().SendMessage ("hide_admob_banner");
		// Offset 4, reached only through the mode 4 level buttons. The level number is already
		// stored under "Mode4" before this runs.
		Application.LoadLevel (Application.loadedLevel+4);
	}
}

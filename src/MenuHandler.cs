/*
 * On start, shows or hides each mode lock, each level lock and the two sound buttons from saved
 * PlayerPrefs strings. A lock stays visible unless its key holds exactly "False", so an unset key,
 * which reads as an empty string, keeps it locked. Every field used here must be set before Start
 * runs; in the example, Scenes fills them by name.
 */
using UnityEngine;

public class MenuHandler : MonoBehaviour {

	public GameObject MainMenuPanel, ExitDialogPanel, SettingPanel, SoundOnBtn, SoundOffBtn, modeSelectionPanel, loadingSprite;
	public GameObject mode2LockSprite, mode3LockSprite, mode4LockSprite;
	public GameObject levelOneSelectionMode, levelTwoSelectionMode, levelThreeSelectionMode, levelFourSelectionMode;
	public GameObject lockSp2Mode1, lockSp3Mode1, lockSp4Mode1, lockSp5Mode1, lockSp6Mode1,
	lockSp7Mode1, lockSp8Mode1, lockSp9Mode1, lockSp10Mode1,
	lockSp2Mode2, lockSp3Mode2, lockSp4Mode2, lockSp5Mode2, lockSp6Mode2,
	lockSp7Mode2, lockSp8Mode2, lockSp9Mode2, lockSp10Mode2,
	lockSp2Mode3, lockSp3Mode3, lockSp4Mode3, lockSp5Mode3, lockSp6Mode3,
	lockSp7Mode3, lockSp8Mode3, lockSp9Mode3, lockSp10Mode3,
	lockSp2Mode4, lockSp3Mode4, lockSp4Mode4, lockSp5Mode4, lockSp6Mode4,
	lockSp7Mode4, lockSp8Mode4, lockSp9Mode4, lockSp10Mode4;

	// Use this for initialization
	void Start () {
		ShowLock(mode2LockSprite,"ModeTwoLock");
		ShowLock(mode3LockSprite,"ModeThreeLock");
		ShowLock(mode4LockSprite,"ModeFourLock");

		// Rows are modes 1 to 4, and columns are levels 2 to 10. Level 1 never has a lock.
		GameObject[][] levelLocks={
			new GameObject[]{lockSp2Mode1, lockSp3Mode1, lockSp4Mode1, lockSp5Mode1, lockSp6Mode1, lockSp7Mode1, lockSp8Mode1, lockSp9Mode1, lockSp10Mode1},
			new GameObject[]{lockSp2Mode2, lockSp3Mode2, lockSp4Mode2, lockSp5Mode2, lockSp6Mode2, lockSp7Mode2, lockSp8Mode2, lockSp9Mode2, lockSp10Mode2},
			new GameObject[]{lockSp2Mode3, lockSp3Mode3, lockSp4Mode3, lockSp5Mode3, lockSp6Mode3, lockSp7Mode3, lockSp8Mode3, lockSp9Mode3, lockSp10Mode3},
			new GameObject[]{lockSp2Mode4, lockSp3Mode4, lockSp4Mode4, lockSp5Mode4, lockSp6Mode4, lockSp7Mode4, lockSp8Mode4, lockSp9Mode4, lockSp10Mode4}
		};
		for(int mode=1;mode<=levelLocks.Length;mode++){
			for(int level=2;level<=10;level++){
				// For mode 2, level 5, this reads levelLocks[1][3], which is lockSp5Mode2, with
				// key "Level5Mode2".
				ShowLock(levelLocks[mode-1][level-2],"Level"+level+"Mode"+mode);
			}
		}

		// Any value other than "False", including unset, means sound is on.
		bool soundOn=PlayerPrefs.GetString("SoundValue")!="False";
		SoundOnBtn.SetActive(soundOn);
		SoundOffBtn.SetActive(!soundOn);
	}

	// a lock stays until Score writes its key "False"
	void ShowLock(GameObject lockSprite,string key){
		lockSprite.SetActive(PlayerPrefs.GetString(key)!="False");
	}
}

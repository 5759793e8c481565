/*
 * Runs the game through the example's command handler and checks the results against printed
 * output, visible objects and PlayerPrefs. Each test redirects Console output to a fresh writer,
 * then starts the scenes. Helpers wait for the menu, open a play scene at a chosen level, and read
 * labels, health and counts of printed text. Parallel runs are turned off because the engine,
 * Console and PlayerPrefs are static and shared.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game as the example does and plays it with the example's commands.
public class GameTests {
	/// <summary>
	/// Collects everything printed, and Count searches it.
	/// </summary>
	StringWriter output = new StringWriter();

	public GameTests() {
		// Redirected before Scenes.Start so that startup output is captured too.
		Console.SetOut(output);
		Scenes.Start();
	}

	void Play(params string[] commands) {
		foreach (string command in commands) {
			Commands.Do(command);
		}
	}

	void Menu() {
		// The loading scene switches to the menu at 3 seconds, so 3.1 gets past it.
		Play("wait 3.1");
	}

	/// <summary>
	/// The level key is written first so that the loaded scene's scripts read it. The short wait
	/// lets the load and the first frames run.
	/// </summary>
	void Open(string scene, string levelKey = "CurrentLevelInMode1", int level = 1) {
		PlayerPrefs.SetInt(levelKey, level);
		Application.LoadLevel(scene);
		Play("wait 0.04");
	}

	static bool Shown(string name) {
		// Find only returns objects that are active up the hierarchy, so a button inside a hidden
		// panel counts as not shown.
		return GameObject.Find(name) != null;
	}

	int Count(string text) {
		// The text is escaped because URLs contain '?', '+' and '.'.
		return Regex.Matches(output.ToString(), Regex.Escape(text)).Count;
	}

	// how many objects of that name the example's show lists
	int Listed(string name) {
		// Swaps in a new writer, so only show's lines are counted. Anything printed earlier is
		// dropped for later Count calls.
		output = new StringWriter();
		Console.SetOut(output);
		Play("show");
		return output.ToString().Split('\n').Count(line => line.Trim().StartsWith(name));
	}

	static string Label(string name) {
		return GameObject.Find(name).GetComponent<UILabel>().text;
	}

	static float Health() {
		return GameObject.Find("healthBar").GetComponent<UISlider>().sliderValue;
	}

	void Kill(int times) {
		for (int i = 0; i < times; i++) {
			Play("kill");
		}
	}

	[Fact]
	public void StartUpOpensTheMenuAfterThreeSeconds() {
		// "soon" and "much" fail to parse, and a bare "send" has too few words, so each of the
		// three prints the help line. Each one still steps a frame.
		Play("wait 2.9", "wait soon", "send LoadingScene Start much", "send");
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Equal(3, Count("commands: click NAME"));
		Play("wait 0.2");
		Assert.Equal("GP01", Application.loadedLevelName);
		Assert.True(Shown("btnPlay"));
	}

	[Fact]
	public void MenuButtonsNavigateAndPlayTheButtonSound() {
		Menu();
		Play("click btnPlay");
		Assert.True(Shown("modeSelectionPanel") && !Shown("MainMenuPanel"));
		Play("click btnBackMode", "click btnSetting");
		Assert.True(Shown("SettingPanel") && !Shown("MainMenuPanel"));
		Play("click btnBack", "click btnPlay", "click btnBackModeSelection");
		Assert.True(Shown("MainMenuPanel") && !Shown("modeSelectionPanel"));
		Play("click btnPlay", "click btnMode1");
		Assert.True(Shown("levelOneSelectionMode"));
		Play("click btnBackLevelSelection");
		Assert.True(Shown("modeSelectionPanel") && !Shown("levelOneSelectionMode"));
		// Nine clicks were made above, each playing the button sound once.
		Assert.Equal(9, Count("sound from MenuHandler"));
	}

	[Fact]
	public void ExitShowsAnAdAndTheDialog() {
		Menu();
		Play("click btnExit");
		Assert.Equal(1, Count("ad: interstitial shown"));
		Assert.True(Shown("ExitDialogPanel") && !Shown("MainMenuPanel"));
		Play("click btnNo");
		Assert.True(Shown("MainMenuPanel") && !Shown("ExitDialogPanel"));
		Play("click btnExit", "click btnYes");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void SoundSettingIsKeptAndFollowedByTheScenes() {
		Menu();
		Play("click btnSetting", "click btnSoundOn");
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("False", PlayerPrefs.GetString("SoundValue"));
		Assert.True(Shown("btnSoundOFF") && !Shown("btnSoundOn"));
		// Reset so that the next check shows the scene muted itself from the saved setting.
		AudioListener.volume = 1;
		Open("GamePlayRegion01");
		Assert.Equal(0, AudioListener.volume);
		Application.LoadLevel("GP01");
		Play("wait 0.04", "click btnSetting");
		Assert.True(Shown("btnSoundOFF") && !Shown("btnSoundOn"));
		Play("click btnSoundOFF");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal("True", PlayerPrefs.GetString("SoundValue"));
		Assert.True(Shown("btnSoundOn"));
	}

	[Fact]
	public void LinksOpenTheStorePages() {
		Menu();
		Play("click btnRate", "click btnMore");
		Assert.Equal(1, Count("open URL https://play.google.com/store/apps/details?id=com.example.shootergame.free"));
		Assert.Equal(1, Count("open URL https://play.google.com/store/apps/developer?id=Example+Games"));
		Open("GamePlayRegion01");
		// Four kills reach the level 1 target, and the panel that then appears holds the btnMore
		// with the third URL.
		Kill(4);
		Play("wait 2.1", "click btnMore");
		Assert.Equal(1, Count("open URL https://play.google.com/store/apps/details?id=com.example.game"));
	}

	[Fact]
	public void LockedModeOpensOnlyOnceItsKeyIsWritten() {
		Menu();
		Play("click btnPlay", "click btnMode2");
		Assert.True(Shown("modeSelectionPanel") && !Shown("levelTwoSelectionMode"));
		PlayerPrefs.SetString("ModeTwoLock", "False");
		// Reloading the menu makes MenuHandler read the lock keys again.
		Application.LoadLevel("GP01");
		Play("wait 0.04", "click btnPlay", "click btnMode3");
		Assert.True(Shown("modeSelectionPanel") && !Shown("levelThreeSelectionMode"));
		Play("click btnMode2");
		Assert.True(Shown("levelTwoSelectionMode") && !Shown("modeSelectionPanel"));
	}

	[Fact]
	public void LockedLevelDoesNotOpenAndLevelOneLoadsAfterASecond() {
		Menu();
		// Level 2 is locked by default, so the click loads nothing.
		Play("click btnPlay", "click btnMode1", "click btnLevel2Mode1", "wait 1.1");
		Assert.Equal("GP01", Application.loadedLevelName);
		Assert.False(Shown("loadingSprite"));
		Play("click btnLevel1Mode1");
		Assert.Equal(1, PlayerPrefs.GetInt("CurrentLevelInMode1", 0));
		Assert.True(Shown("loadingSprite"));
		// The level loads between 0.9 and 1.0 seconds after the click.
		Play("wait 0.9");
		Assert.Equal("GP01", Application.loadedLevelName);
		Play("wait 0.1");
		Assert.Equal(1, Count("ad: banner hidden"));
		Assert.Equal("GamePlayRegion01", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(2, "CurrentLevelInSnowMode", "SnowScene")]
	[InlineData(3, "CurrentLevelInWaterMode", "GamePlayRegion04")]
	[InlineData(4, "Mode4", "DesertScene")]
	public void UnlockedLevelIsStoredUnderItsModeAndLoadsItsScene(int mode, string levelKey, string scene) {
		// Index by mode: 2 gives ModeTwoLock, 3 ModeThreeLock, 4 ModeFourLock. The first two
		// entries are unused.
		PlayerPrefs.SetString(new[] { "", "", "ModeTwoLock", "ModeThreeLock", "ModeFourLock" }[mode], "False");
		PlayerPrefs.SetString("Level3Mode" + mode, "False");
		Menu();
		Play("click btnPlay", "click btnMode" + mode, "click btnLevel3Mode" + mode, "wait 1.1");
		Assert.Equal(3, PlayerPrefs.GetInt(levelKey, 0));
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Fact]
	public void MissionCompletesAtTheTargetAndUnlocksTheNextLevelInTheMenu() {
		Open("GamePlayRegion01");
		Assert.Equal("4", Label("lblTarget"));
		Kill(3);
		Play("wait 2.1");
		Assert.Equal("3", Label("lblKills"));
		Assert.False(Shown("MissionCompletePanel"));
		// Three kills and 2.1 seconds did not complete the mission; the fourth kill does within
		// half a second.
		Play("kill", "wait 0.5");
		Assert.True(Shown("MissionCompletePanel"));
		Assert.False(Shown("HudPanel") || Shown("RadarCam") || Shown("m24_gun"));
		Assert.False(GameObject.Find("Player").GetComponent<FPSInputController>().enabled);
		Assert.Equal(1, Count("ad: interstitial shown"));
		Assert.Equal(0, Time.timeScale);
		Vector3 before = GameObject.Find("enemy1").transform.position;
		// With timeScale 0 the frame time is 0, so nothing moves.
		Play("wait 1");
		Assert.Equal(before, GameObject.Find("enemy1").transform.position);
		Play("click btnHome", "click btnPlay", "click btnMode1");
		// Completing level 1 wrote "False" to Level2Mode1, so the menu now hides that lock.
		Assert.False(Shown("lockSp2Mode1"));
		Assert.True(Shown("lockSp3Mode1"));
		Play("click btnLevel2Mode1", "wait 1.1");
		Assert.Equal("6", Label("lblTarget"));
	}

	[Theory]
	[InlineData("SnowScene", "CurrentLevelInSnowMode", 1, 5, "Level2Mode2", "ModeThreeLock")]
	[InlineData("GamePlayRegion04", "CurrentLevelInWaterMode", 1, 7, "Level2Mode3", "ModeFourLock")]
	[InlineData("DesertScene", "Mode4", 1, 7, "Level2Mode4", "Level3Mode4")]
	[InlineData("GamePlayRegion01", "CurrentLevelInMode1", 5, 10, "Level6Mode1+ModeTwoLock", "ModeThreeLock")]
	[InlineData("SnowScene", "CurrentLevelInSnowMode", 4, 12, "Level5Mode2", "Level6Mode2")]
	[InlineData("GamePlayRegion04", "CurrentLevelInWaterMode", 10, 21, "ModeFourLock", "Level10Mode3")]
	[InlineData("DesertScene", "Mode4", 7, 17, "Level8Mode4", "Level9Mode4")]
	public void ScoreTargetAndUnlockedKeysFollowModeAndLevel(string scene, string levelKey, int level, int target, string unlocked, string stillLocked) {
		Open(scene, levelKey, level);
		Assert.Equal(target.ToString(), Label("lblTarget"));
		Kill(target);
		Play("wait 2.1");
		foreach (string key in unlocked.Split('+')) {
			Assert.Equal("False", PlayerPrefs.GetString(key));
		}
		// An unset key reads as the empty string.
		Assert.Equal("", PlayerPrefs.GetString(stillLocked));
	}

	[Fact]
	public void HitsLowerHealthAndDeathFailsWithOneAd() {
		Open("GamePlayRegion01");
		Play("send Player DecreasePlayerHealth 0.3");
		// Compared to 3 decimals, since 1 - 0.3 is not exact in floats.
		Assert.Equal(0.7f, Health(), 3);
		Assert.True(Shown("playerHitImage"));
		// The total damage of 1.1 takes health past zero.
		Play("send Player DecreasePlayerHealth 0.7", "send Player DecreasePlayerHealth 0.1");
		Assert.True(Shown("FailedPanel"));
		Assert.False(Shown("HudPanel") || Shown("RadarCam") || Shown("m24_gun") || Shown("gunView"));
		Assert.False(GameObject.Find("Player").GetComponent<FPSInputController>().enabled);
		Assert.Equal(0, AudioListener.volume);
		// The ad shows between 0.6 and 0.8 seconds after death.
		Play("wait 0.6");
		Assert.Equal(0, Count("ad: interstitial shown"));
		Play("wait 0.2");
		Assert.Equal(1, Count("ad: interstitial shown"));
	}

	[Fact]
	public void HitImageHidesItself() {
		Open("GamePlayRegion01");
		Play("send Player DecreasePlayerHealth 0.1", "send playerHitImage DisableThisImage");
		Assert.False(Shown("playerHitImage"));
	}

	[Fact]
	public void PauseResumeReplayAndHome() {
		Open("GamePlayRegion01");
		Play("click btnPause");
		Assert.True(Shown("PauseGamePanel"));
		Assert.False(Shown("HudPanel") || Shown("RadarCam") || Shown("m24_gun"));
		Assert.False(GameObject.Find("Player").GetComponent<FPSInputController>().enabled);
		Assert.Equal(0, Time.timeScale);
		Play("click btnResume");
		Assert.True(Shown("HudPanel") && Shown("RadarCam") && Shown("m24_gun") && !Shown("PauseGamePanel"));
		Assert.True(GameObject.Find("Player").GetComponent<FPSInputController>().enabled);
		Assert.Equal(1, Time.timeScale);
		PlayerPrefs.SetString("SoundValue", "False");
		// Saved as muted before the replay, so the reloaded scene starts muted and at full health.
		Play("send Player DecreasePlayerHealth 0.5", "click btnPause", "click btnReplay", "wait 0.04");
		Assert.Equal(1, Health());
		Assert.Equal(0, AudioListener.volume);
		Play("click btnPause", "click btnHome");
		Assert.Equal("GP01", Application.loadedLevelName);
		Assert.Equal(1, Count("ad: banner shown"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void NextLoadsTheNextLevelAndRetryReloads() {
		Open("SnowScene", "CurrentLevelInSnowMode");
		Kill(5);
		Play("wait 2.1", "click btnNext", "wait 1.1");
		Assert.Equal(2, PlayerPrefs.GetInt("CurrentLevelInSnowMode", 0));
		Assert.Equal("9", Label("lblTarget"));
		Assert.Equal(1, Time.timeScale);
		// Damage of 1 fails the level at once.
		Play("send Player DecreasePlayerHealth 1", "click btnRetry", "wait 0.04");
		Assert.Equal("SnowScene", Application.loadedLevelName);
		Assert.True(Shown("HudPanel") && !Shown("FailedPanel"));
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void SoldiersRunToPositionsAndFireAtThePlayer() {
		Open("GamePlayRegion01");
		enemyAII enemy = null;
		// Polls up to 200 × 0.1 = 20 seconds until one soldier plays "Fire_standing".
		for (int i = 0; i < 200 && enemy == null; i++) {
			Play("wait 0.1");
			enemy = new[] { "enemy1", "enemy2" }.Select(n => GameObject.Find(n).GetComponent<enemyAII>()).FirstOrDefault(e => e.soldier.animation.IsPlaying("Fire_standing"));
		}
		Assert.NotNull(enemy);
		Vector3 at = enemy.transform.position;
		// The firing soldier stands within 1 unit of a position not tagged "hideP".
		Assert.Contains(GameObject.Find("LevelHandler").GetComponent<Mode1Handler>().positions, p => (p.transform.position - at).magnitude <= 1 && p.tag != "hideP");
		Assert.True(enemy.firePoint.GetComponent<lineHandler>().enabled);
		Play("wait 1.1");
		// With fireRate 1, 1.1 seconds of firing has hit at least once.
		Assert.True(Health() < 1);
		Play("wait 2");
		Assert.True(enemy.soldier.animation.IsPlaying("Run"));
		Assert.False(enemy.firePoint.GetComponent<lineHandler>().enabled);
		Play("wait 1");
		Assert.True((enemy.transform.position - at).magnitude > 1);
	}

	[Fact]
	public void TruckUnloadsThreeEnemiesAtItsDestination() {
		Open("SnowScene", "CurrentLevelInSnowMode");
		// The truck starts at z 20 and drives to z 50 at speed 5, so 30 units take about 6
		// seconds: none have been unloaded at 3 seconds and three by 7.
		Play("wait 3");
		Assert.Equal(0, Listed("Soldier(Clone)"));
		Play("wait 4");
		Assert.Equal(3, Listed("Soldier(Clone)"));
		GameObject truck = GameObject.Find("truck");
		Assert.False(truck.GetComponent<TruckAi>().enabled);
		// It stops within 2 units of its destination.
		Assert.True((truck.transform.position - GameObject.Find("truckDestination").transform.position).magnitude <= 2);
		Play("wait 2");
		Assert.Equal(3, Listed("Soldier(Clone)"));
	}

	[Fact]
	public void MenuTruckStopsAfterTwentySeconds() {
		Menu();
		Transform truck = GameObject.Find("truck").transform;
		// The truck still moves between 19.5 and 20.5 seconds, then stays put.
		Play("wait 19.5");
		float z = truck.position.z;
		Play("wait 1");
		Assert.True(truck.position.z > z);
		z = truck.position.z;
		Play("wait 5");
		Assert.Equal(z, truck.position.z);
	}

	[Fact]
	public void WaterModeSpawnsThreeEnemiesThenTheBoat() {
		Open("GamePlayRegion04", "CurrentLevelInWaterMode");
		Assert.Equal(3, Listed("Soldier(Clone)"));
		// The boat is activated between 19.8 and 20 seconds.
		Play("wait 19.8");
		Assert.False(Shown("boat"));
		Play("wait 0.2");
		Assert.True(Shown("boat"));
	}

	[Fact]
	public void BoatSailsThenSpecialEnemiesReplaceTheScenesEnemies() {
		Open("GamePlayRegion04", "CurrentLevelInWaterMode");
		Play("wait 20.1");
		Transform boat = GameObject.Find("boat").transform;
		// At about 39.9 seconds the scene's enemies are still there, and they are replaced by
		// 40.1.
		Play("wait 19.8");
		Assert.True(Shown("enemy1") && Shown("enemy2"));
		float z = boat.position.z;
		Play("wait 0.2");
		Assert.False(Shown("enemy1") || Shown("enemy2"));
		Assert.Equal(8, Listed("Soldier(Clone)"));
		Assert.True(boat.position.z > z);
		z = boat.position.z;
		Play("wait 1");
		Assert.Equal(z, boat.position.z);
	}

	[Fact]
	public void MissileClosesInAndIsGoneAfterTwoSeconds() {
		Open("DesertScene", "Mode4");
		Play("wait 0.5");
		Vector3 wall = GameObject.Find("random_wallPlayer22").transform.position;
		// The missile reaches the wall within half a second.
		Assert.True((GameObject.Find("missile").transform.position - wall).magnitude < 0.01f);
		Play("send missile OnCollisionEnter", "send missile OnTriggerEnter");
		Assert.Equal(1, Count("OnCollisionEnter"));
		Assert.Equal(1, Count("OnTriggerEnter"));
		Play("wait 1.5");
		// Gone by 2 seconds after the scene opened.
		Assert.False(Shown("missile"));
	}
}

/*
 * Builds every scene's objects in code and wires their scripts together. Start passes the scene
 * names and Build to Engine.Start. Build clears the name table `made`, adds the ads object, then
 * builds the loading, menu or play objects. Make records each object by name, so the order
 * matters: a scene's handler must exist before Panel runs, because Panel picks the button script
 * by looking for "MenuHandler" in the table, and Wire must run after the objects it looks up.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

// The engine's part that the scene files would do: builds each scene's objects, in build order.
public static class Scenes {
	/// <summary>
	/// A scene's place in this list is its index, so the order has to match what the level numbers
	/// and names expect.
	/// </summary>
	static readonly string[] buildOrder = { "Loading", "GP01", "GamePlayRegion01", "SnowScene", "GamePlayRegion04", "DesertScene" };
	/// <summary>
	/// Maps a name to the last object made with it. Repeated names overwrite: "btnHome" is made in
	/// three play panels, so made["btnHome"] ends up as the one in FailedPanel.
	/// </summary>
	static Dictionary<string, GameObject> made;

	public static void Start() {
		Engine.Start(buildOrder, Build);
	}

	static void Build(string scene) {
		// A fresh table per scene keeps Panel and Wire from finding a previous scene's objects.
		made = new Dictionary<string, GameObject>();
		// Tagged so that FindGameObjectWithTag("ads") finds it in every scene.
		Make("ads").tag = "ads";
		made["ads"].AddComponent<GoogleMobileAdsDemoScript>();
		if (scene == "Loading") {
			Make("LoadingScene").AddComponent<LoadingScene>();
		} else if (scene == "GP01") {
			BuildMenu();
		} else {
			BuildPlay(scene);
		}
	}

	static void BuildMenu() {
		GameObject handler = Make("MenuHandler");
		MenuHandler menu = handler.AddComponent<MenuHandler>();
		// The sound comes from an AudioSource on the handler itself, so its output is named after
		// the handler.
		handler.AddComponent<SoundHandler>().buttonSound = handler.AddComponent<AudioSource>();
		// Made after MenuHandler, so Panel gives these buttons MenuButtonClicks.
		Panel("MainMenuPanel", true, "btnPlay", "btnSetting", "btnExit", "btnRate", "btnMore");
		Panel("SettingPanel", false, "btnSoundOn", "btnSoundOFF", "btnBack");
		Panel("ExitDialogPanel", false, "btnYes", "btnNo");
		GameObject modes = Panel("modeSelectionPanel", false, "btnMode1", "btnMode2", "btnMode3", "btnMode4", "btnBackMode", "btnBackModeSelection");
		Make("mode2LockSprite", modes);
		Make("mode3LockSprite", modes);
		Make("mode4LockSprite", modes);
		string[] panels = { "levelOneSelectionMode", "levelTwoSelectionMode", "levelThreeSelectionMode", "levelFourSelectionMode" };
		// For each of the 4 modes there are 10 level buttons and locks for levels 2 to 10 only.
		// For example, mode 3 gets btnLevel1Mode3 with no lock, then btnLevel2Mode3 with
		// lockSp2Mode3.
		for (int mode = 1; mode <= panels.Length; mode++) {
			GameObject levels = Panel(panels[mode - 1], false, "btnBackLevelSelection");
			for (int level = 1; level <= 10; level++) {
				// Make adds no script, so the level buttons get theirs here.
				Make("btnLevel" + level + "Mode" + mode, levels).AddComponent<MenuButtonClicks>();
				if (level > 1) {
					Make("lockSp" + level + "Mode" + mode, levels);
				}
			}
		}
		Make("loadingSprite").SetActive(false);
		// SoundOnBtn and SoundOffBtn have no object of the same name, so Wire leaves them and they
		// are set by hand.
		Wire(menu);
		menu.SoundOnBtn = made["btnSoundOn"];
		menu.SoundOffBtn = made["btnSoundOFF"];
		Make("truck").AddComponent<MenuTruckAi>().speed = 2;
	}

	static void BuildPlay(string scene) {
		// Because there is no "MenuHandler" in this table, Panel gives every play button
		// ButtonClicksForGamePlay.
		GameObject handler = Make("LevelHandler");
		LevelHandler level = handler.AddComponent<LevelHandler>();
		handler.AddComponent<SoundHandler>().buttonSound = handler.AddComponent<AudioSource>();
		Mode1Handler mode = handler.AddComponent<Mode1Handler>();
		Score score = handler.AddComponent<Score>();

		GameObject player = Make("Player");
		player.AddComponent<FPSInputController>();
		PlayerHealth health = player.AddComponent<PlayerHealth>();
		// Player is at the origin, so the camera sits 1.6 up in world space.
		GameObject camera = Make("fpsMain", player, 0, 1.6f, 0);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();

		GameObject hud = Panel("HudPanel", true, "btnPause");
		score.target = Make("lblTarget", hud).AddComponent<UILabel>();
		score.killEnemy = Make("lblKills", hud).AddComponent<UILabel>();
		health.healthBar = Make("healthBar", hud);
		health.healthBar.AddComponent<UISlider>();
		Make("playerHitImage", hud).AddComponent<HitImageDeActive>();
		made["playerHitImage"].SetActive(false);
		Panel("PauseGamePanel", false, "btnResume", "btnReplay", "btnHome");
		Panel("MissionCompletePanel", false, "btnNext", "btnHome", "btnMore");
		Panel("FailedPanel", false, "btnRetry", "btnHome");
		Make("gunView");
		Make("m24_gun").AddComponent<Gun>();
		health.RadarCamera = Make("RadarCam");
		Make("SpBlack").SetActive(false);
		Make("RedBlood").SetActive(false);
		// Runs after every HUD and panel object exists. Shared names such as btnHome resolve to
		// the last one made.
		Wire(level);

		GameObject positions = Make("positions");
		mode.positions = new GameObject[4];
		for (int i = 0; i < mode.positions.Length; i++) {
			// Positions for i = 0 to 3 are (-15,0,30), (-5,0,34), (5,0,38) and (15,0,42).
			// Positions 0 and 2 are tagged "hideP".
			mode.positions[i] = Make("position" + (i + 1), positions, 10 * i - 15, 0, 30 + 4 * i);
			mode.positions[i].tag = i % 2 == 0 ? "hideP" : "Untagged";
		}
		GameObject[] enemies = { Soldier("enemy1", 12, 30), Soldier("enemy2", -12, 36) };

		// This one soldier is the template that the truck, the water handler and the boat are all
		// given.
		GameObject prefab = Soldier("Soldier", 0, 50);
		Engine.Prefab(prefab);
		if (scene == "SnowScene" || scene == "DesertScene") {
			Make("truckDestination", null, 0, 0, 50);
			GameObject truck = Make("truck", null, 0, 0, 20);
			truck.AddComponent<NavMeshAgent>().speed = 5;
			truck.AddComponent<TruckAi>().truckEnemy = prefab;
		}
		if (scene == "GamePlayRegion04") {
			Mode3EnemiesHandler water = Make("Mode3EnemiesHandler").AddComponent<Mode3EnemiesHandler>();
			water.attackEnemy = prefab;
			water.hideAndAttackEnemy = prefab;
			water.pointOfCreation = Make("pointOfCreation", null, 20, 0, 45);
			water.myboat = Make("boat", null, -40, 0, 60);
			water.myboat.SetActive(false);
			BoatAi boat = water.myboat.AddComponent<BoatAi>();
			boat.allEnemies = enemies;
			boat.specialEnemy = prefab;
			boat.pointt = Make("pointt", null, -20, 0, 40);
			boat.speed = 1;
		}
		if (scene == "DesertScene") {
			Make("random_wallPlayer22", null, 0, 1, 2);
			Make("missile", null, 0, 20, 100).AddComponent<Missile22>();
		}
	}

	// An enemy soldier: it runs on a NavMeshAgent, a "soldier" child plays the clips, a fire point shoots.
	static GameObject Soldier(string name, float x, float z) {
		GameObject enemy = Make(name, null, x, 0, z);
		enemy.AddComponent<NavMeshAgent>();
		enemyAII ai = enemy.AddComponent<enemyAII>();
		// Make sets positions in world space after parenting, so passing the enemy's x and z puts
		// the child on the enemy.
		ai.soldier = Make("soldier", enemy, x, 0, z);
		ai.soldier.AddComponent<Animation>().Play("Run");
		ai.firePoint = Make("firePoint", enemy, x, 1.5f, z);
		lineHandler line = ai.firePoint.AddComponent<lineHandler>();
		// Starts disabled, so no shots land until it is enabled. While enabled it takes 0.05
		// health every second.
		line.enabled = false;
		line.damage = 0.05f;
		line.fireRate = 1;
		return enemy;
	}

	static GameObject Make(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0) {
		GameObject o = new GameObject(name);
		if (parent != null) {
			o.transform.parent = parent.transform;
		}
		o.transform.position = new Vector3(x, y, z);
		// A repeated name replaces the earlier entry. The object itself still exists.
		made[name] = o;
		return o;
	}

	// A panel and its buttons; in the menu each button has MenuButtonClicks, in play ButtonClicksForGamePlay.
	static GameObject Panel(string name, bool shown, params string[] buttons) {
		GameObject panel = Make(name);
		panel.SetActive(shown);
		foreach (string button in buttons) {
			GameObject o = Make(button, panel);
			// The button script is chosen by whether this scene's table holds a "MenuHandler".
			if (made.ContainsKey("MenuHandler")) {
				o.AddComponent<MenuButtonClicks>();
			} else {
				o.AddComponent<ButtonClicksForGamePlay>();
			}
		}
		return panel;
	}

	// Sets each public GameObject field of the script to the object of the same name.
	static void Wire(MonoBehaviour script) {
		// Looks only at public fields of type GameObject. A field with no object of the same name
		// keeps its value: for example, MainMenuPanel is filled, while SoundOnBtn is not.
		foreach (FieldInfo field in script.GetType().GetFields()) {
			if (field.FieldType == typeof(GameObject) && made.ContainsKey(field.Name)) {
				field.SetValue(script, made[field.Name]);
			}
		}
	}
}

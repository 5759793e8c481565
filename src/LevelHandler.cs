/*
 * Holds scene references set in the Inspector. Other scripts fetch them from the object named
 * "LevelHandler" in their Start; this script's own lifecycle methods do nothing.
 */
using UnityEngine;

public class LevelHandler : MonoBehaviour {

	public GameObject Player;
	public GameObject fpsMain;
	public GameObject HudPanel;
	public GameObject PauseGamePanel;
	public GameObject MissionCompletePanel;
	public GameObject FailedPanel;
	public GameObject gunView;
	public GameObject m24_gun;
	public GameObject RadarCam;
	public GameObject SpBlack;
	public GameObject RedBlood;
	public GameObject playerHitImage;
	

	// Use this for initialization
	void Awake () {
		
	}

	void Start(){

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

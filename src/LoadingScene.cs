using UnityEngine;

public class LoadingScene : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Invoke("LoadMenuScene",3f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void LoadMenuScene(){
		// Loads the next scene by build index after three seconds, so build order matters.
		Application.LoadLevel(Application.loadedLevel+1);

	}
}

using UnityEngine;

public class HitImageDeActive : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Only deactivates; nothing in this class re-enables the object.
	/// </summary>
	public void DisableThisImage(){

		gameObject.SetActive(false);
		}
}

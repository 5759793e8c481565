/*
 * Sets global volume from the saved SoundValue string, muting only on "False", and plays the
 * button sound.
 */
using UnityEngine;

public class SoundHandler : MonoBehaviour {

	public AudioSource buttonSound;

	// Use this for initialization
	void Start () {
		if(PlayerPrefs.GetString("SoundValue")=="False"){
			AudioListener.volume=0;
		}else{
			AudioListener.volume=1;
		}
	}

	public void PlayButtonSound(){
		buttonSound.Play();
	}
}

using UnityEngine;

public class Mode1Handler : MonoBehaviour {

	// where the enemies run to; those tagged "hideP" are hiding places
	public GameObject[] positions;
}

using UnityEngine;

public class lineHandler : MonoBehaviour {

	public float damage;
	public float fireRate;
	private float timer;

	// Update is called once per frame, while the enemy fires
	void Update () {
		timer+=Time.deltaTime;
		if(timer>=fireRate){
			timer=0;
			GameObject.Find("Player").GetComponent<PlayerHealth>().DecreasePlayerHealth(damage);
		}
	}
}

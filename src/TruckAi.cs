/*
 * Drives a truck toward the object named "truckDestination". After a two-second delay, once the
 * truck is within two units of that point, it spawns three copies of truckEnemy.
 */
using UnityEngine;

public class TruckAi : MonoBehaviour {

	private NavMeshAgent agent;
	private bool isGameStart;
	public GameObject truckEnemy;
	
	// Use this for initialization
	void Start () {

		isGameStart=false;
		Invoke("GameStart",2f);
		agent=GetComponent<NavMeshAgent>();
		GameObject truckDestination=GameObject.Find("truckDestination");
		transform.LookAt(truckDestination.transform.position);
		agent.destination=truckDestination.transform.position;
	}
	
	// Update is called once per frame
	void Update () {

		if(isGameStart){

			if(agent.remainingDistance<=2){

				Instantiate(truckEnemy);
				Instantiate(truckEnemy);
				Instantiate(truckEnemy);
				// Disabling this script stops Update, so the three spawns happen only once.
				GetComponent<TruckAi>().enabled=false;
			}

		}
	
	}
	void GameStart(){
		isGameStart=true;
		}
}

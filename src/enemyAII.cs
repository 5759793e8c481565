/*
 * Moves a soldier between spots listed in the Mode1Handler on the LevelHandler object and acts at
 * each one. After a two-second delay, Update waits for the soldier to arrive. At a spot tagged
 * "hideP" it plays a squat animation; at any other spot it faces the main camera, plays a firing
 * animation and enables the lineHandler on the fire point. Three seconds later ReAssignPosition
 * stops the firing and sends the soldier to another spot.
 */
using UnityEngine;

public class enemyAII : MonoBehaviour {
	
	public GameObject soldier; 
	NavMeshAgent agent;
	Animator anim;
	int assignPos;
	bool isChange;
	public GameObject firePoint;
	bool isGameStart;
	GameObject levelHandlerObj;
	Mode1Handler modeObj;
	
	// Use this for initialization
	void Start () {
		
		isChange=true;
		isGameStart=false;
		Invoke("GameStarterMethod",2f);
		agent=GetComponent<NavMeshAgent>();
		levelHandlerObj=GameObject.Find("LevelHandler");
		modeObj=levelHandlerObj.GetComponent<Mode1Handler>();
		// The first spot is picked at random. This needs positions to be non-empty.
		assignPos=Random.Range(0,modeObj.positions.Length);
		agent.transform.LookAt(modeObj.positions[assignPos].transform.position);
		agent.destination=modeObj.positions[assignPos].transform.position;
		
		
	}
	
	// Update is called once per frame
	void Update () {


		if(isGameStart){

			if(isChange){

				// Checking pathPending keeps a stale remainingDistance from counting as arrival
				// while the path is still being computed.
				if(!agent.pathPending && agent.remainingDistance<=1){
					
					if(modeObj.positions[assignPos].tag=="hideP"){

						soldier.animation.Play("From_standing_to_squat");
						Invoke("ReAssignPosition",3f);
					}else{ 

						soldier.animation.Play("Fire_standing");
						Invoke("ReAssignPosition",3f);
						soldier.transform.LookAt(Camera.main.transform.position);
						firePoint.GetComponent<lineHandler>().enabled=true;
					}
					
					// Clearing isChange stops arrival from being handled again every frame until
					// ReAssignPosition sets a new target.
					isChange=false;
				}
			}
		}
	}
	
	void ReAssignPosition(){
		firePoint.GetComponent<lineHandler>().enabled=false;
		int k=Random.Range(0,modeObj.positions.Length);
		soldier.animation.Play("Run");
		// A repeat pick is moved to the next index, wrapping around. Example: with 4 spots,
		// assignPos 3 and k 3 give 4 % 4 = 0. With a single spot, 1 % 1 = 0, so the soldier stays
		// where it is.
		if(k==assignPos){
			k++;
			assignPos= k % modeObj.positions.Length;			
			agent.transform.LookAt(modeObj.positions[assignPos].transform.position);
			soldier.transform.LookAt(modeObj.positions[assignPos].transform.position);
			agent.destination=modeObj.positions[assignPos].transform.position;
		}else{
			
			assignPos=k;
			agent.transform.LookAt(modeObj.positions[assignPos].transform.position);
			soldier.transform.LookAt(modeObj.positions[assignPos].transform.position);
			agent.destination=modeObj.positions[assignPos].transform.position;
		}
		isChange=true;

	}

	void GameStarterMethod(){
		isGameStart=true;
		}
	
}

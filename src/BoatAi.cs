/*
 * Moves the object forward at speed units per second until a one-time timer set in Start fires
 * twenty seconds later. BoatStopper then halts the movement, deactivates every object in
 * allEnemies and spawns five copies of specialEnemy at pointt's position and rotation.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BoatAi : MonoBehaviour {
    public GameObject[] allEnemies;
    public GameObject specialEnemy;
    public GameObject pointt;
    bool isReached;
    public float speed;
    // Start is called before the first frame update
    void Start() {
        isReached= false;
        Invoke("BoatStopper",20);
    }

    // Update is called once per frame
    void Update() {
        if (isReached == false) {
        // Scaling by Time.deltaTime makes the distance depend on elapsed time rather than frame
        // rate; with speed 5 the object moves 5 units per second along its local forward axis.
        transform.Translate(Vector3.forward * Time.deltaTime * speed);
        }
    }
    void BoatStopper() {
        
        isReached = true;
        foreach (var item in allEnemies) {
            item.SetActive(false);
        }
        Instantiate(specialEnemy, pointt.transform.position, pointt.transform.rotation);
        Instantiate(specialEnemy, pointt.transform.position, pointt.transform.rotation);
        Instantiate(specialEnemy, pointt.transform.position, pointt.transform.rotation);
        Instantiate(specialEnemy, pointt.transform.position, pointt.transform.rotation);
        Instantiate(specialEnemy, pointt.transform.position, pointt.transform.rotation);
    }
}

/*
 * When the scene starts, logs the loaded level name and spawns two attackEnemy copies and one
 * hideAndAttackEnemy at pointOfCreation. It then schedules BoatCreator to activate myboat twenty
 * seconds later.
 */
using UnityEngine;

public class Mode3EnemiesHandler : MonoBehaviour {
    public GameObject attackEnemy;
    public GameObject hideAndAttackEnemy;
    public GameObject pointOfCreation;
    public GameObject myboat;
    // Start is called before the first frame update
    void Start() {
        print(Application.loadedLevelName);
        Instantiate(attackEnemy, pointOfCreation.transform.position, pointOfCreation.transform.rotation);
        Instantiate(attackEnemy, pointOfCreation.transform.position, pointOfCreation.transform.rotation);
        Instantiate(hideAndAttackEnemy, pointOfCreation.transform.position, pointOfCreation.transform.rotation);
        // Invoke looks up BoatCreator by its name string, so renaming the method stops the delayed
        // activation.
        Invoke("BoatCreator", 20f);
    }

    // Update is called once per frame
    void Update() {
        
    }
    void BoatCreator() {
        myboat.SetActive(true);
    }
}

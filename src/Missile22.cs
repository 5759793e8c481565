using UnityEngine;

public class Missile22 : MonoBehaviour {
    GameObject missileDestination;
    GameObject allAttackPosition;
    
    // Start is called before the first frame update
    void Start() {
        // Find needs this exact name; with no match, Update throws every frame.
        allAttackPosition = GameObject.Find("random_wallPlayer22");
    }

    // Update is called once per frame
    void Update() {
        // A factor of 0.6 covers 60% of the remaining gap each frame, so closing speed depends on
        // frame rate.
        transform.position = Vector3.Lerp(transform.position, allAttackPosition.transform.position, 0.6f);
        Destroy(gameObject, 2f);
    }
    void FixedUpdate() {
                
    }
    void OnCollisionEnter(Collision other) {
        print("OnCollisionEnter");
    }
    void OnTriggerEnter(Collider col) {
        print("OnTriggerEnter");
    }
}

using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuTruckAi : MonoBehaviour {
    bool isReached;
    public float speed;
    // Start is called before the first frame update
    void Start() {
        isReached= false;
        // TruckStopper is looked up by name, so renaming it leaves the truck moving forever.
        Invoke("TruckStopper",20);
    }

    // Update is called once per frame
    void Update() {
        if (isReached == false) {
        transform.Translate(Vector3.forward * Time.deltaTime * speed);
        }
    }
    void TruckStopper() {
        isReached = true;
    }
}

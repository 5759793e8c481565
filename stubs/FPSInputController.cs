// Stand-in for Standard Assets' FPSInputController: there is no input device here, so it only holds the
// enabled flag that the game switches to turn the player's input on and off.
using UnityEngine;

public class FPSInputController : MonoBehaviour {
}

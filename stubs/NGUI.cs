// Stand-in for NGUI's UILabel and UISlider: only the text and the value that the game's scripts set,
// which the example's show prints. Nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text;

	internal override string Describe() {
		return "\"" + text + "\"";
	}
}

public class UISlider : MonoBehaviour {
	public float sliderValue = 1;

	internal override string Describe() {
		return "value " + Number(sliderValue);
	}
}

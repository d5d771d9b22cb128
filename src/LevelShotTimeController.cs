/*
 * Scales an Image's fill each frame by the unidle share of the shared static time.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelShotTimeController : MonoBehaviour {

	public static float time = 0;

	Image image;
	float baseFill;

	public static float idleTime;

	void Start() {
		image = gameObject.GetComponent<Image> ();
		baseFill = image.fillAmount;
	}

	void Update () {
		// With time 10 and idleTime 2, fill becomes baseFill times 0.8.
		image.fillAmount = baseFill * ((time - idleTime) / time);
	}
}

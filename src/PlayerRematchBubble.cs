/*
 * V or X activates the bubble, showing only the matching v or x object.
 */
using UnityEngine;

public class PlayerRematchBubble : MonoBehaviour {
	public GameObject v, x;

	public void V() {
		Set(true);
	}

	public void X() {
		Set(false);
	}

	void Set(bool yes) {
		gameObject.SetActive(true);
		v.SetActive(yes);
		x.SetActive(!yes);
	}
}

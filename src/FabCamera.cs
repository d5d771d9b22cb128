using UnityEngine;

public static class FabCamera {
	public static Vector3 TinyShake() {
		return Shake(0.1f);
	}

	public static Vector3 MediumShake() {
		return Shake(0.3f);
	}

	static Vector3 rest;

	static Vector3 Shake(float d) {
		var go = Camera.main.gameObject;
		// A shake that starts during another starts over from where the camera rested.
		if (!LeanTween.isTweening(go)) rest = go.transform.position;
		LeanTween.cancel(go);
		go.transform.position = rest;
		var offset = new Vector3(d, d, 0);
		LeanTween.move(go, rest + offset, 0.05f).setLoopPingPong(1);
		return offset;
	}
}

using UnityEngine;

public static class FabCamera {
	public static Vector3 TinyShake() {
		return Shake(0.1f);
	}

	public static Vector3 MediumShake() {
		return Shake(0.3f);
	}

	static Vector3 Shake(float d) {
		var go = Camera.main.gameObject;
		var offset = new Vector3(d, d, 0);
		LeanTween.move(go, go.transform.position + offset, 0.05f).setLoopPingPong(1);
		return offset;
	}
}

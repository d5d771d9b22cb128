/*
 * Wraps a Vector3; V2 drops z to give a Vector2.
 */
using UnityEngine;

public class Vec {
	public Vector3 v;

	public Vec(Vector3 v) {
		this.v = v;
	}

	public Vector2 V2() {
		return new Vector2(v.x, v.y);
	}
}

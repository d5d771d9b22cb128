/*
 * Hit points and a damage multiplier that defaults to 1; Init sets both.
 */
using UnityEngine;

public class Health {
	public float points;
	public float damagePointsFactor = 1;

	public void Init(GameObject owner, float points, float damagePointsFactor) {
		this.points = points;
		this.damagePointsFactor = damagePointsFactor;
	}
}

/*
 * Keeps the last awakened instance in i; difficulty, 1 by default, multiplies flame damage.
 */
using UnityEngine;

public class LevelInPlay : MonoBehaviour {
	public static LevelInPlay i;
	public float difficulty = 1;

	void Awake() {
		i = this;
	}
}

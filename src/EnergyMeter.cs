/*
 * Scales the cells sprite's width by energy over max, relative to the width read at Init.
 */
using UnityEngine;

public class EnergyMeter : MonoBehaviour {
	public tk2dTiledSprite cells;
	int max;
	float width;

	public void Init(int max) {
		this.max = max;
		width = cells.dimensions.x;
	}

	public void SetEnergy(int e) {
		// Example: with width 100 and max 10, energy 3 gives width 30; the height is kept.
		cells.dimensions = new Vector2(width * e / max, cells.dimensions.y);
	}
}

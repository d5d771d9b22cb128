/*
 * Deals flame damage, base damage times the level difficulty, to the LevelObjectBuilder on the hit
 * object or its parents.
 */
using UnityEngine;

public class FlameThrowerCtrl : LevelObjectBuilder {
	public void BurnVictim(GameObject go) {
		var b = GetBuilder(go);
		if (b != null) b.SustainDamage(ServerConfig.LevelDamage(ServerConfig.Local.FlameBaseDamage, LevelInPlay.i.difficulty));
	}
}

/*
 * Numbers parsed from the ServerConfig text resource into Local when the class is first used.
 * LevelDamage scales a base damage by difficulty.
 */
using Newtonsoft.Json;
using UnityEngine;

public class ServerConfig {
	public static ServerConfig Local = JsonConvert.DeserializeObject<ServerConfig>(Resources.Load<TextAsset>("ServerConfig").text);
	public int initialBattleEnergy;
	public int matchStartBattleEnergy;
	public float rematchCalib;
	public float MetalCrateHealthBase;
	public float DamagePointsFactor;
	public float LandmineBaseDamage;
	public float FlameBaseDamage;

	public static float LevelDamage(float damage, float difficulty) {
		// Example: a base damage of 5 at difficulty 1.5 gives 7.5.
		return damage * difficulty;
	}
}

/// <summary>
/// Public fields for two deviations, a rematch chance, and battle energy with its current amount;
/// there is no logic.
/// </summary>
public class AIPersonality {
	public float maxDeviation, maxPowerDeviation, rematchChance;
	public int battleEnergy, currentBattleEnergy;
}

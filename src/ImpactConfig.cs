/// <summary>
/// Groups a Health with sound names and effect prefab names for hits and destruction.
/// LevelObjectBuilder.SustainDamage plays destroySound when it is set and spawns each
/// destroyEffects entry.
/// </summary>
public class ImpactConfig {
	public Health health;
	public string hitSound;
	public string[] hitEffects;
	public string destroySound;
	public string[] destroyEffects;

	public ImpactConfig(Health health, string hitSound, string[] hitEffects, string destroySound, string[] destroyEffects) {
		this.health = health;
		this.hitSound = hitSound;
		this.hitEffects = hitEffects;
		this.destroySound = destroySound;
		this.destroyEffects = destroyEffects;
	}
}

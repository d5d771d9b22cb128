/*
 * Base for level objects. Enhance stores a model and the Rigidbody2D before the EnhanceInternal
 * hook runs, and ExportModel resets the model before exportModelInternal. SustainDamage destroys
 * the object, with its sound and effects, once points reach zero or below.
 */
using UnityEngine;

public class LevelObjectBuilder : MonoBehaviour {
	public LevelObjectModel model;
	public Health health = new Health();
	public ImpactConfig impactConfig;
	public Rigidbody2D rb;

	public void Enhance(LevelObjectModel m) {
		model = m;
		rb = GetComponent<Rigidbody2D>();
		EnhanceInternal();
	}

	public virtual void EnhanceInternal() {}

	public LevelObjectModel ExportModel() {
		model = new LevelObjectModel();
		return exportModelInternal();
	}

	public virtual LevelObjectModel exportModelInternal() {
		return model;
	}

	public static LevelObjectBuilder GetBuilder(GameObject go) {
		return go.GetComponentInParent<LevelObjectBuilder>();
	}

	public void SustainDamage(float d) {
		// Example: points 10, factor 2 and damage 4 leave 2; a further damage of 1 reaches 0 and
		// destroys the object.
		health.points -= d * health.damagePointsFactor;
		if (health.points > 0) return;
		if (impactConfig.destroySound != null) Sounds.PlayFx(impactConfig.destroySound);
		foreach (var e in impactConfig.destroyEffects) Prefabs.GetPooled(e, transform.position, Quaternion.identity);
		Destroy(gameObject);
	}
}

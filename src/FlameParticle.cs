/*
 * Hands each object its particles hit to thrower.BurnVictim.
 */
using UnityEngine;

public class FlameParticle : MonoBehaviour 
{
	public FlameThrowerCtrl thrower;


	void OnParticleCollision(GameObject other)
	{
		thrower.BurnVictim( other);
	}
}

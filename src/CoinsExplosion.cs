/*
 * One second after start, spawns ten pooled coins at this position and sends each one to the user.
 */
using UnityEngine;

public class CoinsExplosion : MonoBehaviour
{
	void Start ()
	{
		LeanTween.delayedCall(1f, ()=>{
			ExplodeCoins (10, true);
		});
	}

	public void ExplodeCoins( int coins, bool addToUser)
	{
		for (int i = 0; i < coins; i ++)
		{
			GameObject theCoin = Prefabs.GetPooled("Coin", transform.position, Quaternion.identity);
			Coin coinScript = theCoin.GetComponent<Coin>();
			// A dispersion of 0 keeps every coin at the spawn point.
			coinScript.Disperse(0f, addToUser);
		}
	}
}

/*
 * Scatters a coin by a random offset, then after a one second pause either flies it to the user's
 * chip display and adds one chip on arrival, or fades it out.
 */
using UnityEngine;

public class Coin : MonoBehaviour
{
	public void Disperse(float dispersion, bool addToUser)
	{
		// The offset is at most dispersion on x and y, so a dispersion of 0 leaves the coin in
		// place.
		LeanTween.move( gameObject, gameObject.transform.position + new Vector3(Random.Range(-dispersion,dispersion),Random.Range(-dispersion,dispersion),0), 0.1f)
			.setDelay(Random.Range(0f,0.3f))
			.setEase(LeanTweenType.easeOutBounce)
			.setOnComplete(()=>{
				LeanTween.delayedCall(1f,()=>{
					if (addToUser)
					{
						UserChipsController.FloatToMe(gameObject, Vector3.zero, null, ()=> {
							UserModel.me.IncChips(1);
						});
					}
					else
					{
						var coinSprite = gameObject.GetComponent<tk2dSprite>();
						FabTween.imgAlpha(coinSprite,0f,.5f).setEase(LeanTweenType.easeInOutQuad);
					}
				});
			});
	}
}

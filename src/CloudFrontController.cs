/*
 * Hides or animates away a pair of cloud sprites over a level, depending on whether that level is
 * already exposed or is being exposed. Expose runs once state initialisation is done and again on
 * each transition hide event, and both hooks are removed on destroy.
 */
using UnityEngine;
using System;

public class CloudFrontController : MonoBehaviour
{
	public int exposeAtLevel;
	public GameObject leftCloud;
	public GameObject rightCloud;

	private float animSpeed = 1.2f;

	void Start()
	{
		Transition.onHide += Expose;
		State.ExecOrAwaitInit(Expose);
	}

	void OnDestroy()
	{
		Transition.onHide -= Expose;
		State.CancelFromInit(Expose);
	}

	void Expose()
	{
		State.isReady.Done((r)=>{
			// exposeAtLevel counts from one within the current season: with fromLevel 11 and
			// exposeAtLevel 3, level 13 is looked up.
			var level = Levels.GetLevel(exposeAtLevel + Seasons.i.CurrentSeason.fromLevel - 1);
			if (level != null)
			{
				if (level.isExposed)
				{
					leftCloud.SetActive(false);
					rightCloud.SetActive(false);
				}
				else if (level.isExposing)
				{
					Transition.i.transitionedOut.Done(()=> {
						try {
							// Skips the animation if the clouds are already hidden or destroyed,
							// so a repeat call does not replay it.
							if (leftCloud != null && leftCloud.activeSelf) {
								LeanTween.delayedCall(1.5f, ()=> {
									// Stops any running tweens on both clouds before the slide-out
									// starts.
									LeanTween.cancel(rightCloud);
									LeanTween.cancel(leftCloud);

									LeanTween.moveLocalX(rightCloud, 17f, 0.5f*animSpeed).setEase(LeanTweenType.easeInCubic);
									FabTween.imgAlpha(rightCloud.GetComponent<tk2dSprite>(), 0f, 0.5f*animSpeed).setEase(LeanTweenType.easeInCubic);
									LeanTween.moveLocalX(leftCloud, -17f, 0.5f*animSpeed).setEase(LeanTweenType.easeInCubic);
									FabTween.imgAlpha(leftCloud.GetComponent<tk2dSprite>(), 0f, 0.5f*animSpeed).setEase(LeanTweenType.easeInCubic);

									// Deactivates the clouds at 1.2 seconds, after the 0.6 second
									// slide and fade.
									LeanTween.delayedCall(1f*animSpeed, ()=> {
										if (leftCloud != null) 
										{
											leftCloud.SetActive(false);
											rightCloud.SetActive(false);
										}
									});
								});
							}
						} catch (Exception ex) {Logger.LogError(ex);}
					});
				}
			}
		});
	}

}

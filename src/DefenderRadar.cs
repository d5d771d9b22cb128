/*
 * Draws a repeating pulse around a defender. Init stores the pulse radius and tints the sprite red
 * without tackle or yellow with it, then starts a coroutine that grows the sprite from zero to
 * that radius once per second while fading it out. Start shrinks the sprite to zero scale and sets
 * its alpha to 100/255. The same alpha is restored after each fade.
 */
using UnityEngine;
using System.Collections;

public class DefenderRadar : MonoBehaviour {

	public tk2dSprite expander;

	private float radius;

	#region Private Methods

	// Use this for initialization
	void Start ()
	{	
		this.expander.transform.localScale = Vector3.zero;

		Color expanderColor = expander.color;
		expander.color = new Color (expanderColor.r, expanderColor.g, expanderColor.b, 100.0f / 255.0f);
	}
	#endregion Private Methods

	#region Public Methods

	public void Init (float radius, bool tackle) 
	{
		this.radius = radius;

		if (!tackle) {
			this.expander.color = Color.red;
			Color expanderColor = expander.color;
			expander.color = new Color (expanderColor.r, expanderColor.g, expanderColor.b, 100.0f / 255.0f);
		} else {
			this.expander.color = Color.yellow;
			Color expanderColor = expander.color;
			expander.color = new Color (expanderColor.r, expanderColor.g, expanderColor.b, 100.0f / 255.0f);
		}
			
		
		StartCoroutine(this.Bloop());
	}

	IEnumerator Bloop() {
		while (true) {
			LeanTween.scale(this.expander.gameObject, new Vector3 (this.radius, this.radius, 1), 0.7f).setEase(LeanTweenType.easeOutQuad).setOnComplete(() => {
				this.expander.transform.localScale = Vector3.zero;	
			});
			// The fade starts at 0.45 s and lasts 0.25 s, so it ends at 0.7 s together with the
			// scale tween.
			FabTween.imgAlpha(this.expander, 0.0f, 0.25f).setEase(LeanTweenType.easeOutQuad).setDelay(0.45f).setOnComplete(() => {
				Color expanderColor = expander.color;
				expander.color = new Color (expanderColor.r, expanderColor.g, expanderColor.b, 100.0f / 255.0f);
			});
			yield return new WaitForSeconds(1.0f); 
		}
	}

	#endregion Public Methods
}

/*
 * After delay seconds, shows the pooled Coach with the given texts. The returned promise resolves
 * true when its button is clicked, which also hides the Coach.
 */
using System;
using RSG;
using TMPro;
using UnityEngine;

public class Coach : MonoBehaviour {
	public TextMeshPro text, btnText;
	public tk2dUIItem btn;

	public static Promise<bool> Show(string text, string btnText, float delay) {
		var p = new Promise<bool>();
		LeanTween.delayedCall(delay, () => {
			var coach = Prefabs.GetPooled("Coach").GetComponent<Coach>();
			coach.text.text = text;
			coach.btnText.text = btnText;
			// Declared before being assigned so the lambda can unsubscribe itself, leaving a
			// reused pooled Coach with no stale handler.
			Action click = null;
			click = () => {
				coach.btn.OnClick -= click;
				coach.gameObject.SetActive(false);
				p.Resolve(true);
			};
			coach.btn.OnClick += click;
		});
		return p;
	}
}

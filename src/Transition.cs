/*
 * Hide calls onHide, then fades the transition object out over half a second, deactivates it, and
 * resolves transitionedOut the first time along with the returned promise.
 */
using System;
using RSG;
using UnityEngine;

public class Transition : MonoBehaviour {
	public static Transition i;
	public static Action onHide;
	public Promise transitionedOut = new Promise();

	void Awake() {
		i = this;
	}

	public static Promise Hide() {
		var t = i;
		var p = new Promise();
		if (onHide != null) onHide();
		FabTween.alpha(t.gameObject, 0, 0.5f).setOnComplete(() => {
			t.gameObject.SetActive(false);
			if (t.transitionedOut.CurState == PromiseState.Pending) t.transitionedOut.Resolve();
			p.Resolve();
		});
		return p;
	}
}

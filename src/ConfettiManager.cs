/*
 * Takes a pooled Confetti object and destroys it after the given seconds.
 */
using UnityEngine;

public static class ConfettiManager {
	public static void Rain(float seconds) {
		var confetti = Prefabs.GetPooled("Confetti");
		LeanTween.delayedCall(seconds, () => Object.Destroy(confetti));
	}
}

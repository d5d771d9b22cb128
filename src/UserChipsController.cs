/*
 * FloatToMe tweens an item to the chips display plus offset over half a second, then hides it and
 * calls onArrived before redrawing the chip count.
 */
using System;
using UnityEngine;

public class UserChipsController : MonoBehaviour {
	public static UserChipsController i;
	public TMPro.TextMeshPro chipsTxt;

	void Awake() {
		i = this;
	}

	public static void FloatToMe(GameObject item, Vector3 offset, Action onStart, Action onArrived) {
		onStart?.Invoke();
		LeanTween.move(item, i.transform.position + offset, 0.5f).setOnComplete(() => {
			item.SetActive(false);
			onArrived?.Invoke();
			i.chipsTxt.text = UserModel.me.gameState.chips.ToString();
		});
	}
}

/*
 * Chip purchase popup. Buy hides it, and only if Billing succeeds adds the amount of chips before
 * onBought; Close or a failed purchase calls onCancelled.
 */
using System;
using TMPro;
using UnityEngine;

public class BuyChipsCtrl : Popup {
	public const string Name = "BuyChips";
	public TextMeshPro amountTxt;
	public tk2dUIItem buyBtn, closeBtn;
	Action onBuy, onClose;

	public void Show(string placement, GameObject source, int amount, Action onBought, Action onCancelled) {
		// Removes the previous Show's handlers first, so buttons never fire stacked callbacks.
		buyBtn.OnClick -= onBuy;
		closeBtn.OnClick -= onClose;
		amountTxt.text = amount.ToString();
		onBuy = () => {
			gameObject.SetActive(false);
			Billing.Buy("chips").Then(() => {
				UserModel.me.IncChips(amount);
				onBought();
			}, e => onCancelled());
		};
		onClose = () => {
			gameObject.SetActive(false);
			onCancelled();
		};
		buyBtn.OnClick += onBuy;
		closeBtn.OnClick += onClose;
	}
}

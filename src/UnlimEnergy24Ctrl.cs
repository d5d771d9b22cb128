/*
 * ChanceShow rolls against the unlimEnergy24 rate and calls notShown on a miss; otherwise it opens
 * the popup and rewires its buttons. Buying closes the popup, and after Billing succeeds it sets
 * freeEnergyOn and calls bought; closing or a failed purchase calls closed.
 */
using System;

public class UnlimEnergy24Ctrl : Popup {
	public const string Name = "UnlimEnergy24";
	public static UnlimEnergy24Ctrl i;
	public tk2dUIItem buyBtn, closeBtn;
	Action onBuy, onClose;

	void Awake() {
		i = this;
	}

	public static void ChanceShow(UnlimEnergyPlacement placement, Action notShown, Action bought, Action closed) {
		// Example: at rate 0.3, rolls up to 0.3 show the popup; rate 0 never shows it, since rolls
		// start at 0.001.
		if (UnityEngine.Random.Range(0.001f, 1f) > UserModel.me.gameState.monetizationV2.unlimEnergy24) {
			notShown();
			return;
		}
		Nav.ShowPopup(Name);
		var c = i;
		c.buyBtn.OnClick -= c.onBuy;
		c.closeBtn.OnClick -= c.onClose;
		c.onBuy = () => {
			Nav.ClosePopup(Name);
			Billing.Buy("unlimEnergy24").Then(() => {
				UserModel.me.gameState.freeEnergyOn = true;
				bought();
			}, e => closed());
		};
		c.onClose = () => {
			Nav.ClosePopup(Name);
			closed();
		};
		c.buyBtn.OnClick += c.onBuy;
		c.closeBtn.OnClick += c.onClose;
	}
}

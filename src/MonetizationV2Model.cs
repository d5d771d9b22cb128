/// <summary>
/// Three monetization rates; unlimEnergy24 is the chance that UnlimEnergy24Ctrl.ChanceShow opens
/// its popup.
/// </summary>
public class MonetizationV2Model {
	public float onRetryInterstitial;
	public float transitionInterstitial;
	public float unlimEnergy24;
}

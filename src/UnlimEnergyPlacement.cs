/// <summary>
/// Placements for UnlimEnergy24Ctrl.ChanceShow; noEnergyOffer is the sole value.
/// </summary>
public enum UnlimEnergyPlacement {
	noEnergyOffer
}

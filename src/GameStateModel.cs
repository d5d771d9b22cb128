/*
 * Player progress, filled when State.Init parses the server state. locale defaults to en, and the
 * lists and models start null.
 */
using System.Collections.Generic;

public class GameStateModel {
	public int chips;
	public int trophies;
	public int currentLives;
	public bool freeEnergyOn;
	public string locale = "en";
	public List<PurchasedPlayerModel> purchasedPlayers;
	public MonetizationV2Model monetizationV2;
	public List<LevelModel> levels;
	public SeasonModel season;
}

/// <summary>
/// LoadData sets power from the upgrade at the player's level.
/// </summary>
public class PlayerModel {
	public int playerId, level, power;
	public PlayerUpgrades upgrades = new PlayerUpgrades();

	public void LoadData() {
		power = upgrades.GetUpgrade(level).power;
	}
}

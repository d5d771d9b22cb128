/// <summary>
/// Static instance whose CurrentSeason reads the user's season afresh on each access.
/// </summary>
public class Seasons {
	public static Seasons i = new Seasons();

	public SeasonModel CurrentSeason {
		get { return UserModel.me.gameState.season; }
	}
}

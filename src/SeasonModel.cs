/// <summary>
/// A season's fromLevel, read through Seasons.CurrentSeason.
/// </summary>
public class SeasonModel {
	public int fromLevel;
}

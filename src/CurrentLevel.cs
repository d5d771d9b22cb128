/// <summary>
/// The static i, created with the class, holds one new LevelModel.
/// </summary>
public class CurrentLevel {
	public static CurrentLevel i = new CurrentLevel();
	public LevelModel level = new LevelModel();
}

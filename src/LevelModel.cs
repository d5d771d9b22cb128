/// <summary>
/// A level's number and two exposure flags; Levels.GetLevel finds one by number.
/// </summary>
public class LevelModel {
	public int number;
	public bool isExposed, isExposing;
}

/// <summary>
/// Finds the level with the given number in the user's levels list, or gives null if none matches.
/// </summary>
public static class Levels {
	public static LevelModel GetLevel(int n) {
		return UserModel.me.gameState.levels.Find(l => l.number == n);
	}
}

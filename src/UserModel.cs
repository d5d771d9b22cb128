/*
 * The user's name, image url and game state, held in the static me. Fail takes away a life only
 * while some remain, and ApiUpdateLocale sends the locale as a JSON string.
 */
using Newtonsoft.Json;

public class UserModel {
	public static UserModel me;
	public string name;
	public string imageUrl;
	public GameStateModel gameState;

	public void IncChips(int n) {
		gameState.chips += n;
	}

	public void IncTrophies(int n) {
		gameState.trophies += n;
	}

	public static void Fail() {
		if (me.gameState.currentLives > 0) me.gameState.currentLives--;
	}

	public static void ApiUpdateLocale(string l) {
		GameServer.Request("locale", JsonConvert.SerializeObject(l));
	}
}

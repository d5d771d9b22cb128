/// <summary>
/// Holds the arena in play in current, with its chip stake and win rewards. Each Api method sends
/// the arena number as text to its arena server path.
/// </summary>
public class Arena {
	public static Arena current;
	public int number, stakeChips, winChips, winTrophies;

	public static void ApiStartMatch(int n) {
		GameServer.Request("arena/start", n.ToString());
	}

	public static void ApiWinMatch(int n) {
		GameServer.Request("arena/win", n.ToString());
	}

	public static void ApiLoseMatch(int n) {
		GameServer.Request("arena/lose", n.ToString());
	}
}

using UnityEngine;

public class VsLevelCtrl : MonoBehaviour {
	public static VsLevelCtrl i;
	public static bool wasPaused;
	public int homeTeamGoals, awayTeamGoals;

	void Awake() {
		i = this;
	}
}

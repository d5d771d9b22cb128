/*
 * Match scene controller that keeps itself in i. On Start it initialises the current opponent,
 * hands its captain the away players, both goals and its gear, and fills the two side panels, the
 * home one from the user's name, image and trophies.
 */
using System.Collections.Generic;
using UnityEngine;

public class VsLevelCtrl : MonoBehaviour {
	public static VsLevelCtrl i;
	public static bool wasPaused;
	public int homeTeamGoals, awayTeamGoals;
	public VsUserPanelCtrl homePanel, awayPanel;
	public List<VsPlayer> awayPlayers;
	public VsGoal homeGoal, awayGoal;

	void Awake() {
		i = this;
	}

	void Start() {
		var opponent = VsOpponent.current;
		opponent.Init();
		opponent.captain.Init(new AICaptainManager(), awayPlayers, awayGoal, homeGoal, opponent.gear, new AICaptainImpl(), new AIPlayerImpl());
		var me = UserModel.me;
		homePanel.Init(new VsLevelPlayer { name = me.name, imageUrl = me.imageUrl, trophies = me.gameState.trophies });
		awayPanel.Init(opponent);
	}
}

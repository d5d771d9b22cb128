/*
 * Holds one AI team's goals, gear, personality and player wrappers, and passes round and battle
 * calls to a swappable AICaptainImpl strategy. Init must run first: it shuffles the gear, gives
 * one item per player in order, sets battle energy from the local server config and initializes
 * the strategy.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class AICaptain {
	public AICaptainManager manager;
	public VsGoal ownGoal, oppoGoal;
	public List<Gear> gear;
	public AIPersonality personality = new AIPersonality();
	public List<AIPlayer> players = new List<AIPlayer>();
	public AICaptainImpl impl;

	public Quaternion DeviationAngle() {
		return Quaternion.Euler(0, 0, personality.maxDeviation * (Random.Range(-1f, 1f)));
	}

	public float PowerDeviation() {
		return personality.maxPowerDeviation * (Random.Range(-1f, 1f));
	}

	public void Init(AICaptainManager manager, List<VsPlayer> vsPlayers, VsGoal ownGoal, VsGoal oppoGoal, List<Gear> gear, AICaptainImpl capImpl, AIPlayerImpl plrImpl) {
		this.manager = manager;
		this.ownGoal = ownGoal;
		this.oppoGoal = oppoGoal;
		this.gear = gear;
		if (gear != null) {
			var r = new System.Random();
			// Random sort keys shuffle the gear; the new list replaces the field, so the caller's
			// list keeps its order.
			this.gear = gear
				.OrderBy(g => r.Next())
				.ToList();
		}
		players = new List<AIPlayer>();
		var i = 0;
		vsPlayers.ForEach((vsp) => {
			Gear personalGear = null;
			// Players past the gear count, or all players when gear is null, get no gear.
			if (this.gear != null && this.gear.Count > i) {
				personalGear = this.gear[i];
			}
			i++;
			players.Add(new AIPlayer(this, vsp, personalGear, plrImpl.Clone()));
		});
		personality.battleEnergy = ServerConfig.Local.initialBattleEnergy;
		personality.currentBattleEnergy = ServerConfig.Local.matchStartBattleEnergy;
		if (impl == null) impl = capImpl;
		impl.Init(this);
	}

	public void StartRound(float time) {
		impl.StartRound(time);
	}

	public bool CanShoot {
		get { return impl.CanShoot(); }
	}

	public System.Collections.IEnumerator BattleShot() {
		yield return impl.BattleShot();
	}

	public void StartBattle() {
		impl.StartBattle();
	}
}

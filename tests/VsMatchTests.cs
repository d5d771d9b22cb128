/*
 * Drives the versus-match flow. It covers result-screen payouts and server calls after a win or a
 * loss, the rematch and lobby paths, rematches blocked by too few chips or lives, opponent player
 * order, rematch promises, AI captain setup and the in-level panels. S rebuilds the result scene,
 * clears the pause and navigation flags and empties GameServer.requests, so P lists only calls
 * made after setup. Scene reports where navigation ended.
 */
using System.Collections.Generic;
using System.Linq;
using GameAnalyticsSDK;
using RSG;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class VsMatchTests {
	static VsMatchResultCtrl S(bool won) {
		var s = SceneBuilder.VsResult(won);
		VsLevelCtrl.wasPaused = Nav.locked = false;
		// Runs before the clear, so any request it makes stays out of P.
		Gear.ApiGetGearItems();
		GameServer.requests.Clear();
		return s;
	}
	static string P() => string.Join(",", GameServer.requests.Select(r => r.path));
	static string Scene() => SceneManager.GetActiveScene().name;

	[Fact]
	public void WinThenRematch() {
		var s = S(true);
		var g = UserModel.me.gameState;
		// At 0.25 seconds nothing is paid yet: chips, trophies and requests still read 1000, 20
		// and none.
		Host.Run(0.25f);
		Assert.Equal((1000, 20, ""), (g.chips, g.trophies, P()));
		// By 3.25 seconds the win adds 250 chips and 10 trophies, logs both as analytics sources,
		// and sends arena/win, then a state save holding 1250.
		Host.Run(3);
		Assert.Equal((1250, 30, 5), (g.chips, g.trophies, g.currentLives));
		Assert.Equal(new[] { "Source chips 250 vs WinArena_0001", "Source trophies 10 vs WinArena_0001" }, GameAnalytics.events);
		Assert.Equal("arena/win,state", P());
		Assert.Contains("\"chips\":1250", GameServer.requests[1].body);
		Assert.Equal(("You won!", "3-2"), (s.result.text, s.vs.text));
		Assert.NotNull(GameObject.Find(LevelUpCtrl.Name));
		// The rematch costs 100 chips (1250 to 1150), sends arena/start and logs a sink event
		// before the level scene loads.
		s.goBtn.SimulateClick();
		Host.Run(1.5f);
		Assert.Equal((1150, "VsLevel"), (g.chips, Scene()));
		Assert.Equal("arena/win,state,arena/start", P());
		Assert.Equal("Sink chips 100 vs StartArena_0001", GameAnalytics.events[2]);
		SceneBuilder.VsLevel();
		Host.Step(0.1f);
		Assert.Equal(PromiseState.Pending, VsOpponent.current.Rematch(true).CurState);
	}

	[Fact]
	public void Lost() {
		var s = S(false);
		Host.Run(3);
		var g = UserModel.me.gameState;
		// A loss leaves chips and trophies unchanged but costs one of five lives, shown as 4 on
		// the power meter. With free energy on, the second loss keeps lives at 5.
		Assert.Equal((1000, 20, 4, "4"), (g.chips, g.trophies, g.currentLives, PowerMeterController.i.livesTxt.text));
		Assert.Equal(("You lost", 40, "arena/lose,state"), (s.result.text, VsOpponent.current.trophies, P()));
		Assert.Empty(GameAnalytics.events);
		S(false);
		UserModel.me.gameState.freeEnergyOn = true;
		Host.Run(3);
		Assert.Equal((5, "arena/lose,state"), (UserModel.me.gameState.currentLives, P()));
	}

	[Fact]
	public void RematchBlocked() {
		var s = S(true);
		Host.Run(3);
		UserModel.me.gameState.chips = 30;
		s.goBtn.SimulateClick();
		Host.Run(1.5f);
		// With 30 chips against the 100-chip entry, the buy-chips popup asks for the 70 missing,
		// and nothing is spent or sent.
		Assert.Equal("70", GameObject.Find(BuyChipsCtrl.Name).GetComponent<BuyChipsCtrl>().amountTxt.text);
		Assert.Equal((30, "arena/win,state"), (UserModel.me.gameState.chips, P()));
		s = S(false);
		var g = UserModel.me.gameState;
		// With one life and the unlimited-energy offer set, the loss drops lives to 0, and Go
		// opens that offer before the no-lives popup. After Buy, chips, free energy and requests
		// are unchanged and no level starts.
		g.currentLives = 1;
		g.monetizationV2.unlimEnergy24 = 1;
		Host.Run(3);
		s.goBtn.SimulateClick();
		Assert.Null(GameObject.Find(NoLivesPopupController.Name));
		UnlimEnergy24Ctrl.i.buyBtn.SimulateClick();
		Host.Run(1.5f);
		Assert.Null(GameObject.Find(UnlimEnergy24Ctrl.Name));
		Assert.NotNull(GameObject.Find(NoLivesPopupController.Name));
		Assert.Equal((0, 1000, false, "arena/lose,state"), (g.currentLives, g.chips, g.freeEnergyOn, P()));
		Assert.NotEqual("VsLevel", Scene());
	}

	[Fact]
	public void ToLobby() {
		var s = S(true);
		Host.Run(3);
		s.cancelBtn.SimulateClick();
		Assert.Equal("VsLobby", Scene());
		s = S(true);
		// With the first-match flag cleared, a coach message replaces both buttons and the
		// level-up popup. Only its OK button sets the flag and opens the lobby.
		UserLocalState.Local.won1stMatch = false;
		Host.Run(3);
		Assert.False(s.goBtn.gameObject.activeSelf || s.cancelBtn.gameObject.activeSelf);
		Assert.Null(GameObject.Find(LevelUpCtrl.Name));
		var c = GameObject.Find("Coach").GetComponent<Coach>();
		Assert.Equal("OK", c.btnText.text);
		Assert.NotEqual("VsLobby", Scene());
		Assert.StartsWith("You won your first", c.text.text);
		c.btn.SimulateClick();
		Assert.Equal((true, "VsLobby"), (UserLocalState.Local.won1stMatch, Scene()));
	}

	[Fact]
	public void Declined() {
		var s = S(true);
		// A paused match makes the opponent decline: Go is hidden, the bubble shows x, Cancel
		// stays visible and the flag is cleared.
		VsLevelCtrl.wasPaused = true;
		Host.Run(3);
		Assert.False(s.goBtn.gameObject.activeSelf);
		Assert.True(s.oppBubble.x.activeSelf && !s.oppBubble.v.activeSelf && s.cancelBtn.gameObject.activeSelf);
		Assert.False(VsLevelCtrl.wasPaused);
	}

	[Fact]
	public void Opponent() {
		Host.Reset();
		PlayerModel M(int pw) => new PlayerModel { level = 2, upgrades = new PlayerUpgrades { ["lvl1"] = new PlayerUpgrade { power = 1 }, ["lvl2"] = new PlayerUpgrade { power = pw } } };
		var o = new VsOpponent { players = new List<PlayerModel> { M(5), M(9), M(7) }, gear = new List<Gear> { new Gear { id = 3 } } };
		o.Init();
		// Players are expected strongest first (9, 7, 5), and the fourth call wraps back to 9.
		Assert.Equal(new[] { 9, 7, 5, 9 }, Enumerable.Range(0, 4).Select(_ => o.NextPlayer().power));
		var g = o.gear[0];
		Assert.Equal(("Force Frame", 500, 4), (g.name, g.price, g.shopOrder));
	}

	[Fact]
	public void Rematch() {
		Host.Reset();
		VsLevelCtrl.wasPaused = false;
		var o = new VsOpponent { players = new List<PlayerModel>() };
		var a = false;
		o.Init();
		o.captain.personality.rematchChance = 1;
		var p = o.Rematch(true);
		// Repeated calls, even with false, return the same promise. With rematchChance 1 it
		// resolves true after the 3-second wait.
		Assert.Same(p, o.Rematch(true));
		Assert.Equal(PromiseState.Pending, p.CurState);
		Host.Run(3);
		p.Done(b => a = b);
		Assert.True(a);
		Assert.Same(p, o.Rematch(false));
		o.Init();
		o.captain.personality.rematchChance = 0;
		var q = o.Rematch(true);
		Host.Run(3);
		q.Done(b => a = b);
		Assert.False(a || q == p);
		o.Init();
		o.captain.personality.rematchChance = 1;
		VsLevelCtrl.wasPaused = true;
		// While paused, the rematch resolves false at once (a is set to !b) and clears wasPaused.
		o.Rematch(true).Done(b => a = !b);
		Assert.True(a && !VsLevelCtrl.wasPaused);
	}

	[Fact]
	public void Captain() {
		Host.Reset();
		var vs = Enumerable.Range(0, 3).Select(_ => new GameObject().AddComponent<VsPlayer>()).ToList();
		var gs = new List<Gear> { new Gear { id = 1 }, new Gear { id = 2 } };
		var c = new AICaptain();
		var ci = new AICaptainImpl();
		var firsts = new HashSet<int>();
		for (int i = 0; i < 20; i++) {
			c.Init(null, vs, null, null, gs, i == 0 ? ci : new AICaptainImpl(), new AIPlayerImpl());
			// Across 20 Inits both ids must appear first, so the gear order varies while the set
			// stays {1, 2}.
			firsts.Add(c.gear[0].id);
			Assert.Equal(new[] { 1, 2 }, c.gear.Select(x => x.id).OrderBy(x => x));
			// Gear goes to players in list order, and the third player gets null because there are
			// only two items.
			Assert.Equal(c.gear.Append(null), c.players.Select(x => x.gear));
			Assert.Equal(vs, c.players.Select(x => x.player));
		}
		Assert.Equal(2, firsts.Count);
		Assert.Equal((ci, c, 100, 60), (c.impl, ci.captain, c.personality.battleEnergy, c.personality.currentBattleEnergy));
		c.Init(null, vs, null, null, null, ci, new AIPlayerImpl());
		Assert.True(c.gear == null && c.players.All(x => x.gear == null));
		var ball = new GameObject().AddComponent<VsBall>();
		ball.gameObject.AddComponent<CircleCollider2D>().radius = 0.5f;
		ball.transform.position = new Vector3(1, 2, 0);
		var v = new AIBall(ball).ShapeCastStart(9, new Vector3(3, 4, 0));
		// The expected point is the centre (1, 2) plus 1.6 along the unit direction (0.6, 0.8) of
		// (3, 4), which gives (1.96, 3.28).
		Assert.Equal(1.96f, v.x, 3);
		Assert.Equal(3.28f, v.y, 3);
	}

	[Fact]
	public void Panel() {
		SceneBuilder.Boot();
		UserModel.me.gameState.locale = "he";
		var img = new Sprite();
		Host.AddAsset("Pictures/Rival", img);
		VsOpponent.current = new VsOpponent { name = "Rival", imageUrl = "Pictures/Rival", trophies = 30, players = new List<PlayerModel>() };
		var l = SceneBuilder.VsLevel();
		var p = l.awayPanel;
		p.energy.cells.dimensions = new Vector2(10, 2);
		Host.Step(0.1f);
		Assert.Same(img, p.userImage.userImage.sprite);
		// Under the Hebrew locale, names come out reversed, with Rival shown as laviR. The energy
		// cells narrow from 10 to 6 wide.
		Assert.Equal(("laviR", "30", "0"), (p.uname.text, p.trophies.text, p.score.text));
		Assert.Equal(new Vector2(6, 2), p.energy.cells.dimensions);
		Assert.Equal(("reyalP", "20", "0"), (l.homePanel.uname.text, l.homePanel.trophies.text, l.homePanel.score.text));
		Assert.Equal(l.awayPlayers, VsOpponent.current.captain.players.Select(x => x.player));
	}
}

/*
 * Checks the service layer against the simulated engine: ads, monetization plans, level outcomes,
 * offers, the locale and settings popups, sharing, sponsor banners, image loading, logging and
 * small models. Each test begins with Host.Reset or SceneBuilder.Boot before touching any
 * singleton, and tests share static state such as GameServer.requests, which is why the assembly
 * runs them one at a time. Simulated time advances through Host.Step and Host.Run, so every timing
 * check depends on the seconds those calls add.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Fabric.Crashlytics;
using Newtonsoft.Json;
using RSG;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;
using static SceneBuilder;

public class ServicesTests {
	[Fact]
	public void Ads() {
		Host.Reset();
		Application.isEditor = true;
		Open(Build<Main>("Main"));
		Assert.False(Rewarded.i.IsReady);
		Boot();
		Assert.True(Rewarded.i.IsReady);
		// Reads a promise's value at once. v.Value throws if Done has not run yet, so each
		// ChanceShow here has to settle synchronously.
		bool R(Promise<bool> p) { bool? v = null; p.Done(b => v = b); return v.Value; }
		var m = UserModel.me.gameState.monetizationV2;
		// With a frequency of 1 for both interstitials, a finished ad gives true.
		// ChanceShow(false), a skipped ad and a retry frequency of 0 are all expected to give
		// false.
		m.onRetryInterstitial = m.transitionInterstitial = 1;
		Assert.True(R(RetryInterstitial.ChanceShow()));
		Assert.True(R(TransitionInterstitial.ChanceShow(true)));
		Assert.False(R(TransitionInterstitial.ChanceShow(false)));
		Advertisement.result = ShowResult.Skipped;
		Assert.False(R(RetryInterstitial.ChanceShow()));
		Assert.False(R(TransitionInterstitial.ChanceShow(true)));
		Advertisement.result = ShowResult.Finished;
		m.onRetryInterstitial = 0;
		Assert.False(R(RetryInterstitial.ChanceShow()));
	}

	[Fact]
	public void Plan() {
		Host.Reset();
		var m = JsonConvert.DeserializeObject<MonetizationModel>("{'ext1Incent':true,'ext2Incent':true,'livesIncent':true,'breakingEntryFreq':9,'breakingExitFreq':7,"
			+ "'plan':{'lvl1':{'ext1Incent':true,'breakingEntryFreq':2},'lvl5':{'ext2Incent':true,'livesIncent':true,'breakingExitFreq':3}}}");
		// Sets the current level, then reads the plan-aware getters. Level 4 is expected to take
		// the lvl1 entry and level 5 the lvl5 entry. Fields missing from that entry read false or
		// 0 rather than the top-level values. Level 0 gets the top-level values.
		string S(int n) { CurrentLevel.i.level.number = n; return $"{m.Ext1Incent} {m.Ext2Incent} {m.LivesIncent} {m.BreakingEntryFreq} {m.BreakingExitFreq}"; }
		Assert.Equal("True False False 2 0", S(4));
		Assert.Equal("False True True 0 3", S(5));
		Assert.Equal("True True True 9 7", S(0));
	}

	[Fact]
	public void Outcome() {
		Boot();
		LevelOutcomeModel O(string j) => JsonConvert.DeserializeObject<LevelOutcomeModel>(j);
		string U(string id) => "{'rewards':[{'rewardType':'Chips'},{'rewardType':'PlayerUnlocked','playerId':'" + id + "'}]}";
		var o = O("{'stars':2,'rewards':[{'rewardType':'PlayerUnlocked','playerId':'4'}]}");
		o.Init();
		Assert.Equal((true, true, false), (o.star1Lit, o.star2Lit, o.star3Lit));
		Assert.Equal(4, o.getUnlockedPlayer());
		// These three skip Init and have, in turn, Chips listed first, a non-numeric id, or no
		// rewards; each is expected to give -1.
		Assert.Equal(-1, O(U("3")).getUnlockedPlayer());
		Assert.Equal(-1, O(U("x")).getUnlockedPlayer());
		Assert.Equal(-1, O("{'stars':3}").getUnlockedPlayer());
	}

	[Fact]
	public void Offers() {
		Host.Reset();
		// Without movesIncent or timeIncent the getters give a smaller default: 7 for 10 moves, 14
		// for 20.5 seconds. An explicit value is returned as it stands.
		Assert.Equal(7, new MoreMovesModel { moves = 10 }.MovesIncent);
		Assert.Equal(4, new MoreMovesModel { moves = 10, movesIncent = 4 }.MovesIncent);
		Assert.Equal(14, new MoreTimeModel { time = 20.5f }.TimeIncent);
		Assert.Equal(5, new MoreTimeModel { time = 20.5f, timeIncent = 5 }.TimeIncent);
	}

	[Fact]
	public void Language() {
		Boot();
		Prefab<LanguagePopupController>(LanguagePopupController.Name);
		Nav.ShowPopup(LanguagePopupController.Name);
		var pop = LanguagePopupController.i.gameObject;
		LocaleFlagController F(string l) { var f = Build<LocaleFlagController>(l); f.locale = l; return Open(f); }
		var en = F("en");
		var he = F("he");
		Host.Step(0.1f);
		Assert.Equal((true, false), (en.selected.activeSelf, he.selected.activeSelf));
		he.button.SimulateClick();
		Assert.Equal("he", UserModel.me.gameState.locale);
		// Choosing Hebrew must save a state request whose body carries the locale. It must also
		// send a request on the locale path whose body is the quoted code.
		Assert.Contains(GameServer.requests, r => r.path == "state" && r.body?.Contains("\"locale\":\"he\"") == true);
		Assert.Contains(("locale", "\"he\""), GameServer.requests);
		Assert.Equal((false, true), (en.selected.activeSelf, he.selected.activeSelf));
		Assert.False(pop.activeSelf);
	}

	[Fact]
	public void Settings() {
		Boot();
		Prefab<SettingsPopupController>(SettingsPopupController.Name);
		var b = Open(Build<MainSettingsButtonController>("Settings"));
		Host.Step(0.1f);
		Assert.Null(GameObject.Find(SettingsPopupController.Name));
		b.btn.SimulateClick();
		Assert.NotNull(GameObject.Find(SettingsPopupController.Name).GetComponent<SettingsPopupController>());
	}

	[Fact]
	public void Sharing() {
		Boot();
		Open(Build<Share>("Share"));
		Host.Step(0.1f);
		var p = Share.ShareText("Play", "url");
		Assert.Equal("Play url", LCSocialShareUtil.shared.Single());
		// The share promise is still pending at 0.5 seconds and resolved by 1.1. Once sharing is
		// marked cancelled, the next promise ends rejected.
		Host.Run(0.5f);
		Assert.Equal(PromiseState.Pending, p.CurState);
		Host.Run(0.6f);
		Assert.Equal(PromiseState.Resolved, p.CurState);
		LCSocialShareUtil.cancelled = true;
		p = Share.ShareText("Play", "url");
		Host.Run(1);
		Assert.Equal(PromiseState.Rejected, p.CurState);
		Assert.True(Share.CanShareLinks());
	}

	[Fact]
	public void Sponsors() {
		Boot();
		var r = new GameObject("Banner").AddComponent<SpriteRenderer>();
		var seen = new SortedSet<string>();
		// Over twenty calls both sponsor sprites must appear. The last call leaves alpha at 0, and
		// the fade over the given second nears 1 by 1.1 seconds.
		for (int k = 0; k < 20; k++) { Sponsorship.Show("Banner", 1); seen.Add(r.sprite.name); }
		Assert.Equal(new[] { "Sponsor1", "Sponsor2" }, seen);
		Assert.Equal(0, r.color.a);
		Host.Run(0.5f);
		Assert.InRange(r.color.a, 0.2f, 0.8f);
		Host.Run(0.6f);
		Assert.Equal(1, r.color.a, 3);
		Sponsorship.Show("Missing", 1);
	}

	[Fact]
	public void Pictures() {
		Boot();
		var u = Open(Build<UserImageController>("Pic"));
		u.Show("Sponsors/Sponsor1");
		Assert.Equal("Sponsor1", u.userImage.sprite.name);
		u.Show("Pictures/None");
		Assert.Null(u.userImage.sprite);
		var png = File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "Resources/Sponsors/Sponsor2.png"));
		// Port 0 makes the OS pick a free port. The port is read and the socket released so
		// HttpListener can bind the same port for a local image server.
		var t = new TcpListener(IPAddress.Loopback, 0);
		t.Start();
		var url = $"http://127.0.0.1:{((IPEndPoint)t.LocalEndpoint).Port}/";
		t.Stop();
		using var h = new HttpListener();
		h.Prefixes.Add(url);
		h.Start();
		h.GetContextAsync().ContinueWith(c => { c.Result.Response.OutputStream.Write(png); c.Result.Response.Close(); });
		u.Show(url + "me.png");
		Assert.Equal(4, u.userImage.sprite.texture.width);
	}

	[Fact]
	public void Logging() {
		Host.Reset();
		try { throw new InvalidOperationException("boom"); } catch (Exception e) { Logger.LogCritical("Crash", "why", e); }
		Logger.LogCritical("Crash", "none", null);
		Assert.StartsWith("Crash: why", Crashlytics.reports.Single());
		Assert.Contains("ServicesTests.Logging", Crashlytics.reports[0]);
		var w = new StringWriter();
		var o = Console.Out;
		Console.SetOut(w);
		// At each level from 0 to 4, D, I, W and E print 0 to 3, and only messages at or above the
		// level appear. That gives 0123, 123, 23, 3 and nothing at level 4.
		for (Log.logLevel = 0; Log.logLevel < 5; Log.logLevel++) { Log.D(0); Log.I(1); Log.W(2); Log.E(3); }
		Console.SetOut(o);
		// The loop exits with the level at 5, where nothing prints, so it is set to 2 for later
		// tests.
		Log.logLevel = 2;
		Assert.Equal("0123123233", w.ToString().Replace("\n", ""));
	}

	[Fact]
	public void Models() {
		Host.Reset();
		var s = new ShotType("lob");
		s.LogShot(2);
		s.LogShot(5);
		Assert.Equal((2f, 3.5f), (s.shots, s.avgShotTime));
		var p = new PlayerModel { level = 2, upgrades = JsonConvert.DeserializeObject<PlayerUpgrades>("{'lvl1':{'power':5},'lvl2':{'power':8}}") };
		p.LoadData();
		Assert.Equal(8, p.power);
		Assert.Equal(0, p.upgrades.GetUpgrade(3).power);
		// IsLast is expected false below the highest defined level, 2, and true at or above it,
		// including 6, which has no entry.
		Assert.Equal((false, true, true), (p.upgrades.IsLast(1), p.upgrades.IsLast(2), p.upgrades.IsLast(6)));
		Assert.Equal(new[] { PlayEventType.playerHitBall, PlayEventType.playerShot, PlayEventType.goal },
			new PlayEventModel[] { new PlayerHitBallPlayEvent(1, p), new PlayerShotBallPlayEvent(2, p), new GoalPlayEvent(3) }.Select(e => e.type));
	}
}

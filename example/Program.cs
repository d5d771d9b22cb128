// The start: plays the engine host's part for a finished Vs match. It builds what the result scene would
// hold, runs frames, clicks Rematch and prints what the game's own code did.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

var won = args.Length == 0 || args[0] != "lost";
var screen = SceneBuilder.VsResult(won);
var state = UserModel.me.gameState;
Action<string> print = (when) => Console.WriteLine($"{when}: chips {state.chips}, trophies {state.trophies}, lives {state.currentLives}");
print("before the result");
Host.Run(3);
print("after the result (" + screen.result.text + " " + screen.vs.text + ")");
screen.goBtn.SimulateClick();
Host.Run(1.5f);
print("after Rematch");
Console.WriteLine("scene: " + SceneManager.GetActiveScene().name);
var match = SceneBuilder.VsLevel();
Host.Step(1 / 60f);
foreach (var panel in new[] { match.homePanel, match.awayPanel })
	Console.WriteLine($"panel: {panel.uname.text}, trophies {panel.trophies.text}" + (panel.energy != null ? $", energy {panel.energy.cells.dimensions.x} of 100" : ""));
Console.WriteLine("server requests: " + string.Join(", ", GameServer.requests.ConvertAll(r => r.path)));
Console.WriteLine("analytics: " + string.Join("; ", GameAnalyticsSDK.GameAnalytics.events));

public static class SceneBuilder {
	// As a scene would, fills each empty public GameObject or Component field with a child object of that name.
	public static T Build<T>(string name) where T : Component {
		var go = new GameObject(name);
		go.SetActive(false);
		return (T)Fill(go.AddComponent(typeof(T)));
	}

	public static T Open<T>(T c) where T : Component {
		c.gameObject.SetActive(true);
		return c;
	}

	public static T Prefab<T>(string name) where T : Component {
		var c = Build<T>(name);
		Host.AddAsset(name, c.gameObject);
		c.gameObject.SetActive(true);
		return c;
	}

	static Component Fill(Component c) {
		foreach (var f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
			var t = f.FieldType;
			if (f.GetValue(c) != null || (t != typeof(GameObject) && (!typeof(Component).IsAssignableFrom(t) || t.IsAbstract || t == typeof(Transform)))) continue;
			var child = new GameObject(f.Name);
			child.transform.SetParent(c.transform, false);
			f.SetValue(c, t == typeof(GameObject) ? child : Fill(child.AddComponent(t)));
		}
		return c;
	}

	// A fresh host with the camera and the start.
	public static void Boot() {
		Host.Reset();
		UnityEngine.Random.InitState(7);
		Open(Build<Camera>("Main Camera"));
		Open(Build<Main>("Main"));
	}

	// The objects of a match scene: its controller with the two side panels (only the opponent's has an
	// energy meter, 100 wide), three away players and the two goals.
	public static VsLevelCtrl VsLevel() {
		var level = Build<VsLevelCtrl>("VsLevel");
		level.homePanel.energy = null;
		level.awayPanel.energy.cells.dimensions = new Vector2(100, 10);
		level.awayPlayers = new List<VsPlayer>();
		for (int n = 1; n <= 3; n++) level.awayPlayers.Add(Open(Build<VsPlayer>("Player" + n)));
		return Open(level);
	}

	// The objects of a finished match's result scene, the prefabs it asks for, and the match itself.
	public static VsMatchResultCtrl VsResult(bool won) {
		Boot();
		Open(Build<Transition>("Transition")).gameObject.AddComponent<SpriteRenderer>();
		Open(Build<PowerMeterController>("PowerMeter"));
		var level = VsLevel();
		level.homeTeamGoals = won ? 3 : 1;
		level.awayTeamGoals = 2;
		Prefab<ConfettiShooters>("Confetti");
		Prefab<LevelUpCtrl>(LevelUpCtrl.Name);
		Prefab<BuyChipsCtrl>(BuyChipsCtrl.Name);
		Prefab<UnlimEnergy24Ctrl>(UnlimEnergy24Ctrl.Name);
		Prefab<NoLivesPopupController>(NoLivesPopupController.Name);
		Prefab<Coach>("Coach");
		Arena.current = new Arena { number = 1, stakeChips = 100, winChips = 250, winTrophies = 10 };
		VsOpponent.current = new VsOpponent { name = "Rival", imageUrl = "Pictures/Rival", trophies = 30,
			players = new List<PlayerModel> { new PlayerModel { playerId = 1, upgrades = new PlayerUpgrades() } },
			gear = new List<Gear> { new Gear { id = 1 } } };
		VsOpponent.current.captain.personality.rematchChance = 1;
		UserLocalState.Local.won1stMatch = UserLocalState.Local.played1stMatch = true;
		VsMatchResultCtrl.homeTeamWon = won;
		var screen = Build<VsMatchResultCtrl>("VsMatchResult");
		screen.goBtn.gameObject.AddComponent<TMPro.TextMeshPro>();
		screen.cancelBtn.gameObject.AddComponent<TMPro.TextMeshPro>();
		return Open(screen);
	}
}

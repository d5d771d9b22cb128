/*
 * Loads the user model from the server's state request, then resolves isReady and runs the actions
 * ExecOrAwaitInit queued in the meantime; CancelFromInit unqueues one. SaveState sends the whole
 * user model back as JSON.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using RSG;

public static class State {
	public static Promise<bool> isReady = new Promise<bool>();
	static List<Action> queued = new List<Action>();

	public static void Init() {
		// A fresh promise is needed because a settled RSG promise cannot resolve again.
		if (isReady.CurState != PromiseState.Pending) isReady = new Promise<bool>();
		GameServer.Request("state").Done(json => {
			UserModel.me = JsonConvert.DeserializeObject<UserModel>(json);
			isReady.Resolve(true);
			// Swapping in a new list lets a running action call CancelFromInit without altering
			// the list being iterated.
			var actions = queued;
			queued = new List<Action>();
			foreach (var a in actions) a();
		});
	}

	public static void ExecOrAwaitInit(Action action) {
		if (isReady.CurState == PromiseState.Resolved) action();
		else queued.Add(action);
	}

	public static void CancelFromInit(Action action) {
		queued.Remove(action);
	}

	public static void SetLocale(string l) {
		UserModel.me.gameState.locale = l;
		SaveState();
	}

	public static void SaveState() {
		GameServer.Request("state", JsonConvert.SerializeObject(UserModel.me));
	}
}

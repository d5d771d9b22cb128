// Stand-in for the game's server: answers at once from server.json and keeps every request; a test may set down.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using RSG;

public class GameServer {
	public static List<(string path, string body)> requests = new List<(string path, string body)>();
	static readonly JsonElement data = JsonDocument.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "server.json"))).RootElement;
	static string state = data.GetProperty("state").GetRawText();
	public static bool down;

	public static Promise<string> Request(string path, string body = null) {
		requests.Add((path, body));
		var answer = "{}";
		if (path == "gear") answer = data.GetProperty("gear").GetRawText();
		else if (path == "state" && body == null) answer = state;
		else if (path == "state") state = body;
		var p = new Promise<string>();
		if (down) p.Reject(new Exception("server unreachable")); else p.Resolve(answer);
		return p;
	}

	internal static void Reset() {
		requests.Clear();
		down = false;
		state = data.GetProperty("state").GetRawText();
	}
}

// Stand-in for LCSocialShareUtil (the device's share sheet): keeps what was shared; a test may set cancelled.
using System.Collections.Generic;

public class LCSocialShareUtil {
	public enum Type { Any }

	public static List<string> shared = new List<string>();
	public static bool cancelled;

	public static void Share(Type type, string text, string url) { shared.Add(text + " " + url); }

	public static bool ShareIsFinish() { return shared.Count > 0; }

	public static bool ShareIsCompleted() { return !cancelled; }

	internal static void Reset() {
		shared.Clear();
		cancelled = false;
	}
}

// Stand-in for Unity Ads (ad service): an ad "shows" at once and reports Advertisement.result.
using System;

namespace UnityEngine.Advertisements {
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement {
		public static ShowResult result = ShowResult.Finished;

		public static bool isSupported { get { return true; } }

		public static bool isInitialized { get; private set; }

		public static void Initialize(string gameId) { isInitialized = true; }

		public static bool IsReady(string id) { return isInitialized && !string.IsNullOrEmpty(id); }

		/// <summary>
		/// Reports the static result at once, whereas Unity Ads calls back only after the ad
		/// closes.
		/// </summary>
		public static void Show(string id, ShowOptions options) { options.resultCallback(result); }

		internal static void Reset() {
			isInitialized = false;
			result = ShowResult.Finished;
		}
	}
}

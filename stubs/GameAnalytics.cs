// Stand-in for GameAnalytics (analytics service): keeps and logs each event.
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace GameAnalyticsSDK {
	public enum GAResourceFlowType { Source = 1, Sink = 2 }

	public class GameAnalytics {
		public static List<string> events = new List<string>();

		/// <summary>
		/// Only lists and logs the event, where GameAnalytics would send it.
		/// </summary>
		public static void NewResourceEvent(GAResourceFlowType flow, string currency, float amount, string itemType, string itemId) {
			var e = flow + " " + currency + " " + amount.ToString(CultureInfo.InvariantCulture) + " " + itemType + " " + itemId;
			events.Add(e);
			Debug.Log("GameAnalytics: " + e);
		}

		internal static void Reset() { events.Clear(); }
	}
}

// Stand-in for Fabric Crashlytics (crash reporting service): keeps and logs each report.
using System.Collections.Generic;
using UnityEngine;

namespace Fabric {
}

namespace Fabric.Crashlytics {
	public class Crashlytics {
		public static List<string> reports = new List<string>();

		public static void RecordCustomException(string name, string reason, string stackTrace) {
			var r = (name + ": " + reason + "\n" + stackTrace).TrimEnd();
			reports.Add(r);
			Debug.Log("Crashlytics: " + r);
		}

		internal static void Reset() { reports.Clear(); }
	}
}

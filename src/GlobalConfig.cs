/*
 * Parses the TeamProps text resource into teamProps when the class is first used.
 */
using Newtonsoft.Json;
using UnityEngine;

public static class GlobalConfig {
	public static TeamProps teamProps = JsonConvert.DeserializeObject<TeamProps>(Resources.Load<TextAsset>("TeamProps").text);
}

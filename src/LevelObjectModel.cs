/*
 * An object type and a property dictionary. The typed getters give false, 0 or the default value
 * for a missing key.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

public class LevelObjectModel {
	public string objectType;
	public Dictionary<string, object> properties = new Dictionary<string, object>();

	public bool GetBoolProp(string key) {
		return properties.TryGetValue(key, out var v) && Convert.ToBoolean(v);
	}

	public int GetIntProp(string key) {
		return properties.TryGetValue(key, out var v) ? Convert.ToInt32(v) : 0;
	}

	public T GetObjectProp<T>(string key) {
		if (!properties.TryGetValue(key, out var v)) return default;
		if (v is T t) return t;
		// Values of another type, such as parsed JSON objects, are converted through Json.NET.
		return JToken.FromObject(v).ToObject<T>();
	}
}

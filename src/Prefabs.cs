/*
 * Pools objects per resource name. GetPooled reuses the first inactive live copy or instantiates
 * the Resources prefab, then sets its position and rotation and activates it. The object stays
 * taken until something deactivates it.
 */
using System.Collections.Generic;
using UnityEngine;

public static class Prefabs {
	static Dictionary<string, List<GameObject>> pool = new Dictionary<string, List<GameObject>>();

	public static GameObject GetPooled(string name, Vector3 pos, Quaternion rot) {
		List<GameObject> list;
		if (!pool.TryGetValue(name, out list)) pool[name] = list = new List<GameObject>();
		// Destroyed objects compare equal to null and are dropped here.
		list.RemoveAll(g => g == null);
		var go = list.Find(g => !g.activeSelf);
		if (go == null) {
			go = Object.Instantiate(Resources.Load<GameObject>(name));
			list.Add(go);
		}
		go.transform.position = pos;
		go.transform.rotation = rot;
		go.SetActive(true);
		return go;
	}

	public static GameObject GetPooled(string name) {
		return GetPooled(name, Vector3.zero, Quaternion.identity);
	}
}

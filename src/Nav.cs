/*
 * Opens pooled popups by prefab name, calling their OnShow and remembering each one so that
 * ClosePopup can call OnHide and deactivate it. It also loads the VsLevel and VsLobby scenes.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Nav {
	public static bool locked;
	static Dictionary<string, GameObject> popups = new Dictionary<string, GameObject>();

	public static void ShowPopup(string name) {
		var go = Prefabs.GetPooled(name);
		go.GetComponent<Popup>().OnShow();
		popups[name] = go;
	}

	public static void ClosePopup(string name) {
		// The popup must have been shown before; an unknown name throws KeyNotFoundException.
		var go = popups[name];
		go.GetComponent<Popup>().OnHide();
		go.SetActive(false);
	}

	public static void GoVsLevel() {
		SceneManager.LoadScene("VsLevel");
	}

	public static void GoVsLobby() {
		SceneManager.LoadScene("VsLobby");
	}
}

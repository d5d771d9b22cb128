/*
 * Opens the settings popup when the assigned button is clicked.
 */
using UnityEngine;

public class MainSettingsButtonController : MonoBehaviour {
	public tk2dUIItem btn;

	private void Start() {
		btn.OnClick += OpenSettings;
	}

	private void OpenSettings() {
		Nav.ShowPopup(SettingsPopupController.Name);
	}
}

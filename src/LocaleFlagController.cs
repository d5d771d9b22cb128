/*
 * Shows one locale's flag and name as a button whose marker tracks the player's locale; clicking
 * applies that locale and closes the language popup.
 */
using UnityEngine;

public class LocaleFlagController : MonoBehaviour {

	public string locale;
	public string lang;

	public GameObject selected;
	public tk2dSprite flag;
	public tk2dUIItem button;
	public TMPro.TextMeshPro langName;

	void Start() {
		button.OnClick += Select;
		flag.SetSprite ("Flag" + locale.ToUpper ());
		langName.text = lang;
		Refresh ();
		// Keeps the marker in sync when any flag changes the locale.
		LanguagePopupController.i.localeSelected += () => {
			Refresh();
		};
	}

	private void Refresh() {
		selected.SetActive (locale == UserModel.me.gameState.locale);
	}

	private void Select() {
		State.SetLocale (locale);
		// The state is set first so the refreshing handlers see the new locale.
		if (LanguagePopupController.i.localeSelected != null) {
			LanguagePopupController.i.localeSelected ();
		}
		UserModel.ApiUpdateLocale (locale);
		Nav.ClosePopup (LanguagePopupController.Name);
	}
}

/*
 * Popup that stores itself in i on Awake; localeSelected is a settable callback.
 */
using System;

public class LanguagePopupController : Popup {
	public const string Name = "LanguagePopup";
	public static LanguagePopupController i;
	public Action localeSelected;

	void Awake() {
		i = this;
	}
}

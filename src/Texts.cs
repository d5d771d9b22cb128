/*
 * Looks up text by the user's locale and then by key in the table from the Texts resource, trying
 * English next and the key itself last. ApplyRtl reverses the characters for the he and ar
 * locales.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using TMPro;
using UnityEngine;

public static class Texts {
	static Dictionary<string, Dictionary<string, string>> texts = JsonConvert.DeserializeObject<Dictionary<string, Dictionary<string, string>>>(Resources.Load<TextAsset>("Texts").text);

	public static string TranslateTextRaw(string key) {
		Dictionary<string, string> lang;
		string t;
		if (texts.TryGetValue(UserModel.me.gameState.locale, out lang) && lang.TryGetValue(key, out t)) return t;
		// Example: with locale fr, a key found only in en gives the English text, and a key in
		// neither table shows the key itself.
		if (texts["en"].TryGetValue(key, out t)) return t;
		return key;
	}

	public static void TranslateText(TextMeshPro tmp, string key) {
		tmp.text = TranslateTextRaw(key);
	}

	public static void ApplyRtl(TextMeshPro tmp, string text) {
		var l = UserModel.me.gameState.locale;
		if (l == "he" || l == "ar") {
			var c = text.ToCharArray();
			Array.Reverse(c);
			text = new string(c);
		}
		tmp.text = text;
	}
}

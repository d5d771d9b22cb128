// Stand-in for LeanLoader (image loader): fetches the url over HTTP and hands back a Texture2D of the PNG's size.
using System;
using System.Net.Http;
using UnityEngine;

public class LLOptions {
	public bool useCache;
	public Action<Texture2D> onLoad;

	public LLOptions setUseCache(bool b) { useCache = b; return this; }

	public LLOptions setOnLoad(Action<Texture2D> a) { onLoad = a; return this; }
}

public class LeanLoader {
	static readonly HttpClient http = new HttpClient();

	public static void load(string url, LLOptions options) {
		Texture2D tex;
		try {
			tex = Texture2D.FromPng(http.GetByteArrayAsync(url).Result);
		} catch (Exception e) {
			Debug.LogError("LeanLoader " + url + ": " + e.GetBaseException().Message);
			return;
		}
		options.onLoad(tex);
	}
}

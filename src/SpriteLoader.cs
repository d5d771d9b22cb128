/*
 * Loads a sprite from a web URL or a Resources path and hands it to the onLoaded callback.
 */
using System;
using UnityEngine;

public class SpriteLoader {
    Sprite sprite;
    public Action<Sprite> onLoaded;
    string url;

    public SpriteLoader(string url, Action<Sprite> onLoaded) {
        this.url = url;
        this.onLoaded = onLoaded;
        
        // Web URLs load asynchronously with caching, while other paths load from Resources and
        // call onLoaded before the constructor returns.
        if (url.StartsWith("http:/") || url.StartsWith("https:/")) {
            LeanLoader.load(url, new LLOptions().setUseCache(true).setOnLoad(onImageLoaded));
        } else {
            sprite = Resources.Load<Sprite>(url);
            onLoaded(sprite);
        }
    }

    void onImageLoaded(Texture2D tex) {
        try {
            sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), Vector2.zero);
            onLoaded(sprite);
        } catch (Exception e) {
            Logger.LogError(e);
        }
    }
}

/*
 * Builds LeanTween value tweens that fade or recolour tk2d sprites, SpriteRenderers and
 * TextMeshPro text, or swing an object about z. Each tween is tied to the target's GameObject.
 * alpha fades every such part under an object from that part's own current alpha, all driven by a
 * single 0-to-1 tween.
 */
using System;
using TMPro;
using UnityEngine;

public static class FabTween {
	public static LTDescr imgAlpha(tk2dBaseSprite s, float to, float time) {
		return LeanTween.value(s.gameObject, a => s.color = A(s.color, a), s.color.a, to, time);
	}

	public static LTDescr imgAlpha(SpriteRenderer r, float to, float time) {
		return LeanTween.value(r.gameObject, a => r.color = A(r.color, a), r.color.a, to, time);
	}

	public static LTDescr imgColor(tk2dBaseSprite s, Color to, float time) {
		var f = s.color;
		return LeanTween.value(s.gameObject, v => s.color = new Color(f.r + (to.r - f.r) * v, f.g + (to.g - f.g) * v, f.b + (to.b - f.b) * v, f.a + (to.a - f.a) * v), 0, 1, time);
	}

	public static LTDescr txtAlpha(TextMeshPro t, float to, float time) {
		return LeanTween.value(t.gameObject, a => t.color = A(t.color, a), t.color.a, to, time);
	}

	public static LTDescr alpha(GameObject go, float to, float time) {
		Action<float> set = null;
		// Start alphas are captured now. With no such parts, set stays null, hence the null check
		// in the tween.
		foreach (var s in go.GetComponentsInChildren<tk2dBaseSprite>()) set += Fade(s.color.a, to, a => s.color = A(s.color, a));
		foreach (var r in go.GetComponentsInChildren<SpriteRenderer>()) set += Fade(r.color.a, to, a => r.color = A(r.color, a));
		foreach (var t in go.GetComponentsInChildren<TextMeshPro>()) set += Fade(t.color.a, to, a => t.color = A(t.color, a));
		return LeanTween.value(go, v => { if (set != null) set(v); }, 0, 1, time);
	}

	public static LTDescr shakeZ(GameObject go, float angle, float time, int loops) {
		var e = go.transform.rotation.eulerAngles;
		// One pass swings z along a sine: +angle at 0.25, back to start at 0.5, -angle at 0.75,
		// and start again at 1.
		return LeanTween.value(go, v => go.transform.rotation = Quaternion.Euler(e.x, e.y, e.z + angle * Mathf.Sin(v * 2 * Mathf.PI)), 0, 1, time).setLoopPingPong(loops);
	}

	static Action<float> Fade(float from, float to, Action<float> set) {
		return v => set(from + (to - from) * v);
	}

	static Color A(Color c, float a) {
		c.a = a;
		return c;
	}
}

// Stand-in for LeanTween (tweening library): tweens advance with the host's frame loop.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Only six of LeanTween's many easing types are defined, numbered differently from the library's
/// own values.
/// </summary>
public enum LeanTweenType { linear, easeInQuad, easeOutQuad, easeInOutQuad, easeInCubic, easeOutBounce }

public class LTDescr {
	internal GameObject go;
	internal bool hasGo, started, back, dead;
	internal float time, delay, passed;
	internal int loops;
	internal LeanTweenType ease;
	internal Action onComplete;
	internal Func<Vector3> get;
	internal Action<Vector3> set;
	internal Vector3 from, to;

	public LTDescr setEase(LeanTweenType e) { ease = e; return this; }

	public LTDescr setDelay(float d) { delay = d; return this; }

	public LTDescr setOnComplete(Action a) { onComplete = a; return this; }

	public LTDescr setLoopPingPong() { loops = -1; return this; }

	public LTDescr setLoopPingPong(int n) { loops = n; return this; }
}

public class LeanTween {
	static List<LTDescr> tweens = new List<LTDescr>();

	static LTDescr Add(GameObject go, float time, Func<Vector3> get, Action<Vector3> set, Vector3 to) {
		var d = new LTDescr { go = go, hasGo = (object)go != null, time = time, get = get, set = set, to = to };
		tweens.Add(d);
		return d;
	}

	static Vector3 X(float x) { return new Vector3(x, 0, 0); }

	public static LTDescr move(GameObject go, Vector3 to, float time) {
		var t = go.transform;
		return Add(go, time, () => t.position, v => t.position = v, to);
	}

	public static LTDescr moveLocal(GameObject go, Vector3 to, float time) {
		var t = go.transform;
		return Add(go, time, () => t.localPosition, v => t.localPosition = v, to);
	}

	public static LTDescr moveLocalX(GameObject go, float to, float time) {
		var t = go.transform;
		return Add(go, time, () => X(t.localPosition.x), v => t.localPosition = new Vector3(v.x, t.localPosition.y, t.localPosition.z), X(to));
	}

	public static LTDescr moveLocalY(GameObject go, float to, float time) {
		var t = go.transform;
		return Add(go, time, () => X(t.localPosition.y), v => t.localPosition = new Vector3(t.localPosition.x, v.x, t.localPosition.z), X(to));
	}

	public static LTDescr scale(GameObject go, Vector3 to, float time) {
		var t = go.transform;
		return Add(go, time, () => t.localScale, v => t.localScale = v, to);
	}

	public static LTDescr scaleY(GameObject go, float to, float time) {
		var t = go.transform;
		return Add(go, time, () => X(t.localScale.y), v => t.localScale = new Vector3(t.localScale.x, v.x, t.localScale.z), X(to));
	}

	public static LTDescr value(GameObject go, Action<float> onUpdate, float from, float to, float time) {
		var d = Add(go, time, null, v => onUpdate(v.x), X(to));
		d.from = X(from);
		return d;
	}

	public static LTDescr delayedCall(float time, Action a) { return delayedCall(null, time, a); }

	public static LTDescr delayedCall(GameObject go, float time, Action a) {
		return Add(go, time, null, null, X(0)).setOnComplete(a);
	}

	public static void cancel(GameObject go) {
		foreach (var d in tweens.FindAll(d => d.hasGo && ReferenceEquals(d.go, go))) Drop(d);
	}

	public static bool isTweening(GameObject go) {
		return tweens.Exists(d => d.hasGo && ReferenceEquals(d.go, go));
	}

	static void Drop(LTDescr d) {
		d.dead = true;
		tweens.Remove(d);
	}

	internal static void Reset() { tweens.Clear(); }

	internal static void Tick(float dt) {
		foreach (var d in tweens.ToArray()) {
			if (d.dead) continue;
			if (d.hasGo && d.go == null) {
				Drop(d);
				continue;
			}
			if (!d.started) {
				d.delay -= dt;
				if (d.delay > 0) continue;
				d.started = true;
				d.passed = -d.delay;
				if (d.get != null) d.from = d.get();
			} else d.passed += dt;
			bool end = d.passed >= d.time;
			float r = end ? 1 : d.passed / d.time;
			if (d.set != null) d.set(Lerp(d.from, d.to, Ease(d.ease, d.back ? 1 - r : r)));
			if (!end) continue;
			if (d.loops != 0) {
				d.passed -= d.time;
				if (!d.back || d.loops < 0 || --d.loops > 0) {
					d.back = !d.back;
					continue;
				}
			}
			Drop(d);
			if (d.onComplete != null) d.onComplete();
		}
	}

	static Vector3 Lerp(Vector3 a, Vector3 b, float r) {
		return new Vector3(a.x + (b.x - a.x) * r, a.y + (b.y - a.y) * r, a.z + (b.z - a.z) * r);
	}

	static float Bounce(float t, float at, float add) {
		t -= at / 2.75f;
		return 7.5625f * t * t + add;
	}

	static float Ease(LeanTweenType e, float t) {
		switch (e) {
			case LeanTweenType.easeInQuad: return t * t;
			case LeanTweenType.easeOutQuad: return t * (2 - t);
			case LeanTweenType.easeInOutQuad: return t < .5f ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t);
			case LeanTweenType.easeInCubic: return t * t * t;
			case LeanTweenType.easeOutBounce:
				return t < 1 / 2.75f ? Bounce(t, 0, 0) : t < 2 / 2.75f ? Bounce(t, 1.5f, .75f)
					: t < 2.5f / 2.75f ? Bounce(t, 2.25f, .9375f) : Bounce(t, 2.625f, .984375f);
			default: return t;
		}
	}
}

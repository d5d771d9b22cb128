// Stand-in for the Unity engine (UnityEngine): a plain host that lets the game's scripts run on .NET; not a rebuild.
using System;
using System.Buffers.Binary;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		internal bool dead, dying;
		string _name;
		public virtual string name { get => _name; set => _name = value; }

		public static bool operator ==(Object a, Object b) {
			bool an = a is null || a.dead, bn = b is null || b.dead;
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => o != null;
		public override bool Equals(object o) => ReferenceEquals(this, o);
		public override int GetHashCode() => base.GetHashCode();

		/// <summary>
		/// Everything happens at once here: OnDestroy runs, the objects count as null and they
		/// leave their parent, whereas Unity defers destruction to the end of the frame. Destroying
		/// a Transform is skipped without a message, where Unity logs an error.
		/// </summary>
		public static void Destroy(Object o) {
			if (o == null || o.dying || o is Transform) return;
			o.dying = true;
			if (o is GameObject g) {
				var tree = Host.Tree(g);
				foreach (var x in tree) foreach (var c in x.comps.ToList()) if (c.awoken) Host.Call(c, "OnDestroy");
				foreach (var x in tree) {
					x.dead = true;
					Host.objects.Remove(x);
					foreach (var c in x.comps) c.dead = true;
				}
				g.transform.p?.kids.Remove(g.transform);
				g.transform.p = null;
			} else if (o is Component c) {
				if (c.awoken) Host.Call(c, "OnDestroy");
				c.dead = true;
				c.go.comps.Remove(c);
			} else o.dead = true;
			Host.Prune();
		}

		/// <summary>
		/// Walks up to the root and keeps that object, whereas Unity's call takes effect only on
		/// root objects.
		/// </summary>
		public static void DontDestroyOnLoad(Object o) {
			var t = (o as GameObject ?? (o as Component).gameObject).transform;
			while (t.p is not null) t = t.p;
			t.gameObject.keep = true;
		}

		public static T Instantiate<T>(T original) where T : Object => (T)Clone(original, null, null);
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Clone(original, position, rotation);

		static Object Clone(Object o, Vector3? pos, Quaternion? rot) {
			var src = o as GameObject ?? (o as Component)?.gameObject;
			if (src is null) {
				var m = (Object)o.MemberwiseClone();
				m.dead = m.dying = false;
				return m;
			}
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			var root = Copy(src, map, null);
			foreach (var kv in map.ToList()) if (kv.Key is Component) Fields(kv.Key, kv.Value, map);
			root.transform.localPosition = pos ?? src.transform.position;
			if (rot.HasValue) root.transform.rotation = rot.Value;
			Host.Wake(root);
			return (Object)map[o];
		}

		static GameObject Copy(GameObject g, Dictionary<object, object> map, Transform parent) {
			var c = new GameObject(g.name) { active = g.active };
			map[g] = c;
			map[g.transform] = c.transform;
			if (parent is not null) {
				c.transform.p = parent;
				parent.kids.Add(c.transform);
			}
			foreach (var k in g.comps) if (k is not Transform) {
				var n = (Component)Activator.CreateInstance(k.GetType(), true);
				n.go = c;
				c.comps.Add(n);
				map[k] = n;
			}
			foreach (var t in g.transform.kids) Copy(t.gameObject, map, c.transform);
			return c;
		}

		static void Fields(object from, object to, Dictionary<object, object> map) {
			// Only public, writable instance fields are copied, and a field whose type is not
			// serializable ends up sharing the same reference. Unity also copies private fields
			// marked SerializeField and does not copy unserialized fields at all.
			foreach (var f in from.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
				if (f.IsInitOnly) continue;
				var v = f.GetValue(from);
				var n = Val(v, map);
				if (n != v || v is null || v is Object || v is string || v.GetType().IsValueType) f.SetValue(to, n);
			}
		}

		static object Val(object v, Dictionary<object, object> map) {
			if (v is null || v is string || v is Delegate || v.GetType().IsValueType) return v;
			if (map.TryGetValue(v, out var m)) return m;
			var t = v.GetType();
			if (v is Array a) {
				var n = (Array)a.Clone();
				map[v] = n;
				for (int i = 0; i < a.Length; i++) n.SetValue(Val(a.GetValue(i), map), i);
				return n;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) {
				var n = (IList)Activator.CreateInstance(t);
				map[v] = n;
				foreach (var x in (IList)v) n.Add(Val(x, map));
				return n;
			}
			if (v is Object || !t.IsDefined(typeof(SerializableAttribute), false) || t.Assembly == typeof(object).Assembly || t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null) return v;
			var c = Activator.CreateInstance(t, true);
			map[v] = c;
			Fields(v, c, map);
			return c;
		}
	}

	public class GameObject : Object {
		internal List<Component> comps = new List<Component>();
		internal bool active = true, keep, asset;
		public Transform transform;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) {
			this.name = name;
			transform = new Transform { go = this };
			comps.Add(transform);
			Host.objects.Add(this);
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.p is null || transform.p.gameObject.activeInHierarchy);
		internal bool Live {
			get {
				var t = transform;
				while (t.p is not null) t = t.p;
				return !dead && activeInHierarchy && !t.gameObject.asset;
			}
		}

		/// <summary>
		/// This host never sends OnEnable or OnDisable, whereas Unity calls them when activity
		/// changes.
		/// </summary>
		public void SetActive(bool v) {
			if (v == active) return;
			active = v;
			if (v) Host.Wake(this);
			else Host.Prune();
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type type) {
			var c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			comps.Add(c);
			Host.Wake(this);
			return c;
		}

		public T GetComponent<T>() {
			foreach (var c in comps.OfType<T>()) return c;
			return default;
		}
		public T GetComponentInChildren<T>(bool includeInactive = false) {
			foreach (var c in GetComponentsInChildren<T>(includeInactive)) return c;
			return default;
		}
		public T GetComponentInParent<T>() {
			for (var t = transform; t is not null; t = t.p) foreach (var c in t.gameObject.comps.OfType<T>()) return c;
			return default;
		}
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) {
			var l = new List<T>();
			Collect(l, includeInactive, true);
			return l.ToArray();
		}
		void Collect<T>(List<T> l, bool inc, bool self) {
			if (!self && !inc && !active) return;
			l.AddRange(comps.OfType<T>());
			foreach (var k in transform.kids) k.gameObject.Collect(l, inc, false);
		}

		/// <summary>
		/// A message that no component receives is ignored without a message, whereas Unity's
		/// default options log an error.
		/// </summary>
		public void SendMessage(string name, object value = null) {
			foreach (var c in comps.ToList()) if (!c.dead) Host.Call(c, name, value);
		}

		/// <summary>
		/// Matches the exact name only, whereas Unity also accepts a path with slashes.
		/// </summary>
		public static GameObject Find(string name) => Host.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
	}

	public class Component : Object {
		internal GameObject go;
		internal bool awoken, started;
		internal bool Live => !dead && go.Live;
		public GameObject gameObject => go;
		public Transform transform => go.transform;
		public override string name { get => go.name; set => go.name = value; }
		public T GetComponent<T>() => go.GetComponent<T>();
		public T GetComponentInChildren<T>(bool includeInactive = false) => go.GetComponentInChildren<T>(includeInactive);
		public T GetComponentInParent<T>() => go.GetComponentInParent<T>();
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) => go.GetComponentsInChildren<T>(includeInactive);
		public void SendMessage(string name, object value = null) => go.SendMessage(name, value);
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour {
		public Coroutine StartCoroutine(IEnumerator e) {
			var c = new Coroutine { owner = this };
			// An inactive owner gets a finished coroutine without any message, whereas Unity logs
			// an error.
			if (!Live) {
				c.done = true;
				return c;
			}
			c.st.Push(e);
			Host.running.Add(c);
			Host.Advance(c);
			return c;
		}
	}

	public class Coroutine {
		internal MonoBehaviour owner;
		internal Stack<IEnumerator> st = new Stack<IEnumerator>();
		internal bool done, eof;
		internal int frame, eofFrame;
		internal double at;
		internal Coroutine wait;
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class WaitForEndOfFrame { }

	public class Transform : Component {
		internal Transform p;
		internal List<Transform> kids = new List<Transform>();
		public Vector3 localPosition, localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position {
			// World position is the sum of the local positions up the parent chain, whereas Unity
			// also applies each parent's rotation and scale.
			get => p is null ? localPosition : p.position + localPosition;
			set => localPosition = p is null ? value : value - p.position;
		}
		public Transform parent { get => p; set => SetParent(value); }
		public void SetParent(Transform parent, bool worldPositionStays = true) {
			var w = position;
			p?.kids.Remove(this);
			p = parent;
			parent?.kids.Add(this);
			if (worldPositionStays) position = w;
			Host.Wake(go);
		}
	}

	[Serializable]
	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero => new Vector2(0, 0);
		public float magnitude => MathF.Sqrt(x * x + y * y);
		public Vector2 normalized => magnitude > 1e-5f ? this / magnitude : zero;
		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
		public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
		public static Vector2 operator *(float d, Vector2 a) => a * d;
		public static Vector2 operator /(Vector2 a, float d) => new Vector2(a.x / d, a.y / d);
		/// <summary>
		/// Compares floats exactly, here and in Vector3, whereas Unity's == treats vectors within a
		/// tiny distance as equal.
		/// </summary>
		public static bool operator ==(Vector2 a, Vector2 b) => a.x == b.x && a.y == b.y;
		public static bool operator !=(Vector2 a, Vector2 b) => !(a == b);
		public override bool Equals(object o) => o is Vector2 v && v == this;
		public override int GetHashCode() => HashCode.Combine(x, y);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
		public override string ToString() => $"({x}, {y})";
	}

	[Serializable]
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 one => new Vector3(1, 1, 1);
		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
		public Vector3 normalized => magnitude > 1e-5f ? this / magnitude : zero;
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator *(float d, Vector3 a) => a * d;
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
		public static bool operator ==(Vector3 a, Vector3 b) => a.x == b.x && a.y == b.y && a.z == b.z;
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
		public override bool Equals(object o) => o is Vector3 v && v == this;
		public override int GetHashCode() => HashCode.Combine(x, y, z);
		public override string ToString() => $"({x}, {y}, {z})";
	}

	[Serializable]
	public struct Vector4 {
		public float x, y, z, w;
		public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
	}

	[Serializable]
	public struct Quaternion {
		/// <summary>
		/// Holds only Euler angles, so no rotation maths is possible, and the default value equals
		/// identity, unlike Unity's.
		/// </summary>
		Vector3 e;
		public static Quaternion identity => default;
		public static Quaternion Euler(float x, float y, float z) => new Quaternion { e = new Vector3(x, y, z) };
		public Vector3 eulerAngles { get => e; set => e = value; }
	}

	[Serializable]
	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public Color(float r, float g, float b) : this(r, g, b, 1) { }
		public static Color red => new Color(1, 0, 0);
		public static Color yellow => new Color(1, 0.92f, 0.016f);
		public static Color white => new Color(1, 1, 1);
		public static Color black => new Color(0, 0, 0);
		public static Color cyan => new Color(0, 1, 1);
		public override string ToString() => $"RGBA({r}, {g}, {b}, {a})";
	}

	[Serializable]
	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Matrix4x4 {
		Vector4 r0, r1, r2, r3;
		public static Matrix4x4 identity => new Matrix4x4 { r0 = new Vector4(1, 0, 0, 0), r1 = new Vector4(0, 1, 0, 0), r2 = new Vector4(0, 0, 1, 0), r3 = new Vector4(0, 0, 0, 1) };
		public Vector4 GetRow(int i) => i == 0 ? r0 : i == 1 ? r1 : i == 2 ? r2 : r3;
		public void SetRow(int i, Vector4 v) {
			if (i == 0) r0 = v;
			else if (i == 1) r1 = v;
			else if (i == 2) r2 = v;
			else r3 = v;
		}
	}

	public static class Mathf {
		public const float PI = MathF.PI;
		public static float Round(float f) => MathF.Round(f);
		public static float Clamp(float v, float min, float max) => v < min ? min : v > max ? max : v;
		public static int Clamp(int v, int min, int max) => v < min ? min : v > max ? max : v;
		public static float Clamp01(float v) => Clamp(v, 0, 1);
		public static int CeilToInt(float f) => (int)MathF.Ceiling(f);
		public static float Sin(float f) => MathF.Sin(f);
	}

	public static class Random {
		static System.Random r = new System.Random();
		public static void InitState(int seed) { r = new System.Random(seed); }
		public static float Range(float a, float b) => a + (b - a) * (float)r.NextDouble();
		public static int Range(int a, int b) => a < b ? r.Next(a, b) : a;
	}

	public static class Time {
		public static float deltaTime, time, timeScale = 1;
	}

	public static class Application {
		public static bool isEditor;
	}

	public static class Debug {
		public static void Log(object m) => Console.WriteLine(m);
		public static void LogWarning(object m) => Console.WriteLine(m);
		public static void LogError(object m) => Console.WriteLine(m);
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class RangeAttribute : Attribute {
		public readonly float min, max;
		public RangeAttribute(float min, float max) { this.min = min; this.max = max; }
	}

	public class Renderer : Component {
		public Material material = new Material();
		public string sortingLayerName = "Default";
		public int sortingOrder;
	}

	public class MeshRenderer : Renderer { }

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Material : Object {
		public Shader shader;
		Dictionary<string, float> floats = new Dictionary<string, float>();
		public void SetFloat(string n, float v) { floats[n] = v; }
		public float GetFloat(string n) => floats.TryGetValue(n, out var v) ? v : 0;
	}

	public class Shader : Object {
		/// <summary>
		/// Always returns a new Shader, even for an unknown name, where Unity returns null.
		/// </summary>
		public static Shader Find(string name) => new Shader { name = name };
	}

	public class Texture2D : Object {
		public int width, height;
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		internal static Texture2D FromPng(byte[] b) => new Texture2D(BinaryPrimitives.ReadInt32BigEndian(b.AsSpan(16)), BinaryPrimitives.ReadInt32BigEndian(b.AsSpan(20)));
	}

	public class Sprite : Object {
		public Texture2D texture;
		public Rect rect;
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, rect = rect, name = texture?.name };
	}

	public class TextAsset : Object {
		public string text;
		public TextAsset(string text) { this.text = text; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Component {
		public AudioClip clip;
		public bool loop;
		public float volume = 1;
		public List<AudioClip> played = new List<AudioClip>();
		public void Play() { played.Add(clip); }
		public void PlayOneShot(AudioClip clip, float volumeScale = 1) { played.Add(clip); }
	}

	public static class Resources {
		public static T Load<T>(string path) where T : Object {
			if (Host.assets.TryGetValue(path, out var a) && a is T r) return r;
			var f = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			var n = Path.GetFileName(path);
			if (typeof(T) == typeof(TextAsset)) foreach (var x in new[] { ".json", ".txt" }) if (File.Exists(f + x)) return new TextAsset(File.ReadAllText(f + x)) { name = n } as T;
			if (typeof(T) == typeof(Sprite) && File.Exists(f + ".png")) {
				var tex = Texture2D.FromPng(File.ReadAllBytes(f + ".png"));
				tex.name = n;
				return Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f)) as T;
			}
			if (typeof(T) == typeof(AudioClip)) return new AudioClip { name = path } as T;
			return null;
		}
	}

	public enum ForceMode2D { Force, Impulse }

	/// <summary>
	/// No physics runs: velocity never moves the object, and AddForce changes velocity at once
	/// rather than in the next physics step.
	/// </summary>
	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float mass = 1;
		public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force) {
			velocity += force / mass * (mode == ForceMode2D.Impulse ? 1 : Time.deltaTime);
		}
	}

	/// <summary>
	/// This host never sends collision or trigger messages.
	/// </summary>
	public class Collider2D : Component {
		public bool isTrigger;
		public Rigidbody2D attachedRigidbody => GetComponentInParent<Rigidbody2D>();
	}

	public class CircleCollider2D : Collider2D {
		public float radius = 0.5f;
	}

	public class BoxCollider2D : Collider2D { }

	public class Collision2D {
		public ContactPoint2D[] contacts = new ContactPoint2D[0];
		public GameObject gameObject;
	}

	public struct ContactPoint2D {
		public Vector2 point;
	}

	public class ParticleSystem : Component {
		public float startSize = 1, startSpeed = 5, duration = 5, emissionRate = 10, shapeRadius = 1;
		public MinMaxCurve velocityX, velocityY, velocityZ;
		public bool isPlaying = true;
		public void Play() { isPlaying = true; }
		public void Stop(bool withChildren = true) {
			foreach (var p in withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this }) p.isPlaying = false;
		}
		public EmissionModule emission => new EmissionModule { ps = this };
		public ShapeModule shape => new ShapeModule { ps = this };
		public VelocityOverLifetimeModule velocityOverLifetime => new VelocityOverLifetimeModule { ps = this };

		public struct EmissionModule {
			internal ParticleSystem ps;
			public float rate { get => ps.emissionRate; set => ps.emissionRate = value; }
		}
		public struct ShapeModule {
			internal ParticleSystem ps;
			public float radius { get => ps.shapeRadius; set => ps.shapeRadius = value; }
		}
		public struct VelocityOverLifetimeModule {
			internal ParticleSystem ps;
			public MinMaxCurve x { get => ps.velocityX; set => ps.velocityX = value; }
			public MinMaxCurve y { get => ps.velocityY; set => ps.velocityY = value; }
			public MinMaxCurve z { get => ps.velocityZ; set => ps.velocityZ = value; }
		}
		[Serializable]
		public struct MinMaxCurve {
			public float curveScalar;
			public MinMaxCurve(float v) { curveScalar = v; }
			public static implicit operator MinMaxCurve(float v) => new MinMaxCurve(v);
		}
	}

	public class Camera : Component {
		public float orthographicSize = 5, aspect = 16 / 9f;
		/// <summary>
		/// Takes the first live camera, whereas Unity's Camera.main looks for the one tagged
		/// MainCamera.
		/// </summary>
		public static Camera main => Host.objects.Where(g => g.Live).SelectMany(g => g.comps).OfType<Camera>().FirstOrDefault();
		public Vector3 ViewportToWorldPoint(Vector3 v) => transform.position + new Vector3((v.x - 0.5f) * 2 * orthographicSize * aspect, (v.y - 0.5f) * 2 * orthographicSize, v.z);
	}

	public class GUIStyleState {
		public Color textColor = Color.black;
	}

	public class GUIStyle {
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI {
		public static int depth;
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static List<string> drawn = new List<string>();
		public static void Label(Rect position, string text, GUIStyle style = null) { drawn.Add(text); }
		public static string TextArea(Rect position, string text) {
			drawn.Add(text);
			return text;
		}
	}

	public static class Host {
		internal static List<GameObject> objects = new List<GameObject>();
		internal static Dictionary<string, Object> assets = new Dictionary<string, Object>();
		internal static List<Coroutine> running = new List<Coroutine>();
		static readonly Dictionary<(Type, string), MethodInfo> cache = new Dictionary<(Type, string), MethodInfo>();
		static int frame;
		static double t;
		static bool inEof;

		public static void Step(float dt) {
			frame++;
			Time.deltaTime = dt * Time.timeScale;
			t += Time.deltaTime;
			Time.time = (float)t;
			foreach (var b in Behaviours()) if (b.Live && !b.started) {
				if (!b.awoken) Wake(b.go);
				b.started = true;
				if (Call(b, "Start") is IEnumerator e) b.StartCoroutine(e);
			}
			foreach (var b in Behaviours()) if (b.Live && b.started) Call(b, "Update");
			Coroutines(false);
			global::LeanTween.Tick(Time.deltaTime);
			GUI.drawn.Clear();
			// OnGUI runs once per frame here, whereas Unity calls it at least twice, for the
			// layout and repaint events.
			foreach (var b in Behaviours()) if (b.Live && b.started) Call(b, "OnGUI");
			Coroutines(true);
		}

		public static void Run(float seconds) {
			for (int i = 0, n = (int)Math.Ceiling(seconds * 60 - 1e-3); i < n; i++) Step(1 / 60f);
		}

		public static void Reset() {
			foreach (var g in objects.ToList()) if (g.transform.p is null) Object.Destroy(g);
			foreach (var a in assets.Values.ToList()) Object.Destroy(a);
			objects.Clear();
			assets.Clear();
			running.Clear();
			frame = 0;
			t = 0;
			Time.time = Time.deltaTime = 0;
			Time.timeScale = 1;
			Application.isEditor = false;
			GUI.drawn.Clear();
			GUI.depth = 0;
			GUI.matrix = Matrix4x4.identity;
			SceneManagement.SceneManager.active = "";
			global::LeanTween.Reset();
			global::GameServer.Reset();
			global::Billing.Reset();
			global::UnityEngine.Advertisements.Advertisement.Reset();
			global::GameAnalyticsSDK.GameAnalytics.Reset();
			global::Fabric.Crashlytics.Crashlytics.Reset();
			global::LCSocialShareUtil.Reset();
		}

		public static void AddAsset(string path, Object obj) {
			assets[path] = obj;
			if (obj is GameObject g) {
				g.asset = true;
				foreach (var x in Tree(g)) objects.Remove(x);
				Prune();
			}
		}

		internal static List<GameObject> Tree(GameObject g) {
			var l = new List<GameObject> { g };
			for (int i = 0; i < l.Count; i++) l.AddRange(l[i].transform.kids.Select(k => k.gameObject));
			return l;
		}

		static List<MonoBehaviour> Behaviours() => objects.ToList().SelectMany(g => g.comps.ToList()).OfType<MonoBehaviour>().ToList();

		internal static void Wake(GameObject g) {
			if (!g.Live) return;
			foreach (var c in g.comps.ToList()) if (!c.awoken && c.Live) {
				c.awoken = true;
				Call(c, "Awake");
			}
			foreach (var k in g.transform.kids.ToList()) Wake(k.gameObject);
		}

		internal static object Call(Component c, string name, object arg = null) {
			var key = (c.GetType(), name);
			if (!cache.TryGetValue(key, out var m)) {
				for (var ty = key.Item1; ty != null && m == null; ty = ty.BaseType)
					m = ty.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
				cache[key] = m;
			}
			if (m == null) return null;
			try {
				return m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { arg });
			} catch (TargetInvocationException e) {
				Debug.LogError(e.InnerException);
				return null;
			}
		}

		internal static void Advance(Coroutine c) {
			try {
				while (c.st.Count > 0) {
					var top = c.st.Peek();
					if (!top.MoveNext()) {
						c.st.Pop();
						continue;
					}
					var y = top.Current;
					c.frame = frame;
					c.at = 0;
					c.eof = false;
					c.wait = null;
					if (y is IEnumerator e) {
						c.st.Push(e);
						continue;
					}
					if (y is Coroutine k) {
						if (k.done) continue;
						c.wait = k;
					} else if (y is WaitForSeconds w) c.at = t + w.seconds;
					else if (y is WaitForEndOfFrame) {
						c.eof = true;
						c.eofFrame = inEof ? frame + 1 : frame;
					}
					return;
				}
			} catch (Exception e) {
				Debug.LogError(e);
			}
			Stop(c);
		}

		internal static void Stop(Coroutine c) {
			c.done = true;
			running.Remove(c);
		}

		internal static void Prune() {
			foreach (var c in running.Where(c => !c.owner.Live).ToList()) Stop(c);
		}

		static void Coroutines(bool eofPhase) {
			inEof = eofPhase;
			foreach (var c in running.ToList()) {
				if (c.done) continue;
				if (!c.owner.Live) Stop(c);
				else if (eofPhase ? c.eof && frame >= c.eofFrame : !c.eof && frame > c.frame && (c.wait == null || c.wait.done) && t + 1e-5 >= c.at) Advance(c);
			}
			inEof = false;
		}
	}
}

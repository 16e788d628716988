// Stand-in for the Unity engine (UnityEngine): Input, Screen, PlayerPrefs, Resources, Debug, GUI/GUILayout, LayerMask
// and the components and assets that only hold state (Renderer, Material, Animation, AudioSource, Camera, ...).
//
// Host / tests API (not Unity's):
//   Input.SetKey(KeyCode, bool down) (a key down that types a character adds it to inputString, Return as '\n'),
//   Input.SetMouse(Vector3 position, int button, bool down), Input.mousePosition (set),
//   Input.AddTouch(Vector2 position, TouchPhase phase) (touches last one frame), Input.inputString (set; cleared after
//   the frame), Input.deviceOrientation (set). Edge flags (GetKeyDown, ...) are true during the next frame only; the
//   axes stay at rest.
//   GUI.Press(text): the next OnGUI pass's GUILayout.Button(text) returns true.
//   Screen is 1024 x 768.
//   PlayerPrefs.FilePath: when set, values are loaded from and saved to that file (default null: memory only).
//   Resources.Register(path, asset): Load(path[, type]) returns it; a GameObject registered there becomes a prefab (out
//   of the scene, no messages; register it before adding its components so no Awake runs on the prefab; an object
//   parented under a prefab leaves the scene too, so parent children before adding their components).
//   A missing path gives a blank placeholder (inactive GameObject named by the path's last part, or an empty
//   Texture2D/AudioClip/TextAsset/Material).
//   AnimationClip.length and AudioClip.length are settable (default 1 s).
//   LayerMask.NameToLayer gives the built-in layers, and numbers other names from 8 on first use.
//   iPhoneKeyboard.done is settable (the host finishes the keyboard).
//   Camera.main is the first enabled camera tagged "MainCamera"; projections use fieldOfView and Screen size.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32, Minus = 45, Period = 46, Slash = 47,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9, Equals = 61,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, Delete = 127,
		UpArrow = 273, DownArrow, RightArrow, LeftArrow, LeftShift = 304, LeftControl = 306, Mouse0 = 323, Mouse1, Mouse2
	}
	public enum TouchPhase { Began, Ended }
	public enum DeviceOrientation { Unknown, LandscapeLeft, LandscapeRight }
	public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
	public enum iPhoneKeyboardType { Default }

	public struct Touch
	{
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		static readonly bool[] mHeld = new bool[3], mDown = new bool[3], mUp = new bool[3];
		static readonly List<Touch> touches = new List<Touch>();
		static string typed = "";

		public static Vector3 mousePosition { get; set; }
		public static DeviceOrientation deviceOrientation { get; set; } = DeviceOrientation.LandscapeLeft;
		public static string inputString { get => typed; set => typed = value ?? ""; }
		public static int touchCount => touches.Count;

		public static void SetKey(KeyCode key, bool isDown)
		{
			if (isDown && held.Add(key))
			{
				down.Add(key);
				// A key that types a character puts it into inputString (Return as '\n'), as the engine's keyboard does.
				if (key == KeyCode.Return) typed += "\n";
				else if (key >= KeyCode.Backspace && key < KeyCode.Delete && key != KeyCode.Escape) typed += (char)key;
			}
			if (!isDown && held.Remove(key)) up.Add(key);
		}
		public static void SetMouse(Vector3 position, int button, bool isDown)
		{
			mousePosition = position;
			if (isDown && !mHeld[button]) { mHeld[button] = true; mDown[button] = true; }
			if (!isDown && mHeld[button]) { mHeld[button] = false; mUp[button] = true; }
		}
		public static void AddTouch(Vector2 position, TouchPhase phase) =>
			touches.Add(new Touch { position = position, phase = phase });

		public static bool GetKey(KeyCode key) => held.Contains(key);
		public static bool GetKeyDown(KeyCode key) => down.Contains(key);
		public static bool GetKeyUp(KeyCode key) => up.Contains(key);
		public static bool GetMouseButtonDown(int button) => mDown[button];
		public static bool GetMouseButtonUp(int button) => mUp[button];
		public static float GetAxis(string axisName) => 0f;
		public static Touch GetTouch(int index) => touches[index];

		internal static void EndFrame()
		{
			down.Clear(); up.Clear(); touches.Clear(); typed = "";
			for (int i = 0; i < 3; i++) mDown[i] = mUp[i] = false;
		}
		internal static void Reset()
		{
			EndFrame(); held.Clear();
			for (int i = 0; i < 3; i++) mHeld[i] = false;
			mousePosition = Vector3.zero; deviceOrientation = DeviceOrientation.LandscapeLeft;
		}
	}

	public sealed class iPhoneKeyboard
	{
		public bool active { get; set; }
		public bool done { get; set; }
		public string text { get; set; }
		/// <summary>
		/// Only text is kept. The keyboard type, autocorrection, multiline, secure, alert and
		/// placeholder arguments are ignored and nothing is shown. Unity opens the device keyboard
		/// with those settings.
		/// </summary>
		public static iPhoneKeyboard Open(string text, iPhoneKeyboardType keyboardType, bool autocorrection, bool multiline, bool secure, bool alert, string textPlaceholder) =>
			new iPhoneKeyboard { text = text ?? "", active = true };
	}

	public static class Screen
	{
		public static int width => 1024;
		public static int height => 768;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.Out.WriteLine(Text(message));
		/// <summary>
		/// The context object is dropped and only the message goes to standard output. Unity keeps
		/// the context so that selecting the message in its Console highlights that object.
		/// </summary>
		public static void Log(object message, Object context) => Log(message);
		public static void LogWarning(object message) => Console.Out.WriteLine("Warning: " + Text(message));
		public static void LogWarning(object message, Object context) => LogWarning(message);
		public static void LogError(object message) => Console.Out.WriteLine("Error: " + Text(message));
		public static void LogError(object message, Object context) => LogError(message);
		public static void LogException(Exception exception) => LogError(exception);
		// The host plays as a release build, not a development one.
		public static bool isDebugBuild => false;
		static string Text(object m) => m == null ? "Null" : m.ToString();
	}

	public struct LayerMask
	{
		static readonly string[] names = new string[32];
		static LayerMask() { names[0] = "Default"; names[1] = "TransparentFX"; names[2] = "Ignore Raycast"; names[4] = "Water"; }
		public int value { get; set; }
		public static implicit operator int(LayerMask mask) => mask.value;
		public static implicit operator LayerMask(int mask) => new LayerMask { value = mask };
		public static string LayerToName(int layer) => layer >= 0 && layer < 32 ? names[layer] ?? "" : "";
		/// <summary>
		/// Unity returns -1 for a name that is not defined as a layer in the project. This stub
		/// gives such a name the first free slot from 8 to 31 instead, so an unknown name gets a
		/// layer until those 24 slots run out.
		/// </summary>
		public static int NameToLayer(string layerName)
		{
			lock (names)
			{
				int i = Array.IndexOf(names, layerName);
				if (i >= 0 || string.IsNullOrEmpty(layerName)) return i;
				for (i = 8; i < 32; i++) if (names[i] == null) { names[i] = layerName; return i; }
				return -1;
			}
		}
		public static int GetMask(params string[] layerNames)
		{
			int m = 0;
			foreach (var n in layerNames) { int l = NameToLayer(n); if (l >= 0) m |= 1 << l; }
			return m;
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string file;
		public static string FilePath
		{
			get => file;
			set
			{
				file = value; values.Clear();
				if (file == null || !File.Exists(file)) return;
				foreach (var line in File.ReadAllLines(file))
				{
					var p = line.Split('\t');
					if (p.Length != 3) continue;
					string k = Unescape(p[1]), v = Unescape(p[2]);
					if (p[0] == "i") values[k] = int.Parse(v);
					else if (p[0] == "f") values[k] = float.Parse(v, System.Globalization.CultureInfo.InvariantCulture);
					else values[k] = v;
				}
			}
		}
		internal static void Reset() { values.Clear(); file = null; }
		static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
		static string Unescape(string s)
		{
			var b = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '\\' || i + 1 == s.Length) { b.Append(s[i]); continue; }
				char c = s[++i];
				b.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
			}
			return b.ToString();
		}
		/// <summary>
		/// When FilePath is set, every Set and DeleteAll rewrites the whole file at once. Unity
		/// keeps changes in memory until Save is called or the application quits.
		/// </summary>
		static void Set(string key, object v) { values[key] = v; Save(); }
		public static void SetInt(string key, int value) => Set(key, value);
		public static void SetFloat(string key, float value) => Set(key, value);
		public static void SetString(string key, string value) => Set(key, value ?? "");
		public static int GetInt(string key) => GetInt(key, 0);
		public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
		public static float GetFloat(string key) => GetFloat(key, 0f);
		public static float GetFloat(string key, float defaultValue) => values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
		public static string GetString(string key) => GetString(key, "");
		public static string GetString(string key, string defaultValue) => values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
		public static void DeleteAll() { values.Clear(); Save(); }
		public static void Save()
		{
			if (file == null) return;
			var b = new StringBuilder();
			foreach (var kv in values)
			{
				string t = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
				string v = kv.Value is float f ? f.ToString("R", System.Globalization.CultureInfo.InvariantCulture) : kv.Value.ToString();
				b.Append(t).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(v)).Append('\n');
			}
			File.WriteAllText(file, b.ToString());
		}
	}

	public static partial class Resources
	{
		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
		static readonly Dictionary<(string, Type), Object> blanks = new Dictionary<(string, Type), Object>();
		static string Norm(string p) => (p ?? "").Replace('\\', '/').Trim('/');
		internal static void Clear() { assets.Clear(); blanks.Clear(); }

		public static void Register(string path, Object asset)
		{
			if (asset is GameObject g) Engine.SetInScene(g.transform.root.gameObject, false);
			assets[Norm(path)] = asset;
		}
		public static Object Load(string path) => Load(path, typeof(Object));
		public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
		/// <summary>
		/// Unity returns null for a path that has no asset. This stub returns null only for types
		/// it cannot make a blank for. Blanks are cached by path and type, so loading the same
		/// missing path and type again gives the same object.
		/// </summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			path = Norm(path);
			if (assets.TryGetValue(path, out var a))
			{
				if (systemTypeInstance.IsInstanceOfType(a)) return a;
				if (a is GameObject g && typeof(Component).IsAssignableFrom(systemTypeInstance)) return g.GetComponent(systemTypeInstance);
			}
			if (blanks.TryGetValue((path, systemTypeInstance), out var b)) return b;
			string last = path.Substring(path.LastIndexOf('/') + 1);
			Object o;
			if (systemTypeInstance.IsAssignableFrom(typeof(GameObject)))
			{
				var g = new GameObject(last);
				Engine.SetInScene(g, false);
				g.isActive = false;
				o = g;
			}
			else if (systemTypeInstance.IsAssignableFrom(typeof(Texture2D))) o = new Texture2D();
			else if (systemTypeInstance == typeof(AudioClip)) o = new AudioClip();
			else if (systemTypeInstance == typeof(TextAsset)) o = new TextAsset();
			else if (systemTypeInstance == typeof(Material)) o = new Material();
			else return null;
			o.name = last;
			return blanks[(path, systemTypeInstance)] = o;
		}
		public static Object[] LoadAll(string path) => LoadAll(path, typeof(Object));
		public static Object[] LoadAll(string path, Type systemTypeInstance)
		{
			path = Norm(path);
			var l = new List<Object>();
			foreach (var kv in assets)
				if ((path == "" || kv.Key == path || kv.Key.StartsWith(path + "/")) && systemTypeInstance.IsInstanceOfType(kv.Value)) l.Add(kv.Value);
			return Engine.TypedArray(systemTypeInstance, l);
		}
	}

	public sealed class GUILayoutOption { internal GUILayoutOption() { } }

	public static class GUI
	{
		static readonly HashSet<string> armed = new HashSet<string>();
		public static void Press(string text) => armed.Add(text);
		internal static bool Pressed(string text) => text != null && armed.Remove(text);
		internal static void EndPass() => armed.Clear();
		internal static void Reset() => armed.Clear();
		public static bool Button(Rect position, string text) => Pressed(text);
		/// <summary>
		/// This draws nothing, and neither do the GUILayout calls below. Unity renders the label.
		/// </summary>
		public static void Label(Rect position, string text) { }
	}

	public static class GUILayout
	{
		public static bool Button(string text, params GUILayoutOption[] options) => GUI.Pressed(text);
		public static void Label(string text, params GUILayoutOption[] options) { }
		public static GUILayoutOption Width(float width) => new GUILayoutOption();
		public static GUILayoutOption Height(float height) => new GUILayoutOption();
		public static void BeginArea(Rect screenRect) { }
		public static void EndArea() { }
		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }
		public static void BeginVertical(params GUILayoutOption[] options) { }
		public static void EndVertical() { }
		public static void FlexibleSpace() { }
	}

	// ---- assets ----
	public class Texture : Object
	{
		public int width { get; set; }
		public int height { get; set; }
	}
	public class Texture2D : Texture
	{
		public Texture2D() { }
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}
	public sealed class AudioClip : Object { public float length { get; set; } = 1f; }
	public sealed class TextAsset : Object
	{
		byte[] data = new byte[0];
		public TextAsset() { }
		public TextAsset(string text) { data = Encoding.UTF8.GetBytes(text ?? ""); }
		public TextAsset(byte[] bytes) { data = bytes ?? new byte[0]; }
		public byte[] bytes => data;
		public string text => Encoding.UTF8.GetString(data);
	}
	public class Material : Object
	{
		Dictionary<string, Color> colors = new Dictionary<string, Color>();
		Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		public Material() { colors["_Color"] = Color.white; }
		public Material(Material source) { colors = new Dictionary<string, Color>(source.colors); textures = new Dictionary<string, Texture>(source.textures); name = source.name; }
		internal override void AfterClone() { colors = new Dictionary<string, Color>(colors); textures = new Dictionary<string, Texture>(textures); }
		public Color color { get => GetColor("_Color"); set => SetColor("_Color", value); }
		public Color GetColor(string propertyName) => colors.TryGetValue(propertyName, out var c) ? c : new Color(0, 0, 0, 0);
		public void SetColor(string propertyName, Color color) => colors[propertyName] = color;
		public void SetTexture(string propertyName, Texture texture) => textures[propertyName] = texture;
	}

	// ---- components that hold state ----
	public class Renderer : Component
	{
		Material shared;
		bool instanced;
		public bool enabled { get; set; } = true;
		public Material sharedMaterial { get => shared; set { shared = value; instanced = false; } }
		// like the engine, the first read makes this renderer's own copy of its material
		public Material material
		{
			get
			{
				if (!instanced) { shared = shared == null ? new Material() : new Material(shared) { name = shared.name + " (Instance)" }; instanced = true; }
				return shared;
			}
			set { shared = value; instanced = true; }
		}
		internal override void AfterClone() { instanced = false; }
	}
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer { }
	public class TrailRenderer : Renderer { public float time { get; set; } = 5f; }

	public sealed class AnimationClip : Object
	{
		public float length { get; set; } = 1f;
		public WrapMode wrapMode { get; set; }
	}

	public sealed class AnimationState
	{
		internal Animation owner;
		internal bool playing;
		public AnimationClip clip { get; internal set; }
		public string name { get; internal set; }
		public float length => clip.length;
		public float speed { get; set; } = 1f;
		public float time { get; set; }
		public WrapMode wrapMode { get; set; }
		public bool enabled { get => playing; set => playing = value; }
		public int layer { get; set; }
	}

	public class Animation : Behaviour, IEnumerable
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public AnimationClip clip { get; set; }
		public WrapMode wrapMode { get; set; }

		internal override void AfterClone()
		{
			var old = states; states = new Dictionary<string, AnimationState>();
			foreach (var kv in old)
				states[kv.Key] = new AnimationState { owner = this, clip = kv.Value.clip, name = kv.Key, speed = kv.Value.speed, wrapMode = kv.Value.wrapMode, layer = kv.Value.layer };
		}
		/// <summary>
		/// An unknown non-null name creates a new state with a blank clip of one second, so
		/// animation[name] and GetClip never return null for it. Unity returns null for an
		/// animation the component does not have.
		/// </summary>
		AnimationState Get(string name)
		{
			if (name == null) return null;
			if (!states.TryGetValue(name, out var s))
				states[name] = s = new AnimationState { owner = this, name = name, clip = new AnimationClip { name = name } };
			return s;
		}
		public AnimationState this[string name] => Get(name);
		public AnimationClip GetClip(string name) => Get(name).clip;
		public IEnumerator GetEnumerator() => new List<AnimationState>(states.Values).GetEnumerator();

		string DefaultName => clip != null ? clip.name : states.Count > 0 ? new List<string>(states.Keys)[0] : "default";
		public bool isPlaying { get { foreach (var s in states.Values) if (s.playing) return true; return false; } }
		public bool IsPlaying(string name) => states.TryGetValue(name, out var s) && s.playing;
		public bool Play() => Play(DefaultName);
		/// <summary>
		/// This always returns true, even for a name that had no state until Get created one here.
		/// Unity's Play returns false when the animation cannot be played.
		/// </summary>
		public bool Play(string animation)
		{
			foreach (var s in states.Values) if (s.name != animation) { s.playing = false; s.time = 0; }
			var st = Get(animation);
			st.time = 0; st.playing = true;
			return true;
		}
		/// <summary>
		/// The fade length is ignored and the switch is instant, exactly as in Play. Unity blends
		/// the weights over fadeLength seconds.
		/// </summary>
		public void CrossFade(string animation) => Play(animation);
		public void CrossFade(string animation, float fadeLength) => Play(animation);
		public void Blend(string animation) { var s = Get(animation); if (!s.playing) { s.time = 0; s.playing = true; } }
		/// <summary>
		/// The target weight is ignored and the state simply starts if it was stopped. Unity fades
		/// its weight toward targetWeight.
		/// </summary>
		public void Blend(string animation, float targetWeight) => Blend(animation);
		public void Stop() { foreach (var s in states.Values) { s.playing = false; s.time = 0; } }
		public void Stop(string name) { if (states.TryGetValue(name, out var s)) { s.playing = false; s.time = 0; } }

		internal void Tick(float dt)
		{
			foreach (var s in new List<AnimationState>(states.Values))
			{
				if (!s.playing) continue;
				s.time += dt * s.speed;
				var mode = s.wrapMode != WrapMode.Default ? s.wrapMode : wrapMode != WrapMode.Default ? wrapMode : s.clip.wrapMode;
				if (mode == WrapMode.Loop || mode == WrapMode.PingPong || mode == WrapMode.ClampForever) continue;
				if ((s.speed >= 0 && s.time >= s.length) || (s.speed < 0 && s.time <= 0)) { s.playing = false; s.time = 0; }
			}
		}
	}

	public class AudioSource : Behaviour
	{
		double playEnd = -1;
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public bool loop { get; set; }
		public bool playOnAwake { get; set; } = true;
		public float minDistance { get; set; } = 1f;
		public float maxDistance { get; set; } = 500f;
		public float dopplerLevel { get; set; } = 1f;
		/// <summary>
		/// No sound is produced; isPlaying is worked out only against Time.t. Play sets the end
		/// time to the clip length divided by the absolute pitch, so a 2 s clip at pitch 2 counts
		/// as playing for 1 s. With loop set it stays true until Stop. Unity actually outputs the
		/// audio.
		/// </summary>
		public bool isPlaying => playEnd >= 0 && (loop || Time.t < playEnd);
		public void Play() { playEnd = clip == null ? -1 : Time.t + clip.length / Math.Max(Math.Abs(pitch), 0.01f); }
		public void Stop() { playEnd = -1; }
	}

	public static class AudioListener
	{
		public static float volume { get; set; } = 1f;
		public static bool pause { get; set; }
	}

	public class ParticleEmitter : Component
	{
		public bool enabled { get; set; } = true;
		public bool emit { get; set; } = true;
		public float minEnergy { get; set; } = 3f;
		public float maxEnergy { get; set; } = 3f;
		/// <summary>
		/// Both Emit overloads do nothing, so no particles ever exist. Unity's emitter spawns
		/// particles at once.
		/// </summary>
		public void Emit() { }
		public void Emit(int count) { }
	}

	public class GUIText : Behaviour
	{
		public string text { get; set; } = "";
		public Material material { get; set; } = new Material();
	}

	public class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5f;
		public float aspect => Screen.height > 0 ? Screen.width / (float)Screen.height : 1f;

		public static Camera main
		{
			get
			{
				foreach (var c in Engine.cameras) if (!c.destroyed && c.isEnabled && c.go.isActive && c.go.tag == "MainCamera") return c;
				return null;
			}
		}
		// camera-space point for a screen point at depth z
		Vector3 Local(Vector3 p, float z)
		{
			float nx = p.x / Screen.width * 2 - 1, ny = p.y / Screen.height * 2 - 1;
			if (orthographic) return new Vector3(nx * orthographicSize * aspect, ny * orthographicSize, z);
			float th = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);
			return new Vector3(nx * th * aspect * z, ny * th * z, z);
		}
		public Ray ScreenPointToRay(Vector3 position)
		{
			var t = transform;
			if (orthographic) return new Ray(t.position + t.rotation * Local(position, nearClipPlane), t.forward);
			Vector3 l = Local(position, 1);
			return new Ray(t.position + t.rotation * (l * nearClipPlane), t.rotation * l);
		}
		public Vector3 ScreenToWorldPoint(Vector3 position) => transform.position + transform.rotation * Local(position, position.z);
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float nx, ny;
			if (orthographic) { nx = l.x / (orthographicSize * aspect); ny = l.y / orthographicSize; }
			else
			{
				float th = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2), z = Math.Abs(l.z) < 1e-6f ? 1e-6f : l.z;
				nx = l.x / (z * th * aspect); ny = l.y / (z * th);
			}
			return new Vector3((nx + 1) / 2 * Screen.width, (ny + 1) / 2 * Screen.height, l.z);
		}
	}
}

// Stand-in for the Unity engine (UnityEngine): the frame loop (EngineLoop), Time, Application and the engine's inner
// bookkeeping (scene, script messages by reflection, Invoke, coroutines, Instantiate, Destroy, level loading).
//
// Host / tests API (not Unity's):
//   EngineLoop.BeforeFrame, Step(), Step(n), RunUntil(done, maxFrames), Realtime, Reset(), RegisterScene(name, build)
//   Application.platform is settable (default WindowsPlayer); Application.quitRequested turns true after Application.Quit();
//   Application.SetPaused(bool) sends OnApplicationPause to every script.
//   Frame order: BeforeFrame, Start, FixedUpdate + physics (trigger messages) per fixed step, Update, Invoke, coroutines,
//   animation time, LateUpdate, OnGUI, deferred Destroy, pending LoadLevel, input edge flags cleared.
//   Reset() destroys the scene (OnDisable/OnDestroy sent) and keeps the BeforeFrame handlers and the layer names. LoadLevel called outside a frame loads at once.
//   An exception thrown by a script is written to the log (like the engine) and the frame goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Drives a simulated Unity frame from host code: each Step advances fixed-rate clocks in Time,
	/// then hands control to Engine. Engine keeps the scene lists and finds script methods by
	/// reflection, caching them per type and name. It also queues invokes, coroutines, destroys and
	/// level loads, and drains each queue at its own place in the frame. Engine.inFrame rejects
	/// nested steps and decides whether a LoadLevel waits for the end of the frame. With Realtime
	/// on, Step sleeps so simulated time keeps pace with the wall clock; once it falls more than a
	/// second behind, it stops catching up and takes a new base.
	/// </summary>
	public static class EngineLoop
	{
		public static event Action BeforeFrame;
		public static bool Realtime { get; set; }
		static readonly Stopwatch clock = Stopwatch.StartNew();
		static double realBase = -1, simBase;

		public static void Step(int frames) { for (int i = 0; i < frames; i++) Step(); }
		public static bool RunUntil(Func<bool> done, int maxFrames)
		{
			for (int i = 0; i < maxFrames && !done(); i++) Step();
			return done();
		}
		public static void RegisterScene(string name, Action build) { Engine.scenes[name] = build; if (!Engine.sceneOrder.Contains(name)) Engine.sceneOrder.Add(name); }

		public static void Step()
		{
			if (Engine.inFrame) throw new InvalidOperationException("EngineLoop.Step called inside a frame");
			Engine.inFrame = true;
			try
			{
				Time.frame++;
				Time.dt = Time.Step * Time.scale;
				Time.t += Time.dt;
				Time.real += Time.Step;
				try { BeforeFrame?.Invoke(); } catch (Exception e) { Engine.LogException(e); }
				Engine.RunStarts();
				while (Time.fixedT + Time.fixedDt <= Time.t + 1e-7)
				{
					Time.fixedT += Time.fixedDt;
					Time.inFixed = true;
					Engine.RunPhase("FixedUpdate");
					Physics.Simulate((float)Time.fixedDt);
					Time.inFixed = false;
				}
				Engine.RunPhase("Update");
				Engine.RunInvokes();
				Engine.RunCoroutines();
				foreach (var a in Engine.animations.ToArray()) if (!a.destroyed && a.go.isActive && a.isEnabled) a.Tick((float)Time.dt);
				Engine.RunPhase("LateUpdate");
				Engine.RunPhase("OnGUI");
				GUI.EndPass();
				Engine.RunDestroys();
				Engine.RunPendingLevel();
				Input.EndFrame();
			}
			finally { Engine.inFrame = false; Time.inFixed = false; }
			if (Realtime)
			{
				double now = clock.Elapsed.TotalSeconds;
				if (realBase < 0) { realBase = now; simBase = Time.real; }
				double wait = (Time.real - simBase) - (now - realBase);
				if (wait > 0) System.Threading.Thread.Sleep(TimeSpan.FromSeconds(wait));
				else if (wait < -1) { realBase = now; simBase = Time.real; }
			}
			else realBase = -1;
		}

		public static void Reset()
		{
			foreach (var g in Engine.scene.ToArray()) if (!g.destroyed && g.tf.par == null) Engine.DestroyNow(g); // OnDisable/OnDestroy, as an unload
			foreach (var g in Engine.scene.ToArray()) { foreach (var c in g.comps) c.destroyed = true; g.destroyed = true; g.inScene = false; }
			Engine.scene.Clear(); Engine.behaviours.Clear(); Engine.colliders.Clear(); Engine.animations.Clear();
			Engine.bodies.Clear(); Engine.cameras.Clear(); Engine.invokes.Clear(); Engine.coroutines.Clear(); Engine.destroyQueue.Clear();
			Engine.scenes.Clear(); Engine.sceneOrder.Clear(); Engine.pendingLevel = null; Engine.loading = false;
			Physics.pairs.Clear();
			Resources.Clear();
			PlayerPrefs.Reset();
			Input.Reset();
			GUI.Reset();
			Time.Reset();
			Application.Reset();
			realBase = -1;
		}
	}

	public static class Time
	{
		/// <summary>
		/// Every frame lasts a fixed 0.02 s, scaled by timeScale, unlike Unity, where deltaTime is
		/// the measured frame time.
		/// </summary>
		internal const double Step = 0.02;
		internal static double t, dt = Step, real, fixedT, fixedDt = 0.02, scale = 1;
		internal static int frame;
		internal static bool inFixed;
		internal static void Reset() { t = real = fixedT = 0; dt = Step; fixedDt = 0.02; scale = 1; frame = 0; inFixed = false; }
		public static float time => (float)(inFixed ? fixedT : t);
		public static float deltaTime => (float)(inFixed ? fixedDt : dt);
		/// <summary>
		/// Returns the unsmoothed frame step, unlike Unity, which smooths deltaTime over recent
		/// frames.
		/// </summary>
		public static float smoothDeltaTime => (float)dt;
		public static float fixedDeltaTime { get => (float)fixedDt; set => fixedDt = Math.Max(0.0001, value); }
		/// <summary>
		/// Advances by 0.02 s per Step and ignores the wall clock, unlike Unity, which reads the
		/// real clock.
		/// </summary>
		public static float realtimeSinceStartup => (float)real;
		public static float timeScale { get => (float)scale; set => scale = Math.Max(0, value); }
		public static int frameCount => frame;
	}

	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

	public static class Application
	{
		static RuntimePlatform plat = RuntimePlatform.WindowsPlayer;
		public static RuntimePlatform platform { get => plat; set => plat = value; }
		public static bool runInBackground { get; set; }
		/// <summary>
		/// targetFrameRate and runInBackground are only stored, and the frame loop here never reads
		/// them, unlike Unity, which uses them to pace frames and to keep running without focus.
		/// </summary>
		public static int targetFrameRate { get; set; } = -1;
		public static string loadedLevelName { get; private set; } = "";
		public static int loadedLevel { get; private set; } = -1;
		public static bool isLoadingLevel => Engine.pendingLevel != null || Engine.loading;
		public static bool quitRequested { get; private set; }
		internal static void Reset() { plat = RuntimePlatform.WindowsPlayer; loadedLevelName = ""; loadedLevel = -1; quitRequested = false; runInBackground = false; targetFrameRate = -1; }

		public static void LoadLevel(string name) => Load(name, false);
		public static void LoadLevelAdditive(string name) => Load(name, true);
		static void Load(string name, bool additive)
		{
			if (name == null || !Engine.scenes.ContainsKey(name)) { Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings."); return; }
			// A level asked to replace the scene is not put off by an additive one asked after it in the same frame.
			if (additive && Engine.pendingLevel != null && !Engine.pendingAdditive) return;
			Engine.pendingLevel = name; Engine.pendingAdditive = additive;
			if (!Engine.inFrame) Engine.RunPendingLevel();
		}
		/// <summary>
		/// loadedLevel is the name's position in RegisterScene order, where Unity uses the
		/// build-settings index.
		/// </summary>
		internal static void Loaded(string name) { loadedLevelName = name; loadedLevel = Engine.sceneOrder.IndexOf(name); }
		/// <summary>
		/// Only logs the URL, unlike Unity, which opens it with the system's handler.
		/// </summary>
		public static void OpenURL(string url) => Debug.Log("Application.OpenURL: " + url);
		/// <summary>
		/// The loop keeps stepping after this and only quitRequested records the call, unlike a
		/// Unity player, which shuts down.
		/// </summary>
		public static void Quit()
		{
			foreach (var mb in Engine.behaviours.ToArray()) if (!mb.destroyed && mb.awoken) Engine.Deliver(mb, "OnApplicationQuit", null, false);
			PlayerPrefs.Save();
			quitRequested = true;
		}
		public static void SetPaused(bool paused)
		{
			foreach (var mb in Engine.behaviours.ToArray()) if (!mb.destroyed && mb.awoken && mb.go.isActive) Engine.Deliver(mb, "OnApplicationPause", paused, true);
		}
	}

	internal static class Engine
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Collider> colliders = new List<Collider>();
		internal static readonly List<Animation> animations = new List<Animation>();
		internal static readonly List<Rigidbody> bodies = new List<Rigidbody>();
		internal static readonly List<Camera> cameras = new List<Camera>();
		internal static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<KeyValuePair<Object, double>> destroyQueue = new List<KeyValuePair<Object, double>>();
		internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static readonly List<string> sceneOrder = new List<string>();
		internal static string pendingLevel;
		internal static bool pendingAdditive, inFrame, loading;

		internal sealed class InvokeEntry { public MonoBehaviour mb; public string method; public double at, rate; }

		internal static void LogException(Exception e)
		{
			while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			Debug.LogError(e.ToString());
		}

		// ---- scene membership and activation ----
		static void Tree(GameObject g, List<GameObject> l) { l.Add(g); foreach (var c in g.tf.children) Tree(c.go, l); }
		static void Track(Component c, bool add)
		{
			switch (c)
			{
				case MonoBehaviour mb: Edit(behaviours, mb, add); break;
				case Collider col: Edit(colliders, col, add); break;
				case Animation a: Edit(animations, a, add); break;
				case Rigidbody r: Edit(bodies, r, add); break;
				case Camera cam: Edit(cameras, cam, add); break;
			}
		}
		static void Edit<T>(List<T> l, T c, bool add) { if (add) l.Add(c); else l.Remove(c); }

		internal static void SetInScene(GameObject g, bool v)
		{
			var l = new List<GameObject>(); Tree(g, l);
			var changed = new List<GameObject>();
			foreach (var x in l)
			{
				if (x.inScene == v || x.destroyed) continue;
				x.inScene = v; changed.Add(x);
				if (v) scene.Add(x); else scene.Remove(x);
				foreach (var c in x.comps) Track(c, v);
			}
			if (v) foreach (var x in changed) if (x.isActive && !x.destroyed) Activate(x);
		}
		static void Activate(GameObject g)
		{
			foreach (var c in g.comps.ToArray())
			{
				if (!(c is MonoBehaviour mb) || mb.destroyed) continue;
				if (!mb.awoken) { mb.awoken = true; Deliver(mb, "Awake", null, false); }
				if (mb.isEnabled && g.isActive && !mb.destroyed) Deliver(mb, "OnEnable", null, false);
			}
		}
		internal static void ComponentAdded(Component c)
		{
			if (!c.go.inScene) return;
			Track(c, true);
			if (c is MonoBehaviour mb && c.go.isActive)
			{
				mb.awoken = true; Deliver(mb, "Awake", null, false);
				if (mb.isEnabled && c.go.isActive && !mb.destroyed) Deliver(mb, "OnEnable", null, false);
			}
		}
		internal static void SetActive(GameObject g, bool v)
		{
			if (g.isActive == v) return;
			g.isActive = v;
			if (!g.inScene || g.destroyed) return;
			if (v) { Activate(g); return; }
			foreach (var c in g.comps.ToArray())
				if (c is MonoBehaviour mb && mb.awoken && !mb.destroyed)
				{
					StopCoroutines(mb);
					if (mb.isEnabled) Deliver(mb, "OnDisable", null, false);
				}
		}
		internal static void EnabledChanged(MonoBehaviour mb)
		{
			if (mb.go == null || !mb.go.inScene || !mb.go.isActive || mb.destroyed) return;
			if (!mb.awoken) return;
			Deliver(mb, mb.isEnabled ? "OnEnable" : "OnDisable", null, false);
		}

		// ---- messages ----
		sealed class MethodSet { public MethodInfo m0; public readonly List<MethodInfo> m1 = new List<MethodInfo>(); }
		static readonly Dictionary<(Type, string), MethodSet> methodCache = new Dictionary<(Type, string), MethodSet>();
		static MethodSet Methods(Type type, string name)
		{
			lock (methodCache)
			{
				if (methodCache.TryGetValue((type, name), out var ms)) return ms;
				ms = new MethodSet();
				for (var t = type; t != null && t.Namespace != "UnityEngine"; t = t.BaseType)
					foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (m.Name != name || m.IsGenericMethodDefinition) continue;
						var ps = m.GetParameters();
						if (ps.Length == 0) { if (ms.m0 == null) ms.m0 = m; }
						else if (ps.Length == 1 && !ps[0].ParameterType.IsByRef && !ms.m1.Exists(x => x.GetParameters()[0].ParameterType == ps[0].ParameterType)) ms.m1.Add(m);
					}
				methodCache[(type, name)] = ms;
				return ms;
			}
		}
		static bool Fits(object arg, Type pt, out object conv)
		{
			conv = arg;
			if (arg == null) return !pt.IsValueType || Nullable.GetUnderlyingType(pt) != null;
			if (pt.IsInstanceOfType(arg)) return true;
			try
			{
				if (pt.IsEnum && (arg is IConvertible)) { conv = Enum.ToObject(pt, arg); return true; }
				if (arg is IConvertible && (pt.IsPrimitive || pt == typeof(string) || pt == typeof(decimal))) { conv = Convert.ChangeType(arg, pt); return true; }
			}
			catch (Exception) { }
			return false;
		}
		// calls the script's method by name; returns its result, `found` tells whether a method of that name exists
		internal static object CallMethod(MonoBehaviour target, string name, object arg, bool hasArg, bool asMessage, out bool found)
		{
			var ms = Methods(target.GetType(), name);
			MethodInfo m = null; object[] args = null;
			if (hasArg)
				foreach (var x in ms.m1)
					if (Fits(arg, x.GetParameters()[0].ParameterType, out var conv)) { m = x; args = new[] { conv }; break; }
			if (m == null && ms.m0 != null) m = ms.m0;
			if (m == null && ms.m1.Count > 0)
			{
				var pt = ms.m1[0].GetParameters()[0].ParameterType;
				if (hasArg) { Debug.LogError("Failed to call function " + name + " of class " + target.GetType().Name + ": parameter type " + pt.Name + " does not fit " + arg.GetType().Name); found = true; return null; }
				m = ms.m1[0]; args = new[] { pt.IsValueType ? Activator.CreateInstance(pt) : null };
			}
			found = m != null;
			if (m == null) return null;
			try { return m.Invoke(target, args); }
			catch (Exception e) { LogException(e); return null; }
		}
		internal static bool Deliver(MonoBehaviour mb, string name, object arg, bool hasArg)
		{
			var r = CallMethod(mb, name, arg, hasArg, true, out bool found);
			if (r is IEnumerator e && !mb.destroyed) StartCoroutine(mb, e);
			return found;
		}
		static bool SendTo(GameObject g, string name, object v, bool hasArg)
		{
			bool any = false;
			if (g.destroyed) return false;
			foreach (var c in g.comps.ToArray()) if (c is MonoBehaviour mb && !mb.destroyed) any |= Deliver(mb, name, v, hasArg);
			return any;
		}
		static void NoReceiver(GameObject g, string name, SendMessageOptions o, bool any)
		{
			if (!any && o == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + name + " has no receiver! (" + g.name + ")");
		}
		internal static void Send(GameObject g, string name, object v, bool hasArg, SendMessageOptions o) => NoReceiver(g, name, o, SendTo(g, name, v, hasArg));
		internal static void Broadcast(GameObject g, string name, object v, bool hasArg, SendMessageOptions o)
		{
			var l = new List<GameObject>(); Tree(g, l);
			bool any = false;
			foreach (var x in l) if (x == g || x.isActive) any |= SendTo(x, name, v, hasArg);
			NoReceiver(g, name, o, any);
		}

		// ---- frame phases ----
		static bool Runs(MonoBehaviour mb) => !mb.destroyed && mb.awoken && mb.isEnabled && mb.go.isActive && mb.go.inScene;
		static void EnsureStarted(MonoBehaviour mb)
		{
			if (mb.started) return;
			mb.started = true;
			Deliver(mb, "Start", null, false);
		}
		internal static void RunStarts() { foreach (var mb in behaviours.ToArray()) if (Runs(mb)) EnsureStarted(mb); }
		internal static void RunPhase(string name)
		{
			foreach (var mb in behaviours.ToArray())
			{
				if (!Runs(mb)) continue;
				EnsureStarted(mb);
				if (!Runs(mb)) continue;
				var m = Methods(mb.GetType(), name).m0;
				if (m == null) continue;
				try { m.Invoke(mb, null); } catch (Exception e) { LogException(e); }
			}
		}
		internal static void AddInvoke(MonoBehaviour mb, string method, float time, float rate) =>
			invokes.Add(new InvokeEntry { mb = mb, method = method, at = Time.t + time, rate = rate });
		internal static void RunInvokes()
		{
			foreach (var e in invokes.ToArray())
			{
				if (!invokes.Contains(e)) continue;
				if (e.mb.destroyed) { invokes.Remove(e); continue; }
				if (e.at > Time.t + 1e-6) continue;
				if (e.rate > 0) e.at += e.rate; else invokes.Remove(e);
				if (!Deliver(e.mb, e.method, null, false)) Debug.LogError("Trying to Invoke method: " + e.mb.GetType().Name + "." + e.method + " couldn't be called.");
			}
		}

		// ---- coroutines ----
		internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator r)
		{
			if (r == null) return null;
			if (mb.destroyed || !mb.go.isActive || !mb.go.inScene)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + mb.name + "' is inactive!");
				return null;
			}
			var c = new Coroutine { owner = mb, routine = r };
			coroutines.Add(c);
			Advance(c);
			return c;
		}
		static void Advance(Coroutine c)
		{
			bool more;
			try { more = c.routine.MoveNext(); } catch (Exception e) { LogException(e); more = false; }
			if (!more || c.done) { c.done = true; return; }
			c.resumeFrame = Time.frame + 1; c.resumeAt = 0; c.waitFor = null;
			// Only WaitForSeconds, a Coroutine and a nested IEnumerator are waited on, and any
			// other yielded value resumes on the next frame, unlike Unity, where WaitForEndOfFrame
			// resumes at the end of the current frame.
			switch (c.routine.Current)
			{
				case WaitForSeconds w: c.resumeAt = Time.t + w.seconds; break;
				case Coroutine sub: c.waitFor = sub; break;
				case IEnumerator e: c.waitFor = StartCoroutine(c.owner, e); break;
			}
		}
		internal static void RunCoroutines()
		{
			foreach (var c in coroutines.ToArray())
			{
				if (c.done) continue;
				if (c.owner.destroyed || !c.owner.go.isActive) { c.done = true; continue; }
				if (Time.frame < c.resumeFrame || Time.t + 1e-6 < c.resumeAt || (c.waitFor != null && !c.waitFor.done)) continue;
				Advance(c);
			}
			coroutines.RemoveAll(c => c.done);
		}
		internal static void StopCoroutines(MonoBehaviour mb) { foreach (var c in coroutines) if (ReferenceEquals(c.owner, mb)) c.done = true; }

		// ---- destroy ----
		internal static void QueueDestroy(Object o, float t) => destroyQueue.Add(new KeyValuePair<Object, double>(o, Time.t + t));
		internal static void RunDestroys()
		{
			foreach (var e in destroyQueue.ToArray())
				if (e.Value <= Time.t + 1e-6) { destroyQueue.Remove(e); DestroyNow(e.Key); }
		}
		internal static void DestroyNow(Object o)
		{
			if (o is null || o.destroyed) return;
			switch (o)
			{
				case GameObject g:
					var l = new List<GameObject>(); Tree(g, l);
					foreach (var x in l)
						foreach (var c in x.comps.ToArray())
							if (c is MonoBehaviour mb && x.inScene && mb.awoken && x.isActive && mb.isEnabled && !mb.destroyed) Deliver(mb, "OnDisable", null, false);
					foreach (var x in l)
						foreach (var c in x.comps.ToArray())
							if (c is MonoBehaviour mb && x.inScene && mb.awoken && !mb.destroyed) Deliver(mb, "OnDestroy", null, false);
					foreach (var x in l)
					{
						x.destroyed = true;
						foreach (var c in x.comps) { c.destroyed = true; Track(c, false); if (c is MonoBehaviour mb) StopCoroutines(mb); }
						if (x.inScene) scene.Remove(x);
						x.inScene = false;
					}
					g.tf.par?.children.Remove(g.tf);
					invokes.RemoveAll(i => i.mb.destroyed);
					break;
				case Transform _:
					Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
					break;
				case Component comp:
					if (comp is MonoBehaviour m && comp.go.inScene && m.awoken)
					{
						if (comp.go.isActive && m.isEnabled) Deliver(m, "OnDisable", null, false);
						Deliver(m, "OnDestroy", null, false);
						StopCoroutines(m);
						invokes.RemoveAll(i => i.mb == m);
					}
					comp.destroyed = true;
					comp.go.comps.Remove(comp);
					if (comp.go.inScene) Track(comp, false);
					break;
				default: o.destroyed = true; break;
			}
		}

		// ---- finding ----
		internal static Object[] FindObjects(Type type)
		{
			var l = new List<Object>();
			foreach (var g in scene.ToArray())
			{
				if (!g.isActive || g.destroyed) continue;
				if (type.IsInstanceOfType(g)) l.Add(g);
				foreach (var c in g.comps) if (!c.destroyed && type.IsInstanceOfType(c)) l.Add(c);
			}
			return TypedArray(type, l);
		}
		internal static Object[] TypedArray(Type type, List<Object> l)
		{
			var a = typeof(Object).IsAssignableFrom(type) ? (Object[])Array.CreateInstance(type, l.Count) : new Object[l.Count];
			for (int i = 0; i < l.Count; i++) a[i] = l[i];
			return a;
		}
		internal static GameObject Find(string name)
		{
			if (name == null) return null;
			bool rooted = name.StartsWith("/");
			string path = name.Trim('/');
			int i = path.IndexOf('/');
			string first = i < 0 ? path : path.Substring(0, i), rest = i < 0 ? null : path.Substring(i + 1);
			foreach (var g in scene)
			{
				if (g.destroyed || g.name != first || (rooted && g.tf.par != null)) continue;
				var t = rest == null ? g.tf : g.tf.Find(rest);
				if (t != null && t.go.isActive) return t.go;
			}
			return null;
		}

		// ---- level loading ----
		internal static void RunPendingLevel()
		{
			if (loading) return;
			loading = true;
			try
			{
				while (pendingLevel != null)
				{
					string name = pendingLevel;
					bool additive = pendingAdditive;
					pendingLevel = null;
					if (!additive)
						foreach (var g in scene.ToArray()) if (!g.destroyed && g.tf.par == null && !g.dontDestroy) DestroyNow(g);
					try { scenes[name](); } catch (Exception e) { LogException(e); }
					if (additive) continue;
					Application.Loaded(name);
					foreach (var mb in behaviours.ToArray())
						if (!mb.destroyed && mb.awoken && mb.go.isActive) Deliver(mb, "OnLevelWasLoaded", Application.loadedLevel, true);
				}
			}
			finally { loading = false; }
		}

		// ---- Instantiate ----
		internal static Object Clone(Object original, bool placed, Vector3 pos, Quaternion rot)
		{
			if (original is null) throw new ArgumentException("The Object you want to instantiate is null.");
			if (original is GameObject g) return CloneTree(g, placed, pos, rot, null);
			if (original is Component c) return CloneTree(c.go, placed, pos, rot, c);
			var o = original.RawClone();
			o.AfterClone();
			o.name = original.name + "(Clone)";
			return o;
		}
		static Object CloneTree(GameObject src, bool placed, Vector3 pos, Quaternion rot, Component want)
		{
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			var copy = CopyGO(src, map);
			copy.name = src.name + "(Clone)";
			copy.tf.localPos = placed ? pos : src.tf.position;
			copy.tf.localRot = placed ? rot : src.tf.rotation;
			foreach (var v in new List<object>(map.Values)) if (v is Component cc) RemapFields(cc, map, 0);
			SetInScene(copy, true);
			return want == null ? copy : (Object)map[want];
		}
		static GameObject CopyGO(GameObject src, Dictionary<object, object> map)
		{
			var g = new GameObject(src.name, false) { layer = src.layer, tag = src.tag, isActive = src.isActive };
			map[src] = g;
			foreach (var c in src.comps)
			{
				if (c.destroyed) continue;
				var cc = (Component)c.RawClone();
				cc.AfterClone();
				if (cc is MonoBehaviour mb) mb.awoken = mb.started = false;
				g.Attach(cc);
				map[c] = cc;
			}
			foreach (var ch in src.tf.children)
			{
				if (ch.destroyed) continue;
				var cg = CopyGO(ch.go, map);
				cg.tf.par = g.tf; g.tf.children.Add(cg.tf);
			}
			return g;
		}
		static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();
		static readonly MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
		static FieldInfo[] CloneFields(Type type)
		{
			if (fieldCache.TryGetValue(type, out var fs)) return fs;
			var l = new List<FieldInfo>();
			for (var t = type; t != null && t != typeof(object) && t.Namespace != "UnityEngine"; t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.FieldType.IsValueType && !f.FieldType.IsPointer && f.FieldType != typeof(string) && !typeof(Delegate).IsAssignableFrom(f.FieldType)) l.Add(f);
			return fieldCache[type] = l.ToArray();
		}
		// references inside the copied tree point at the copy; arrays, lists and [Serializable] classes are copied
		static void RemapFields(object obj, Dictionary<object, object> map, int depth)
		{
			foreach (var f in CloneFields(obj.GetType()))
			{
				var v = f.GetValue(obj);
				if (v == null) continue;
				var nv = Remap(v, map, depth);
				if (!ReferenceEquals(nv, v)) f.SetValue(obj, nv);
			}
		}
		static object Remap(object v, Dictionary<object, object> map, int depth)
		{
			if (v == null || v is string || v is Delegate) return v;
			if (v is Object) return map.TryGetValue(v, out var r) ? r : v;
			var t = v.GetType();
			if (v is Array a)
			{
				if (a.Rank != 1) return v;
				var b = (Array)a.Clone();
				if (!t.GetElementType().IsValueType) for (int i = 0; i < b.Length; i++) b.SetValue(Remap(b.GetValue(i), map, depth + 1), i);
				return b;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				var l2 = (IList)Activator.CreateInstance(t, v);
				if (!t.GetGenericArguments()[0].IsValueType) for (int i = 0; i < l2.Count; i++) l2[i] = Remap(l2[i], map, depth + 1);
				return l2;
			}
			if (depth < 4 && t.IsClass && t.IsDefined(typeof(SerializableAttribute), false) && !(t.Namespace ?? "").StartsWith("System"))
			{
				if (map.TryGetValue(v, out var done)) return done;
				var c = memberwiseClone.Invoke(v, null);
				map[v] = c;
				RemapFields(c, map, depth + 1);
				return c;
			}
			return v;
		}
	}
}

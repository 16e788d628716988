// Stand-in for the Unity engine (UnityEngine): Object, GameObject, Component, Transform, Behaviour, MonoBehaviour,
// coroutine types and the engine attributes. Objects live in the engine's scene (see EngineLoop.cs); a destroyed
// Object compares equal to null. Activation follows the old engine's rule: each GameObject's own `active` flag
// decides (SetActiveRecursively sets a whole tree).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Each engine object carries an id, used as its hash, and a destroyed flag that equality, bool
	/// conversion and every lookup read. A GameObject holds its components in one list, and its
	/// Transform links it into a parent and child tree. Lookups walk that list and tree, skipping
	/// destroyed components and, unless asked otherwise, inactive objects. Lifetime, activation,
	/// messages, invokes and coroutines are handed to the static Engine, whose shared scene and
	/// invoke list these classes read directly. Transform stores only local values and works out
	/// world values from its parents on each read, so reparenting rebuilds the local values from
	/// world values saved first.
	/// </summary>
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	public enum Space { World, Self }

	public class Object
	{
		static int lastId;
		internal int id = ++lastId;
		internal bool destroyed;
		string objName = "";

		public string name { get => GetName(); set => SetName(value); }
		internal virtual string GetName() => objName;
		internal virtual void SetName(string v) { objName = v; }

		public static bool operator ==(Object a, Object b)
		{
			bool an = a is null || a.destroyed, bn = b is null || b.destroyed;
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;
		public override bool Equals(object o) => ReferenceEquals(this, o) || (o is null && destroyed);
		public override int GetHashCode() => id;
		public override string ToString() => destroyed ? "null" : name + " (" + GetType().FullName + ")";

		// copy for Instantiate; engine classes with inner state override AfterClone
		internal Object RawClone() { var o = (Object)MemberwiseClone(); o.id = ++lastId; o.destroyed = false; return o; }
		internal virtual void AfterClone() { }

		public static Object Instantiate(Object original) => Engine.Clone(original, false, default, default);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Clone(original, true, position, rotation);
		public static void Destroy(Object obj) => Destroy(obj, 0f);
		public static void Destroy(Object obj, float t) { if (!(obj is null)) Engine.QueueDestroy(obj, t); }
		public static void DestroyImmediate(Object obj) => Engine.DestroyNow(obj);
		/// <summary>
		/// allowDestroyingAssets is ignored in this stub; Unity refuses to destroy an asset unless
		/// it is true.
		/// </summary>
		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) => Engine.DestroyNow(obj);
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject g = target as GameObject ?? (target as Component)?.gameObject;
			if (g != null) g.transform.root.gameObject.dontDestroy = true;
		}
		public static Object FindObjectOfType(Type type) { var a = Engine.FindObjects(type); return a.Length > 0 ? a[0] : null; }
		public static Object[] FindObjectsOfType(Type type) => Engine.FindObjects(type);
		public static Object[] FindSceneObjectsOfType(Type type) => Engine.FindObjects(type);
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> comps = new List<Component>();
		internal bool isActive = true, inScene, dontDestroy;
		internal Transform tf;
		string goTag = "Untagged";

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, true) { }
		public GameObject(string name, params Type[] components) : this(name, true) { foreach (var t in components) AddComponent(t); }
		internal GameObject(string name, bool register)
		{
			this.name = name;
			if (!register) return;
			tf = new Transform();
			Attach(tf);
			Engine.SetInScene(this, true);
		}
		internal void Attach(Component c) { c.go = this; comps.Add(c); if (c is Transform t) tf = t; }

		public Transform transform => tf;
		public GameObject gameObject => this;
		/// <summary>
		/// Any int is stored in this stub; Unity accepts only layers 0 to 31 and logs an error for
		/// others.
		/// </summary>
		public int layer { get; set; }
		/// <summary>
		/// Any string is accepted in this stub, and null becomes "Untagged"; Unity throws when the
		/// tag is not defined in its tag list.
		/// </summary>
		public string tag { get => goTag; set => goTag = value ?? "Untagged"; }
		public bool active { get => isActive; set => Engine.SetActive(this, value); }
		public void SetActiveRecursively(bool state)
		{
			Engine.SetActive(this, state);
			foreach (Transform c in tf) c.gameObject.SetActiveRecursively(state);
		}

		public Animation animation => GetComponent<Animation>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Camera camera => GetComponent<Camera>();
		public Collider collider => GetComponent<Collider>();
		public Renderer renderer => GetComponent<Renderer>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public GUIText guiText => GetComponent<GUIText>();

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (r.m_Type0 != null && GetComponent(r.m_Type0) == null) AddComponent(r.m_Type0);
			var c = (Component)Activator.CreateInstance(type, true);
			Attach(c);
			Engine.ComponentAdded(c);
			return c;
		}
		public Component GetComponent(Type type)
		{
			foreach (var c in comps) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}
		public T GetComponent<T>()
		{
			foreach (var c in comps) if (!c.destroyed && c is T t) return t;
			return default;
		}
		public T[] GetComponents<T>()
		{
			var l = new List<T>();
			foreach (var c in comps) if (!c.destroyed && c is T t) l.Add(t);
			return l.ToArray();
		}
		public Component[] GetComponents(Type type)
		{
			var l = new List<Component>();
			foreach (var c in comps) if (!c.destroyed && type.IsInstanceOfType(c)) l.Add(c);
			return l.ToArray();
		}
		public T GetComponentInChildren<T>()
		{
			if (!isActive) return default;
			var t = GetComponent<T>();
			if (t != null) return t;
			foreach (var ch in tf.children.ToArray()) { t = ch.gameObject.GetComponentInChildren<T>(); if (t != null) return t; }
			return default;
		}
		public Component GetComponentInChildren(Type type)
		{
			if (!isActive) return null;
			var t = GetComponent(type);
			if (t != null) return t;
			foreach (var ch in tf.children.ToArray()) { t = ch.gameObject.GetComponentInChildren(type); if (t != null) return t; }
			return null;
		}
		public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			var l = new List<T>();
			CollectInChildren(l, includeInactive);
			return l.ToArray();
		}
		void CollectInChildren<T>(List<T> l, bool inactive)
		{
			if (!isActive && !inactive) return;
			foreach (var c in comps) if (!c.destroyed && c is T t) l.Add(t);
			foreach (var ch in tf.children.ToArray()) ch.gameObject.CollectInChildren(l, inactive);
		}

		public void SendMessage(string methodName) => Engine.Send(this, methodName, null, false, SendMessageOptions.RequireReceiver);
		public void SendMessage(string methodName, object value) => Engine.Send(this, methodName, value, true, SendMessageOptions.RequireReceiver);
		public void SendMessage(string methodName, object value, SendMessageOptions options) => Engine.Send(this, methodName, value, true, options);
		public void SendMessage(string methodName, SendMessageOptions options) => Engine.Send(this, methodName, null, false, options);
		public void BroadcastMessage(string methodName) => Engine.Broadcast(this, methodName, null, false, SendMessageOptions.RequireReceiver);
		public void BroadcastMessage(string methodName, object parameter) => Engine.Broadcast(this, methodName, parameter, true, SendMessageOptions.RequireReceiver);
		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) => Engine.Broadcast(this, methodName, parameter, true, options);
		public void BroadcastMessage(string methodName, SendMessageOptions options) => Engine.Broadcast(this, methodName, null, false, options);

		public static GameObject Find(string name) => Engine.Find(name);
		/// <summary>
		/// Tags are compared as plain strings in this stub, so an undefined tag gives an empty
		/// array; Unity throws for a tag that is not defined.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			var l = new List<GameObject>();
			foreach (var g in Engine.scene) if (g.isActive && !g.destroyed && g.goTag == tag) l.Add(g);
			return l.ToArray();
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject => go;
		public Transform transform => go?.tf;
		internal override string GetName() => go?.name;
		internal override void SetName(string v) { if (go != null) go.name = v; }
		public string tag { get => go.tag; set => go.tag = value; }

		public Animation animation => go.GetComponent<Animation>();
		public AudioSource audio => go.GetComponent<AudioSource>();
		public Camera camera => go.GetComponent<Camera>();
		public Collider collider => go.GetComponent<Collider>();
		public Renderer renderer => go.GetComponent<Renderer>();
		public Rigidbody rigidbody => go.GetComponent<Rigidbody>();
		public GUIText guiText => go.GetComponent<GUIText>();

		public Component GetComponent(Type type) => go.GetComponent(type);
		public T GetComponent<T>() => go.GetComponent<T>();
		public T[] GetComponents<T>() => go.GetComponents<T>();
		public Component[] GetComponents(Type type) => go.GetComponents(type);
		public T GetComponentInChildren<T>() => go.GetComponentInChildren<T>();
		public Component GetComponentInChildren(Type type) => go.GetComponentInChildren(type);
		public T[] GetComponentsInChildren<T>() => go.GetComponentsInChildren<T>(false);
		public T[] GetComponentsInChildren<T>(bool includeInactive) => go.GetComponentsInChildren<T>(includeInactive);

		public void SendMessage(string methodName) => go.SendMessage(methodName);
		public void SendMessage(string methodName, object value) => go.SendMessage(methodName, value);
		public void SendMessage(string methodName, object value, SendMessageOptions options) => go.SendMessage(methodName, value, options);
		public void SendMessage(string methodName, SendMessageOptions options) => go.SendMessage(methodName, options);
		public void BroadcastMessage(string methodName) => go.BroadcastMessage(methodName);
		public void BroadcastMessage(string methodName, object parameter) => go.BroadcastMessage(methodName, parameter);
		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) => go.BroadcastMessage(methodName, parameter, options);
		public void BroadcastMessage(string methodName, SendMessageOptions options) => go.BroadcastMessage(methodName, options);
	}

	public class Behaviour : Component
	{
		internal bool isEnabled = true;
		public bool enabled
		{
			get => isEnabled;
			set { if (isEnabled == value) return; isEnabled = value; if (this is MonoBehaviour mb) Engine.EnabledChanged(mb); }
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print(object message) => Debug.Log(message);

		public void Invoke(string methodName, float time) => Engine.AddInvoke(this, methodName, time, -1);
		public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.AddInvoke(this, methodName, time, repeatRate);
		public void CancelInvoke() => Engine.invokes.RemoveAll(i => i.mb == this);
		public void CancelInvoke(string methodName) => Engine.invokes.RemoveAll(i => i.mb == this && i.method == methodName);
		public bool IsInvoking() => Engine.invokes.Exists(i => ReferenceEquals(i.mb, this));
		public bool IsInvoking(string methodName) => Engine.invokes.Exists(i => ReferenceEquals(i.mb, this) && i.method == methodName);

		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
		public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
		public Coroutine StartCoroutine(string methodName, object value)
		{
			var r = Engine.CallMethod(this, methodName, value, value != null, false, out bool found) as IEnumerator;
			if (!found || r == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
			return Engine.StartCoroutine(this, r);
		}
	}

	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal bool done;
		internal double resumeAt;
		internal int resumeFrame;
		internal Coroutine waitFor;
	}

	public class Transform : Component, IEnumerable
	{
		internal Vector3 localPos, localScl = Vector3.one;
		internal Quaternion localRot = Quaternion.identity;
		internal Transform par;
		internal List<Transform> children = new List<Transform>();

		internal override void AfterClone() { children = new List<Transform>(); par = null; }

		public Vector3 localPosition { get => localPos; set => localPos = value; }
		public Quaternion localRotation { get => localRot; set => localRot = value; }
		public Vector3 localScale { get => localScl; set => localScl = value; }
		public Vector3 localEulerAngles { get => localRot.eulerAngles; set => localRot = Quaternion.Euler(value); }
		public Vector3 position
		{
			get => par == null ? localPos : par.TransformPoint(localPos);
			set => localPos = par == null ? value : par.InverseTransformPoint(value);
		}
		public Quaternion rotation
		{
			get => par == null ? localRot : par.rotation * localRot;
			set => localRot = par == null ? value : Quaternion.Inverse(par.rotation) * value;
		}
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		public Vector3 lossyScale => par == null ? localScl : Vector3.Scale(par.lossyScale, localScl);
		public Vector3 forward { get => rotation * Vector3.forward; set => rotation = Quaternion.LookRotation(value); }
		public Vector3 right { get => rotation * Vector3.right; set => rotation = Quaternion.FromToRotation(Vector3.right, value); }
		public Vector3 up { get => rotation * Vector3.up; set => rotation = Quaternion.FromToRotation(Vector3.up, value); }

		public Transform parent { get => par; set => SetParent(value, true); }
		public void SetParent(Transform p) => SetParent(p, true);
		public void SetParent(Transform p, bool worldPositionStays)
		{
			if (ReferenceEquals(p, par)) return;
			for (var t = p; t != null; t = t.par) if (ReferenceEquals(t, this)) return;
			Vector3 wp = position, ws = lossyScale; Quaternion wr = rotation;
			par?.children.Remove(this);
			par = p;
			p?.children.Add(this);
			if (worldPositionStays)
			{
				position = wp; rotation = wr;
				if (p != null) { Vector3 s = p.lossyScale; localScl = new Vector3(Div(ws.x, s.x), Div(ws.y, s.y), Div(ws.z, s.z)); }
				else localScl = ws;
			}
			if (p != null && p.go.inScene != go.inScene) Engine.SetInScene(go, p.go.inScene);
		}
		static float Div(float a, float b) => Math.Abs(b) < 1e-8f ? a : a / b;
		public Transform root { get { var t = this; while (t.par != null) t = t.par; return t; } }
		public Transform GetChild(int index) => children[index];
		public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();
		public bool IsChildOf(Transform p) { for (var t = this; t != null; t = t.par) if (ReferenceEquals(t, p)) return true; return false; }
		public Transform Find(string name)
		{
			Transform cur = this;
			foreach (var part in name.Split('/'))
			{
				Transform next = null;
				foreach (var c in cur.children) if (!c.destroyed && c.name == part) { next = c; break; }
				if (next == null) return null;
				cur = next;
			}
			return cur;
		}
		public Transform FindChild(string name) => Find(name);

		public Vector3 TransformPoint(Vector3 p) => position + rotation * Vector3.Scale(lossyScale, p);
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 s = lossyScale, l = Quaternion.Inverse(rotation) * (p - position);
			return new Vector3(Div(l.x, s.x), Div(l.y, s.y), Div(l.z, s.z));
		}
		public Vector3 TransformDirection(Vector3 d) => rotation * d;

		public void Translate(Vector3 translation) => Translate(translation, Space.Self);
		public void Translate(Vector3 translation, Space relativeTo) => position += relativeTo == Space.World ? translation : TransformDirection(translation);
		public void Rotate(Vector3 eulerAngles) => Rotate(eulerAngles, Space.Self);
		public void Rotate(Vector3 eulerAngles, Space relativeTo)
		{
			Quaternion q = Quaternion.Euler(eulerAngles);
			if (relativeTo == Space.Self) localRot = localRot * q;
			else rotation = q * rotation;
		}
		public void Rotate(Vector3 axis, float angle) => localRot = localRot * Quaternion.AngleAxis(angle, axis);
		public void LookAt(Transform target) => LookAt(target.position, Vector3.up);
		public void LookAt(Vector3 worldPosition) => LookAt(worldPosition, Vector3.up);
		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			Vector3 d = worldPosition - position;
			if (d.sqrMagnitude > 1e-12f) rotation = Quaternion.LookRotation(d, worldUp);
		}
	}

	[AttributeUsage(AttributeTargets.Method)] public sealed class RPC : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}
}

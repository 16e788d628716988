// The start: builds scene objects and prefabs as the engine would load them from the game's assets. Art is a blank
// placeholder: an inspector reference to an engine or UI-kit component (a text, a sprite, a bar, a renderer, a
// transform, a GameObject) that nothing assigned gets a blank child named after the field.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

static class Build
{
	static readonly Assembly game = typeof(GameServer).Assembly, stubs = typeof(GameObject).Assembly;

	public static Type TypeOf(string name)
	{
		return game.GetType(name) ?? stubs.GetType(name) ?? stubs.GetType("UnityEngine." + name) ?? stubs.GetType("uLink." + name)
			?? throw new ArgumentException("no type " + name);
	}

	// Finds or makes the object at a path ("A/B/C") under root (null: the scene); each "Type" listed after ':' is added
	// once. "{1-3}" in the path repeats the entry for 1, 2, 3.
	public static void Paths(Transform root, params string[] specs)
	{
		foreach (string spec in specs)
		{
			int b = spec.IndexOf('{');
			if (b >= 0)
			{
				int d = spec.IndexOf('-', b), e = spec.IndexOf('}', b);
				for (int i = int.Parse(spec.Substring(b + 1, d - b - 1)); i <= int.Parse(spec.Substring(d + 1, e - d - 1)); i++)
					Paths(root, spec.Substring(0, b) + i + spec.Substring(e + 1));
				continue;
			}
			string[] parts = spec.Split(':');
			Transform t = root;
			foreach (string n in parts[0].Split('/'))
			{
				Transform c = t == null ? Root(n) : t.Find(n);
				t = c != null ? c : Obj(n, t).transform;
			}
			if (parts.Length > 1)
				foreach (string tn in parts[1].Split(','))
				{
					Type type = TypeOf(tn.Trim());
					if (t.GetComponent(type) == null) Fill(t.gameObject.AddComponent(type));
				}
		}
	}

	static Transform Root(string name)
	{
		foreach (GameObject g in UnityEngine.Object.FindObjectsOfType(typeof(GameObject)))
			if (g.name == name && g.transform.parent == null) return g.transform;
		return null;
	}

	// A scene object, made inactive so that its scripts wake (Awake) only once Wake is called, after set-up.
	public static GameObject Obj(string name, Transform parent = null, string tag = null)
	{
		var g = new GameObject(name);
		if (parent != null) { g.transform.parent = parent; g.transform.localPosition = Vector3.zero; }
		if (tag != null) g.tag = tag;
		return g;
	}

	public static GameObject Sleeping(string name, Transform parent = null, string tag = null)
	{
		var g = Obj(name, parent, tag);
		g.active = false;
		return g;
	}

	public static GameObject Wake(GameObject g, bool fill = true)
	{
		if (fill) foreach (Component c in g.GetComponents<Component>()) Fill(c);
		g.active = true;
		return g;
	}

	public static GameObject At(this GameObject g, float x, float y, float z)
	{
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	// A prefab: out of the scene, registered under its name (network prefabs are found by name) or the given path.
	public static GameObject Prefab(string name, string path = null, string tag = null)
	{
		var g = new GameObject(name);
		if (tag != null) g.tag = tag;
		Resources.Register(path ?? name, g);
		return g;
	}

	// A child of a prefab or scene object, made (and parented) before its components.
	public static GameObject Child(GameObject parent, string name, params Type[] types)
	{
		var g = new GameObject(name);
		g.transform.parent = parent.transform;
		g.transform.localPosition = Vector3.zero;
		foreach (Type t in types) g.AddComponent(t);
		return g;
	}

	// Blank placeholders for the inspector references of one of the game's scripts that nothing assigned. With effects
	// (a skill's scripts, whose references are effect assets), each blank is an effect as such an asset holds it, an
	// empty array or list of them holds one, and an empty per-level table (cooldowns, durations) holds 8 levels of 1.
	public static void Fill(Component c, bool effects = false)
	{
		if (c == null) return;
		for (Type t = c.GetType(); t != null && t.Assembly == game; t = t.BaseType)
			foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				if (!(f.IsPublic || f.IsDefined(typeof(SerializeField), false)) || f.IsDefined(typeof(HideInInspector), false) || f.IsInitOnly) continue;
				Type ft = f.FieldType, et = ft.IsArray ? ft.GetElementType() : ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>) ? ft.GetGenericArguments()[0] : null;
				object v = f.GetValue(c);
				if (Placeable(ft))
				{
					if (v == null || v.Equals(null)) f.SetValue(c, Blank(c.gameObject, f.Name, ft, effects));
				}
				else if (ft.IsArray && Placeable(et))
				{
					Array a = v as Array;
					if (effects && (a == null || a.Length == 0)) f.SetValue(c, a = Array.CreateInstance(et, 1));
					if (a != null)
						for (int i = 0; i < a.Length; i++)
							if (a.GetValue(i) == null || a.GetValue(i).Equals(null)) a.SetValue(Blank(c.gameObject, f.Name + i, et, effects), i);
				}
				else if (ft.IsArray && effects && (et == typeof(float) || et == typeof(int)) && (v == null || ((Array)v).Length == 0))
				{
					Array a = Array.CreateInstance(et, 8);
					for (int i = 0; i < 8; i++) a.SetValue(Convert.ChangeType(1, et), i);
					f.SetValue(c, a);
				}
				else if (et != null && !ft.IsArray)
				{
					if (v == null) f.SetValue(c, v = Activator.CreateInstance(ft));
					if (effects && Placeable(et) && ((IList)v).Count == 0) ((IList)v).Add(Blank(c.gameObject, f.Name + 0, et, true));
				}
			}
	}

	// What an effect asset holds: its model, animation, emitter and sound, and its own script that the skills activate.
	public static GameObject Effect(GameObject g)
	{
		foreach (Type t in new[] { typeof(MeshRenderer), typeof(Animation), typeof(ParticleEmitter), typeof(AudioSource), typeof(EffectPlaceholder) })
			if (g.GetComponent(t == typeof(MeshRenderer) ? typeof(Renderer) : t) == null) g.AddComponent(t);
		return g;
	}

	static bool Placeable(Type t)
	{
		return t == typeof(GameObject) || (typeof(Component).IsAssignableFrom(t) && t.Assembly == stubs && !t.IsAbstract
			&& t != typeof(MonoBehaviour) && t != typeof(Component) && t != typeof(Behaviour) && !typeof(uLink.NetworkView).IsAssignableFrom(t));
	}

	static object Blank(GameObject owner, string name, Type t, bool effect)
	{
		var g = Child(owner, name);
		if (effect) Effect(g);
		if (t == typeof(GameObject)) return g;
		if (t == typeof(Transform)) return g.transform;
		// A UI-kit sprite or text draws through the renderer on its object.
		if ((typeof(SpriteRoot).IsAssignableFrom(t) || t == typeof(SpriteText)) && g.GetComponent<Renderer>() == null) g.AddComponent<MeshRenderer>();
		return g.GetComponent(t) ?? g.AddComponent(t);
	}
}

// The own script of an effect asset (particles, flashes): the skills switch it on and off; a blank effect shows nothing.
public class EffectPlaceholder : MonoBehaviour
{
	void Activate() { }
	void Deactivate() { }
}

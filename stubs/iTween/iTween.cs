// Stand-in for iTween (tweening library): each tween is an iTween component on its target that runs through the
// engine loop: after "delay" it eases over "time" seconds, sends "onupdate" (ValueTo) with the current value, and at
// the end sends "oncomplete" (with "oncompleteparams") to "oncompletetarget" or the target, then removes itself.
using System;
using System.Collections;
using UnityEngine;

public class iTween : UnityEngine.MonoBehaviour
{
	public enum EaseType { linear, spring, easeInCubic, easeOutCubic, easeInOutCirc, easeOutCirc, easeInBack }

	enum Kind { MoveTo, MoveBy, ScaleTo, ShakePosition, ShakeRotation, ValueTo }

	Kind kind;
	Hashtable args;
	float time = 1f, delay, elapsed;
	/// <summary>
	/// The default ease here is easeOutCubic, unlike iTween, whose default ease type is
	/// easeOutExpo.
	/// </summary>
	EaseType ease = EaseType.easeOutCubic;
	bool started;
	Vector3 from, to, last;
	float fromF, toF;
	bool isFloat;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Vector3 position, float time) { MoveTo(target, Hash("position", position, "time", time)); }
	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, Kind.MoveTo); }
	public static void MoveBy(GameObject target, Hashtable args) { Launch(target, args, Kind.MoveBy); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, Kind.ScaleTo); }
	public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, args, Kind.ShakePosition); }
	public static void ShakeRotation(GameObject target, Hashtable args) { Launch(target, args, Kind.ShakeRotation); }
	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, args, Kind.ValueTo); }

	// Stops every tween on the target at once, without their oncomplete.
	public static void Stop(GameObject target)
	{
		foreach (iTween t in target.GetComponents<iTween>()) { t.enabled = false; Destroy(t); }
	}

	static void Launch(GameObject target, Hashtable args, Kind kind)
	{
		Hashtable a = new Hashtable(StringComparer.OrdinalIgnoreCase);
		foreach (DictionaryEntry e in args) a[e.Key] = e.Value;
		iTween t = target.AddComponent<iTween>();
		t.kind = kind;
		t.args = a;
		// Only time, delay, easetype and the kind's own value keys are read, along with the update
		// and complete keys. Keys such as speed, looptype and islocal have no effect here, so
		// every tween runs once, by time and in world space, unlike iTween.
		if (a.Contains("time")) t.time = Num(a["time"]);
		if (a.Contains("delay")) t.delay = Num(a["delay"]);
		if (a.Contains("easetype")) t.ease = a["easetype"] is string ? (EaseType)Enum.Parse(typeof(EaseType), (string)a["easetype"], true) : (EaseType)a["easetype"];
		else if (kind == Kind.ShakePosition || kind == Kind.ShakeRotation) t.ease = EaseType.linear;
	}

	static float Num(object o) { return Convert.ToSingle(o); }

	// The end value for position/scale kinds: the Vector3 under `key`, or x/y/z keys over the start value.
	Vector3 Target(string key, Vector3 start)
	{
		if (args.Contains(key))
		{
			object v = args[key];
			return v is Transform ? (key == "scale" ? ((Transform)v).localScale : ((Transform)v).position) : (Vector3)v;
		}
		Vector3 r = start;
		if (args.Contains("x")) r.x = Num(args["x"]);
		if (args.Contains("y")) r.y = Num(args["y"]);
		if (args.Contains("z")) r.z = Num(args["z"]);
		return r;
	}

	void Begin()
	{
		started = true;
		switch (kind)
		{
			case Kind.MoveTo: from = transform.position; to = Target("position", from); break;
			case Kind.MoveBy: to = Target("amount", Vector3.zero); last = Vector3.zero; break;
			case Kind.ScaleTo: from = transform.localScale; to = Target("scale", from); break;
			case Kind.ShakePosition:
			case Kind.ShakeRotation: to = Target("amount", Vector3.zero); last = Vector3.zero; break;
			case Kind.ValueTo:
				isFloat = !(args["from"] is Vector3);
				if (isFloat) { fromF = Num(args["from"]); toF = Num(args["to"]); }
				else { from = (Vector3)args["from"]; to = (Vector3)args["to"]; }
				break;
		}
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		if (!started) Begin();
		float t = time <= 0f ? 1f : Math.Min(1f, (elapsed - delay) / time);
		Apply(t, Ease(ease, t));
		if (t >= 1f) Complete();
	}

	void Apply(float t, float e)
	{
		switch (kind)
		{
			case Kind.MoveTo: transform.position = from + (to - from) * e; break;
			case Kind.MoveBy:
				Vector3 now = to * e;
				transform.Translate(now - last);
				last = now;
				break;
			case Kind.ScaleTo: transform.localScale = from + (to - from) * e; break;
			// shakes add a fading random offset to wherever the object is (other movers keep working) and take it off at the end
			case Kind.ShakePosition: { Vector3 o = t >= 1f ? Vector3.zero : Shake(to * (1f - t)); transform.localPosition += o - last; last = o; break; }
			case Kind.ShakeRotation: { Vector3 o = t >= 1f ? Vector3.zero : Shake(to * (1f - t)); transform.localEulerAngles += o - last; last = o; break; }
			case Kind.ValueTo:
				if (args.Contains("onupdate"))
					Send("onupdatetarget", (string)args["onupdate"], isFloat ? (object)(fromF + (toF - fromF) * e) : from + (to - from) * e);
				break;
		}
	}

	static Vector3 Shake(Vector3 a) { return new Vector3(UnityEngine.Random.Range(-a.x, a.x), UnityEngine.Random.Range(-a.y, a.y), UnityEngine.Random.Range(-a.z, a.z)); }

	void Complete()
	{
		enabled = false;
		Destroy(this);
		if (args.Contains("oncomplete")) Send("oncompletetarget", (string)args["oncomplete"], args["oncompleteparams"]);
	}

	void Send(string targetKey, string method, object param)
	{
		GameObject go = args[targetKey] as GameObject;
		if (go == null) go = gameObject;
		if (param == null) go.SendMessage(method, SendMessageOptions.DontRequireReceiver);
		else go.SendMessage(method, param, SendMessageOptions.DontRequireReceiver);
	}

	static float Ease(EaseType type, float t)
	{
		switch (type)
		{
			case EaseType.spring: return 1f - (1f - t) * (1f - t) * (float)Math.Cos(t * 3.0 * Math.PI);
			case EaseType.easeInCubic: return t * t * t;
			case EaseType.easeOutCubic: { float u = t - 1f; return u * u * u + 1f; }
			case EaseType.easeOutCirc: { float u = t - 1f; return (float)Math.Sqrt(1f - u * u); }
			case EaseType.easeInOutCirc:
				if (t < 0.5f) return (1f - (float)Math.Sqrt(1f - 4f * t * t)) / 2f;
				{ float u = 2f * t - 2f; return ((float)Math.Sqrt(1f - u * u) + 1f) / 2f; }
			case EaseType.easeInBack: { const float s = 1.70158f; return t * t * ((s + 1f) * t - s); }
			default: return t;
		}
	}
}

// Stand-in for PlayMaker (visual state machines): an FSM keeps its named variables, its events and its active state;
// the graphs are engine assets and are not written, so the host and tests attach handlers to event names
// (PlayMakerFSM.OnEvent) and switch states (SetState); Fsm.Event(name) runs the handlers at once.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace HutongGames.PlayMaker
{
	public class NamedVariable
	{
		public string Name { get; private set; }
		protected NamedVariable(string name) { Name = name; }
		internal virtual NamedVariable Copy() { return (NamedVariable)MemberwiseClone(); }
	}

	public class FsmBool : NamedVariable { public FsmBool(string name) : base(name) { } public bool Value { get; set; } }
	public class FsmInt : NamedVariable { public FsmInt(string name) : base(name) { } public int Value { get; set; } }
	public class FsmFloat : NamedVariable { public FsmFloat(string name) : base(name) { } public float Value { get; set; } }
	public class FsmGameObject : NamedVariable { public FsmGameObject(string name) : base(name) { } public GameObject Value { get; set; } }

	public class FsmEvent
	{
		public string Name { get; private set; }
		public FsmEvent(string name) { Name = name; }
	}

	public class FsmState
	{
		public string Name { get; private set; }
		public FsmState(string name) { Name = name; }
	}

	// Variables are made on first use (or declared by the host in a fixed order: the arrays' indices are sent over
	// the network by index, so every peer must declare them alike).
	public class FsmVariables
	{
		readonly List<NamedVariable> all = new List<NamedVariable>();

		public FsmBool[] BoolVariables { get { return Of<FsmBool>(); } }
		public FsmInt[] IntVariables { get { return Of<FsmInt>(); } }

		public FsmBool GetFsmBool(string name) { return Get(name, n => new FsmBool(n)); }
		public FsmInt GetFsmInt(string name) { return Get(name, n => new FsmInt(n)); }
		public FsmFloat GetFsmFloat(string name) { return Get(name, n => new FsmFloat(n)); }
		public FsmGameObject GetFsmGameObject(string name) { return Get(name, n => new FsmGameObject(n)); }

		T Get<T>(string name, Func<string, T> make) where T : NamedVariable
		{
			foreach (NamedVariable v in all)
				if (v is T && v.Name == name) return (T)v;
			T made = make(name);
			all.Add(made);
			return made;
		}

		T[] Of<T>() where T : NamedVariable
		{
			List<T> r = new List<T>();
			foreach (NamedVariable v in all) if (v is T) r.Add((T)v);
			return r.ToArray();
		}

		internal FsmVariables Copy()
		{
			FsmVariables c = new FsmVariables();
			foreach (NamedVariable v in all) c.all.Add(v.Copy());
			return c;
		}
	}

	public class Fsm
	{
		readonly List<FsmEvent> events = new List<FsmEvent>();
		Dictionary<string, Action<PlayMakerFSM>> handlers = new Dictionary<string, Action<PlayMakerFSM>>();
		internal PlayMakerFSM owner;

		public FsmVariables Variables { get; private set; }
		public FsmState ActiveState { get; private set; }
		public string ActiveStateName { get { return ActiveState != null ? ActiveState.Name : ""; } }
		public FsmEvent[] Events { get { return events.ToArray(); } }

		public Fsm() { Variables = new FsmVariables(); }

		public FsmBool GetFsmBool(string varName) { return Variables.GetFsmBool(varName); }
		public FsmInt GetFsmInt(string varName) { return Variables.GetFsmInt(varName); }
		public FsmFloat GetFsmFloat(string varName) { return Variables.GetFsmFloat(varName); }
		public FsmGameObject GetFsmGameObject(string varName) { return Variables.GetFsmGameObject(varName); }

		// Declares an event (its index in Events is what the network sends); an event sent before being declared is
		// declared then.
		public FsmEvent AddEvent(string name)
		{
			foreach (FsmEvent e in events) if (e.Name == name) return e;
			FsmEvent made = new FsmEvent(name);
			events.Add(made);
			return made;
		}

		public void SetState(string stateName) { ActiveState = stateName == null ? null : new FsmState(stateName); }

		// Sends the event: a disabled FSM ignores it; otherwise the handlers attached to this name run in order.
		public void Event(string fsmEventName)
		{
			if (owner != null && !owner.enabled) return;
			AddEvent(fsmEventName);
			Action<PlayMakerFSM> h;
			if (handlers.TryGetValue(fsmEventName, out h)) h(owner);
		}

		internal void On(string eventName, Action<PlayMakerFSM> handler)
		{
			AddEvent(eventName);
			Action<PlayMakerFSM> h;
			handlers.TryGetValue(eventName, out h);
			handlers[eventName] = h + handler;
		}

		internal Fsm Copy()
		{
			Fsm c = new Fsm();
			c.events.AddRange(events);
			c.handlers = new Dictionary<string, Action<PlayMakerFSM>>(handlers);
			c.Variables = Variables.Copy();
			c.ActiveState = ActiveState;
			return c;
		}
	}
}

public class PlayMakerFSM : UnityEngine.MonoBehaviour
{
	// Which Fsm each component owns: a copy made by Instantiate gets its own copy of the original's FSM (variables,
	// events, handlers and state), whatever the engine did with the field.
	static readonly ConditionalWeakTable<PlayMakerFSM, HutongGames.PlayMaker.Fsm> owned = new ConditionalWeakTable<PlayMakerFSM, HutongGames.PlayMaker.Fsm>();
	HutongGames.PlayMaker.Fsm fsm;
	string fsmName = "FSM";

	public HutongGames.PlayMaker.Fsm Fsm
	{
		get
		{
			HutongGames.PlayMaker.Fsm mine;
			if (fsm == null || !owned.TryGetValue(this, out mine) || mine != fsm)
			{
				fsm = fsm == null ? new HutongGames.PlayMaker.Fsm() : fsm.Copy();
				fsm.owner = this;
				owned.AddOrUpdate(this, fsm);
			}
			return fsm;
		}
	}

	public HutongGames.PlayMaker.FsmVariables FsmVariables { get { return Fsm.Variables; } }
	public string ActiveStateName { get { return Fsm.ActiveStateName; } }
	public string FsmName { get { return fsmName; } set { fsmName = value; } }

	// Host/test API: run handler whenever the event is sent to this FSM (copies made by Instantiate keep it).
	public void OnEvent(string eventName, Action<PlayMakerFSM> handler) { Fsm.On(eventName, handler); }
	public void SetState(string stateName) { Fsm.SetState(stateName); }
}

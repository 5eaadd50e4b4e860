// Unity engine stand-in: Animator parameters and declared clip events, legacy Animation clip states.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		// Parameters and event timers belong to one animator: a copy made by Instantiate starts from the template's values.
		class State
		{
			internal Animator owner;
			internal Dictionary<string, int> ints = new Dictionary<string, int>();
			internal Dictionary<string, bool> bools = new Dictionary<string, bool>();
			internal float[] timers = new float[0];
		}

		class ClipEvent
		{
			internal string parameter, method;
			internal int value;
			internal float every;
		}

		public float speed { get; set; } = 1f;
		public bool applyRootMotion { get; set; }
		State state;
		ClipEvent[] events = new ClipEvent[0];

		State S
		{
			get
			{
				if (state != null && ReferenceEquals(state.owner, this)) return state;
				State s = new State { owner = this };
				if (state != null)
				{
					s.ints = new Dictionary<string, int>(state.ints);
					s.bools = new Dictionary<string, bool>(state.bools);
				}
				return state = s;
			}
		}

		public void SetInteger(string name, int value) { S.ints[name] = value; }
		public int GetInteger(string name) { return S.ints.TryGetValue(name, out int v) ? v : 0; }
		// As in the engine, GetBool also reads a trigger: true once SetTrigger has set it.
		public bool GetBool(string name) { return S.bools.TryGetValue(name, out bool v) && v; }
		public void SetTrigger(string name) { S.bools[name] = true; }

		// Stand-in for an event placed in a clip: while the int parameter holds value, every `every`
		// seconds of the clip's time (scaled time times speed) the method is sent by name to the object.
		public void AddEvent(string intParameter, int value, string method, float every)
		{
			ClipEvent[] list = new ClipEvent[events.Length + 1];
			Array.Copy(events, list, events.Length);
			list[events.Length] = new ClipEvent { parameter = intParameter, value = value, method = method, every = every };
			events = list;
		}

		internal void Step(float dt)
		{
			ClipEvent[] list = events;
			if (list.Length == 0) return;
			State s = S;
			if (s.timers.Length != list.Length) Array.Resize(ref s.timers, list.Length);
			float run = dt * speed;
			for (int i = 0; i < list.Length; i++)
			{
				ClipEvent e = list[i];
				if (GetInteger(e.parameter) != e.value || e.every <= 0f) { s.timers[i] = 0f; continue; }
				s.timers[i] += run;
				while (s.timers[i] >= e.every && GetInteger(e.parameter) == e.value && isActiveAndEnabled)
				{
					s.timers[i] -= e.every;
					gameObject.SendMessage(e.method, null, SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}

	public class AnimationState
	{
		internal AnimationState(string name) { this.name = name; }
		public string name { get; }
		public float speed { get; set; } = 1f;
		public bool enabled { get; set; }
	}

	public class Animation : Behaviour
	{
		class States
		{
			internal Animation owner;
			internal Dictionary<string, AnimationState> map = new Dictionary<string, AnimationState>();
		}

		States states;
		// Stand-in: the clip last played or cross-faded (null before any).
		public string lastPlayed { get; private set; }

		Dictionary<string, AnimationState> Map
		{
			get
			{
				if (states != null && ReferenceEquals(states.owner, this)) return states.map;
				States s = new States { owner = this };
				if (states != null)
					foreach (KeyValuePair<string, AnimationState> kv in states.map)
						s.map[kv.Key] = new AnimationState(kv.Key) { speed = kv.Value.speed, enabled = kv.Value.enabled };
				states = s;
				return s.map;
			}
		}

		public AnimationState this[string name]
		{
			get
			{
				Dictionary<string, AnimationState> map = Map;
				if (!map.TryGetValue(name, out AnimationState st)) map[name] = st = new AnimationState(name);
				return st;
			}
		}

		public void CrossFade(string animation, float fadeLength = 0.3f) { Play(animation); }

		public bool Play(string animation)
		{
			foreach (AnimationState st in Map.Values) st.enabled = false;
			this[animation].enabled = true;
			lastPlayed = animation;
			return true;
		}
	}
}

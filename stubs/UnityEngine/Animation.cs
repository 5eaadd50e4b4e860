// Unity engine stand-in: Animator parameters and declared clip events, legacy Animation clip states.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		class ClipEvent
		{
			internal string parameter, method;
			internal int value;
			internal float every;
		}

		public float speed { get; set; } = 1f;
		public bool applyRootMotion { get; set; }
		// Parameters and event timers; a copy made by Instantiate gets its own, from the template's values.
		Dictionary<string, int> ints = new Dictionary<string, int>();
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		float[] timers = new float[0];
		ClipEvent[] events = new ClipEvent[0];

		public void SetInteger(string name, int value) { ints[name] = value; }
		public int GetInteger(string name) { return ints.TryGetValue(name, out int v) ? v : 0; }
		// As in the engine, GetBool also reads a trigger: true once SetTrigger has set it.
		public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }
		public void SetTrigger(string name) { bools[name] = true; }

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
			if (timers.Length != list.Length) Array.Resize(ref timers, list.Length);
			float run = dt * speed;
			for (int i = 0; i < list.Length; i++)
			{
				ClipEvent e = list[i];
				if (GetInteger(e.parameter) != e.value || e.every <= 0f) { timers[i] = 0f; continue; }
				timers[i] += run;
				while (timers[i] >= e.every && GetInteger(e.parameter) == e.value && isActiveAndEnabled)
				{
					timers[i] -= e.every;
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
		Dictionary<string, AnimationState> map = new Dictionary<string, AnimationState>();
		// Stand-in: the clip last played or cross-faded (null before any).
		public string lastPlayed { get; private set; }

		// A copy made by Instantiate gets its own clip states, from the template's.
		internal override void OnEngineClone()
		{
			map = map.ToDictionary(kv => kv.Key, kv => new AnimationState(kv.Key) { speed = kv.Value.speed, enabled = kv.Value.enabled });
		}

		public AnimationState this[string name]
		{
			get
			{
				if (!map.TryGetValue(name, out AnimationState st)) map[name] = st = new AnimationState(name);
				return st;
			}
		}

		public void CrossFade(string animation, float fadeLength = 0.3f) { Play(animation); }

		public bool Play(string animation)
		{
			foreach (AnimationState st in map.Values) st.enabled = false;
			this[animation].enabled = true;
			lastPlayed = animation;
			return true;
		}
	}
}

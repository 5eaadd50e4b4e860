// Unity engine stand-in: UnityEvent and UnityAction, the callback lists of the UI controls.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		readonly List<UnityAction> m_Calls = new List<UnityAction>();
		internal T Copy<T>() where T : UnityEvent, new()
		{
			var e = new T();
			e.m_Calls.AddRange(m_Calls);
			return e;
		}

		public void AddListener(UnityAction call)
		{
			m_Calls.Add(call);
		}

		public void Invoke()
		{
			// A copy, so a listener may add or remove listeners while the event runs.
			foreach (UnityAction call in m_Calls.ToArray())
				call();
		}
	}
}

// Unity engine stand-in: UnityEvent and UnityAction, the callback lists of the UI controls.
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		readonly List<UnityAction> m_Calls = new List<UnityAction>();
		// The component holding this event; a copied component (Instantiate) gets its own copy of the event.
		internal object owner;

		internal T CopyFor<T>(object newOwner) where T : UnityEvent, new()
		{
			var e = new T { owner = newOwner };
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

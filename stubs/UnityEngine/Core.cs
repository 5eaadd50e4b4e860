// Unity engine stand-in: objects, game objects, components and behaviours, with the engine's life cycle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object
	{
		internal bool destroyed;
		string _name = "";
		public virtual string name { get { return _name; } set { _name = value; } }

		public static bool operator ==(Object a, Object b)
		{
			bool an = a is null || a.destroyed, bn = b is null || b.destroyed;
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !(o is null) && !o.destroyed; }
		public override bool Equals(object o) { return o is Object u ? this == u : o == null && !this; }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }
		internal Object CloneRaw() { return (Object)MemberwiseClone(); }

		public static T Instantiate<T>(T original) where T : Object { return (T)Engine.Instantiate(original, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Engine.Instantiate(original, t => { t.position = position; t.rotation = rotation; });
		}
		public static void Destroy(Object obj, float t = 0) { Engine.Destroy(obj, t); }
		public static Object[] FindObjectsOfType(Type type)
		{
			var found = new List<Object>();
			foreach (var g in Engine.Objects.Where(g => g.activeInHierarchy))
			{
				if (type.IsInstanceOfType(g)) found.Add(g);
				else found.AddRange(g.components.Where(c => type.IsInstanceOfType(c) && (!(c is Behaviour b) || b.enabled)));
			}
			var array = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++) array.SetValue(found[i], i);
			return (Object[])array;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		readonly Transform _transform;
		internal bool activeSelfValue = true, isPrefab;
		public string tag { get; set; } = "Untagged";
		public int layer { get; set; }

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			_transform = new Transform();
			_transform.owner = this;
			this.components.Add(_transform);
			Engine.Register(this);
			foreach (var t in components) AddComponent(t);
		}

		public Transform transform { get { return _transform; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeSelfValue; } }
		public bool activeInHierarchy
		{
			get { return !destroyed && activeSelfValue && !isPrefab && (_transform.parent is null || _transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (activeSelfValue == value) return;
			var subtree = _transform.Subtree().Select(t => t.gameObject).ToList();
			var before = subtree.Where(g => g.activeInHierarchy).ToList();
			activeSelfValue = value;
			if (Engine.building) return;
			foreach (var g in subtree)
			{
				bool was = before.Contains(g), now = g.activeInHierarchy;
				if (now && !was) g.Activated();
				else if (was && !now) g.Deactivated();
			}
		}

		internal void Activated()
		{
			var list = components.ToList();
			foreach (var c in list) if (!c.awoken && !c.destroyed) c.OnEngineAwake();
			foreach (var c in list)
			{
				if (c.destroyed || !activeInHierarchy) continue;
				if (!c.awoken)
				{
					c.awoken = true;
					if (c is MonoBehaviour m) Engine.Call(m, "Awake");
				}
				if (c is MonoBehaviour mb && mb.enabled && activeInHierarchy) Engine.Call(mb, "OnEnable");
			}
		}

		internal void Deactivated()
		{
			foreach (var c in components.ToList())
				if (c is MonoBehaviour m && m.awoken && m.enabled) Engine.Call(m, "OnDisable");
			Engine.StopCoroutinesOf(this);
		}

		public T GetComponent<T>() { foreach (var c in components) if (c is T t && !c.destroyed) return t; return default(T); }
		public T[] GetComponents<T>() { return components.Where(c => !c.destroyed).OfType<T>().ToArray(); }
		public T GetComponentInParent<T>()
		{
			for (var t = _transform; !(t is null); t = t.parent) { var c = t.gameObject.GetComponent<T>(); if (c != null) return c; }
			return default(T);
		}
		/// <summary>
		/// Searches the whole subtree, inactive game objects included, unlike Unity's
		/// GetComponentInChildren&lt;T&gt;(), which only returns components found on active game
		/// objects.
		/// </summary>
		public T GetComponentInChildren<T>()
		{
			foreach (var t in _transform.Subtree()) { var c = t.gameObject.GetComponent<T>(); if (c != null) return c; }
			return default(T);
		}
		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type, true);
			c.owner = this;
			components.Add(c);
			if (!Engine.building && activeInHierarchy)
			{
				c.OnEngineAwake();
				c.awoken = true;
				if (c is MonoBehaviour m)
				{
					Engine.Call(m, "Awake");
					if (m.enabled && activeInHierarchy) Engine.Call(m, "OnEnable");
				}
			}
			return c;
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		/// <summary>
		/// The options argument is ignored, so a message that no component takes passes silently,
		/// where Unity with RequireReceiver logs an error.
		/// </summary>
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			foreach (var m in components.OfType<MonoBehaviour>().ToList())
				if (!m.destroyed) Engine.Call(m, methodName, value, true);
		}

		/// <summary>
		/// Compares the whole name only, while Unity's GameObject.Find also accepts a path through
		/// the hierarchy with '/' between names.
		/// </summary>
		public static GameObject Find(string name) { return Engine.Objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy); }
		/// <summary>
		/// A tag that no active object carries gives null whether or not it is defined, whereas
		/// Unity throws for a tag missing from its tag list.
		/// </summary>
		public static GameObject FindWithTag(string tag) { return Engine.Objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy); }
	}

	public class Component : Object
	{
		internal GameObject owner;
		internal bool awoken, started;
		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public T GetComponent<T>() { return owner.GetComponent<T>(); }
		public void SendMessage(string methodName) { owner.SendMessage(methodName); }
		internal virtual void OnEngineAwake() { }
		internal virtual void OnEngineDestroy() { }
		// A copy made by Instantiate, after its references were pointed into the copy: state held in
		// objects of its own is copied here.
		internal virtual void OnEngineClone() { }
	}

	public class Behaviour : Component
	{
		bool _enabled = true;
		public bool enabled
		{
			get { return _enabled; }
			set
			{
				if (_enabled == value) return;
				_enabled = value;
				if (this is MonoBehaviour m && awoken && !destroyed && gameObject.activeInHierarchy && !Engine.building)
					Engine.Call(m, value ? "OnEnable" : "OnDisable");
			}
		}
		public bool isActiveAndEnabled { get { return _enabled && !destroyed && gameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>
		/// Writes straight to the console, where Unity's print logs through Debug.Log.
		/// </summary>
		public static void print(object message) { Console.WriteLine(message); }
		public void Invoke(string methodName, float time) { Engine.AddInvoke(this, methodName, time, -1); }
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.AddInvoke(this, methodName, time, repeatRate); }
		public void CancelInvoke() { Engine.invokes.RemoveAll(i => i.owner == (object)this); }
		public bool IsInvoking(string methodName) { return Engine.invokes.Any(i => i.owner == (object)this && i.method == methodName); }
		public void CancelInvoke(string methodName) { Engine.invokes.RemoveAll(i => i.owner == (object)this && i.method == methodName); }
		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			var m = Engine.FindMethod(GetType(), methodName, value == null ? 0 : 1);
			var c = m == null ? null : StartCoroutine((IEnumerator)m.Invoke(this, value == null ? null : new[] { value }));
			if (c != null) c.method = methodName;
			return c;
		}
		public void StopCoroutine(string methodName) { Engine.coroutines.RemoveAll(c => c.owner == this && c.method == methodName); }
	}

	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal string method;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal float resumeAt;
		internal int frame;
		internal Coroutine waitFor;
		internal bool done;
	}

	public static class Resources
	{
		/// <summary>
		/// Looks the path up among the prefabs the host registered by name, not among asset files;
		/// an unknown path gives null, as in Unity.
		/// </summary>
		public static Object Load(string path) { return Engine.prefabs.TryGetValue(path, out var p) ? p : null; }
	}

	public static class Application
	{
		public static string loadedLevelName { get { return Engine.SceneName; } }
		public static int loadedLevel { get { return Engine.SceneIndex; } }
		public static void LoadLevel(string name) { Engine.LoadScene(name); }
		public static void LoadLevel(int index) { Engine.LoadScene(index); }
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) { Engine.LoadScene(sceneName); }
	}
}

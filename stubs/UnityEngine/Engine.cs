// Unity engine stand-in: the host. Scenes and prefabs registered by the program that drives it,
// the frame loop, Instantiate and Destroy, invokes and coroutines on scaled time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal sealed class Invocation { internal MonoBehaviour owner; internal string method; internal float due, repeat; }

		static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		static string pending;
		internal static bool building;

		public static string SceneName { get; private set; } = "";
		public static int SceneIndex { get; private set; } = -1;
		/// <summary>Exceptions thrown by game code, which the engine logs and survives.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();
		public static IEnumerable<GameObject> Objects { get { return objects.Where(g => !g.destroyed).ToList(); } }

		public static void RegisterScene(string name, Action build) { scenes.Add(new KeyValuePair<string, Action>(name, build)); }
		public static void RegisterPrefab(string name, Func<GameObject> build)
		{
			building = true;
			try
			{
				var root = build();
				foreach (var t in root.transform.Subtree()) { t.gameObject.isPrefab = true; objects.Remove(t.gameObject); }
				prefabs[name] = root;
			}
			finally { building = false; }
		}
		public static void LoadScene(string name)
		{
			if (scenes.Any(s => s.Key == name)) pending = name;
			else Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
		}
		/// <summary>
		/// An index outside the registered scenes is ignored without any message, while Unity logs
		/// an error for a build index it can't load.
		/// </summary>
		public static void LoadScene(int index) { if (index >= 0 && index < scenes.Count) pending = scenes[index].Key; }

		public static void Reset()
		{
			foreach (var g in objects) g.destroyed = true;
			objects.Clear(); scenes.Clear(); prefabs.Clear(); invokes.Clear(); coroutines.Clear(); destroys.Clear(); Errors.Clear();
			PlayerPrefs.DeleteAll();
			Input.Clear();
			Simulation.Clear();
			pending = null; SceneName = ""; SceneIndex = -1;
			Time.time = Time.deltaTime = 0; Time.frameCount = 0; Time.timeScale = 1;
		}

		/// <summary>
		/// Unlike Unity's player loop, no FixedUpdate message is ever sent: Simulation is stepped
		/// once per frame, after LateUpdate, with that frame's scaled delta.
		/// </summary>
		public static void Frame(float dt)
		{
			Time.frameCount++;
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			if (pending != null) Load();
			Input.NextFrame();
			Simulation.BeforeUpdate();
			foreach (var m in Behaviours())
				if (!m.started && m.awoken && m.isActiveAndEnabled) { m.started = true; Call(m, "Start"); }
			foreach (var m in Behaviours()) if (m.started && m.isActiveAndEnabled) Call(m, "Update");
			RunInvokes();
			RunCoroutines();
			foreach (var m in Behaviours()) if (m.started && m.isActiveAndEnabled) Call(m, "LateUpdate");
			Simulation.Step(Time.deltaTime);
			foreach (var d in destroys.Where(d => d.Value <= Time.time).ToList()) { destroys.Remove(d); DestroyNow(d.Key); }
		}

		static List<MonoBehaviour> Behaviours() { return Objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList(); }

		static void Load()
		{
			string name = pending;
			pending = null;
			foreach (var g in objects.ToList()) if (g.transform.parent is null) DestroyNow(g);
			objects.Clear(); invokes.Clear(); coroutines.Clear(); destroys.Clear();
			Simulation.Clear();
			SceneName = name;
			SceneIndex = scenes.FindIndex(s => s.Key == name);
			building = true;
			try { scenes[SceneIndex].Value(); }
			finally { building = false; }
			foreach (var g in objects.ToList()) if (g.activeInHierarchy && g.components.Any(c => !c.awoken)) g.Activated();
		}

		internal static void Register(GameObject g) { objects.Add(g); }

		internal static Object Instantiate(Object original, Action<Transform> place)
		{
			var source = original is Component oc ? oc.gameObject : (GameObject)original;
			var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			var copy = CloneTree(source, null, map);
			copy.name = source.name + "(Clone)";
			place?.Invoke(copy.transform);
			foreach (var c in map.Values.OfType<Component>()) if (!(c is Transform)) { Remap(c, map); c.OnEngineClone(); }
			if (!building) foreach (var t in copy.transform.Subtree().ToList()) if (t.gameObject.activeInHierarchy) t.gameObject.Activated();
			return map[original];
		}

		static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			var g = new GameObject(src.name) { tag = src.tag, layer = src.layer };
			g.activeSelfValue = src.activeSelfValue;
			map[src] = g;
			map[src.transform] = g.transform;
			g.transform.parentValue = parent;
			parent?.children.Add(g.transform);
			g.transform.localPosition = src.transform.localPosition;
			g.transform.localRotation = src.transform.localRotation;
			g.transform.localScale = src.transform.localScale;
			foreach (var c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				var k = (Component)c.CloneRaw();
				k.owner = g; k.awoken = k.started = false;
				g.components.Add(k);
				map[c] = k;
			}
			foreach (var child in src.transform.children) CloneTree(child.gameObject, g.transform, map);
			return g;
		}

		static void Remap(Component c, Dictionary<Object, Object> map)
		{
			for (var type = c.GetType(); type != typeof(Component) && type != null; type = type.BaseType)
			{
				foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					var v = f.GetValue(c);
					if (v is Object o) { if (map.TryGetValue(o, out var n)) f.SetValue(c, n); }
					else if (v is Array a)
					{
						var b = (Array)a.Clone();
						for (int i = 0; i < b.Length; i++) if (b.GetValue(i) is Object e && map.TryGetValue(e, out var n)) b.SetValue(n, i);
						f.SetValue(c, b);
					}
					else if (v is IList l && v.GetType().IsGenericType)
					{
						var n = (IList)Activator.CreateInstance(v.GetType());
						foreach (var e in l) n.Add(e is Object eo && map.TryGetValue(eo, out var m) ? m : e);
						f.SetValue(c, n);
					}
					else if (v is IDictionary && v.GetType().IsGenericType) f.SetValue(c, Activator.CreateInstance(v.GetType(), v));
				}
			}
		}

		internal static void Destroy(Object obj, float t)
		{
			if (obj is null || obj.destroyed) return;
			destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject g)
			{
				if (g.activeInHierarchy) g.Deactivated();
				foreach (var t in g.transform.Subtree().Reverse().ToList())
				{
					foreach (var c in t.gameObject.components.ToList()) DestroyComponent(c, false);
					t.gameObject.destroyed = true;
					objects.Remove(t.gameObject);
				}
				g.transform.parentValue?.children.Remove(g.transform);
			}
			else if (obj is Component c) DestroyComponent(c, true);
			else obj.destroyed = true;
		}

		static void DestroyComponent(Component c, bool alone)
		{
			if (c.destroyed) return;
			if (alone && c is MonoBehaviour on && on.awoken && on.isActiveAndEnabled) Call(on, "OnDisable");
			if (c is MonoBehaviour m && m.awoken) Call(m, "OnDestroy");
			c.OnEngineDestroy();
			c.destroyed = true;
			if (alone) c.gameObject.components.Remove(c);
			invokes.RemoveAll(i => i.owner == (object)c);
			coroutines.RemoveAll(r => r.owner == (object)c);
		}

		internal static MethodInfo FindMethod(Type type, string name, int args)
		{
			if (methods.TryGetValue((type, name, args), out var found)) return found;
			for (var t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args);
			return methods[(type, name, args)] = found;
		}

		/// <summary>Calls a message by name; with a value, a one-argument method is preferred.</summary>
		internal static object Call(MonoBehaviour target, string name, object value = null, bool message = false)
		{
			var m = message ? FindMethod(target.GetType(), name, 1) ?? FindMethod(target.GetType(), name, 0) : FindMethod(target.GetType(), name, 0);
			if (m == null) return null;
			try
			{
				var result = m.Invoke(target, m.GetParameters().Length == 1 ? new[] { value } : null);
				if (result is IEnumerator routine) StartCoroutine(target, routine);
				return result;
			}
			catch (TargetInvocationException e)
			{
				// Unity reports such exceptions through Debug.LogException; here they are kept in
				// Errors and written to the console.
				Errors.Add(e.InnerException);
				Console.WriteLine("Exception in " + target.GetType().Name + "." + name + ": " + e.InnerException);
				return null;
			}
		}

		internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeat)
		{
			invokes.Add(new Invocation { owner = owner, method = method, due = Time.time + time, repeat = repeat });
		}

		static void RunInvokes()
		{
			foreach (var i in invokes.Where(i => i.due <= Time.time).ToList())
			{
				if (!invokes.Contains(i)) continue;
				if (i.repeat > 0) i.due += i.repeat; else invokes.Remove(i);
				if (!i.owner.destroyed) Call(i.owner, i.method);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var c = new Coroutine { owner = owner };
			c.stack.Push(routine);
			coroutines.Add(c);
			Advance(c);
			return c;
		}

		internal static void StopCoroutinesOf(GameObject g) { coroutines.RemoveAll(c => c.owner.gameObject == g); }

		static void RunCoroutines()
		{
			foreach (var c in coroutines.ToList())
			{
				if (!coroutines.Contains(c)) continue;
				if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { coroutines.Remove(c); continue; }
				bool ready = c.waitFor != null ? c.waitFor.done : c.frame < Time.frameCount && c.resumeAt <= Time.time;
				if (ready) Advance(c);
			}
		}

		static void Advance(Coroutine c)
		{
			c.waitFor = null;
			while (c.stack.Count > 0)
			{
				var top = c.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e)
				{
					Errors.Add(e);
					Console.WriteLine("Exception in coroutine of " + c.owner.GetType().Name + ": " + e);
					more = false;
					c.stack.Clear();
					break;
				}
				if (!more) { c.stack.Pop(); continue; }
				var y = top.Current;
				if (y is IEnumerator nested) { c.stack.Push(nested); continue; }
				c.frame = Time.frameCount;
				c.resumeAt = y is WaitForSeconds w ? Time.time + w.seconds : 0;
				if (y is Coroutine other && !other.done) c.waitFor = other;
				return;
			}
			c.done = true;
			coroutines.Remove(c);
		}
	}
}

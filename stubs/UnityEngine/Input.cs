// Unity engine stand-in: input read by the game; the Set... members are the host's, for the example to feed it.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
		public float pressure;
		public int tapCount;
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		static HashSet<KeyCode> now = new HashSet<KeyCode>(), before = new HashSet<KeyCode>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static readonly bool[] buttons = new bool[3], buttonsNow = new bool[3], buttonsBefore = new bool[3];
		static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition { get; private set; }
		public static bool multiTouchEnabled { get; set; }

		public static void SetKey(KeyCode key, bool down) { if (down) held.Add(key); else held.Remove(key); }
		public static void SetAxis(string axis, float value) { axes[axis] = value; }
		public static void SetMousePosition(Vector3 position) { mousePosition = position; }
		public static void SetMouseButton(int button, bool down) { buttons[button] = down; }
		public static void SetTouches(params Touch[] current) { touches = current; }

		internal static void NextFrame()
		{
			before = now;
			now = new HashSet<KeyCode>(held);
			for (int i = 0; i < 3; i++) { buttonsBefore[i] = buttonsNow[i]; buttonsNow[i] = buttons[i] || now.Contains(KeyCode.Mouse0 + i); }
		}
		internal static void Clear()
		{
			held.Clear(); now.Clear(); before.Clear(); axes.Clear(); touches = new Touch[0];
			for (int i = 0; i < 3; i++) buttons[i] = buttonsNow[i] = buttonsBefore[i] = false;
			mousePosition = Vector3.zero;
		}

		public static bool GetKey(KeyCode key) { return now.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return now.Contains(key) && !before.Contains(key); }
		public static bool anyKey { get { return now.Count > 0 || buttonsNow.Any(b => b); } }
		public static bool GetMouseButton(int button) { return buttonsNow[button]; }
		public static bool GetMouseButtonDown(int button) { return buttonsNow[button] && !buttonsBefore[button]; }
		public static bool GetMouseButtonUp(int button) { return !buttonsNow[button] && buttonsBefore[button]; }
		/// <summary>
		/// Arrow keys give exactly -1, 0 or 1 from the first frame they are held, with no gradual
		/// rise or fall, unlike Unity's default Horizontal and Vertical axes, which smooth keyboard
		/// input; a held arrow also takes precedence over a value set with SetAxis.
		/// </summary>
		public static float GetAxis(string axisName)
		{
			float keys = 0;
			if (axisName == "Horizontal") keys = (GetKey(KeyCode.RightArrow) ? 1 : 0) - (GetKey(KeyCode.LeftArrow) ? 1 : 0);
			if (axisName == "Vertical") keys = (GetKey(KeyCode.UpArrow) ? 1 : 0) - (GetKey(KeyCode.DownArrow) ? 1 : 0);
			return keys != 0 ? keys : axes.TryGetValue(axisName, out var v) ? v : 0;
		}
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
	}
}

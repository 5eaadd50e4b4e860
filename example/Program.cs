// The start: does the engine's part for the game's scripts. It registers the scenes (built in code),
// loads Menu, runs frames of 1/30 s, takes the player's commands from a file (or standard input) and
// prints what the screen shows.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// Durations become whole frames at 30 per second, so "wait 0.5" runs 15 frames.
	/// </summary>
	public const float FrameTime = 1f / 30;

	public static void Main(string[] args)
	{
		Start();
		// The first argument names a command file; without one, commands come from standard input
		// until it ends.
		using (var reader = args.Length > 0 ? new StreamReader(args[0]) : Console.In)
			Run(reader);
	}

	/// <summary>Registers the scenes and the prefabs and opens Menu.</summary>
	public static void Start()
	{
		Engine.Reset();
		Scenes.Register();
		Engine.LoadScene("Menu");
		// One frame runs before any command, so the first command meets Menu after a frame has
		// played.
		Frames(1);
	}

	public static void Run(TextReader reader)
	{
		string line;
		while ((line = reader.ReadLine()) != null) Command(line);
	}

	public static void Command(string line)
	{
		int hash = line.IndexOf('#');
		// Text after '#' is dropped and words split on any whitespace, so blank or comment-only
		// lines do nothing and print nothing.
		var words = (hash >= 0 ? line.Substring(0, hash) : line).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		Console.WriteLine("> " + string.Join(" ", words));
		switch (words[0])
		{
			case "wait": Seconds(Number(words, 1)); break;
			// A failing click handler is logged by Event and the frame still runs.
			case "click": Event(words[0] + " " + words[1], () => Click(words[1])); Frames(1); break;
			case "down":
			case "up": Event(words[0] + " " + words[1], () => Controls.Hold(words[1], words[0] == "down")); Frames(1); break;
			case "key":
				// "key LeftShift+W 0.5" holds both keys for 15 frames, then releases them. Key
				// names must match KeyCode exactly, since this Parse overload is case-sensitive.
				var keys = words[1].Split('+').Select(k => (KeyCode)Enum.Parse(typeof(KeyCode), k)).ToList(); // KEY or KEY+KEY...
				keys.ForEach(k => Input.SetKey(k, true));
				if (words.Length > 2) Seconds(Number(words, 2)); else Frames(1);
				keys.ForEach(k => Input.SetKey(k, false));
				break;
			case "axis":
				// "axis Mouse X 2" becomes "axis", "Mouse X", "2", so the value and duration sit
				// at the same positions as for other axes.
				if (words[1] == "Mouse") words = new[] { "axis", "Mouse " + words[2] }.Concat(words.Skip(3)).ToArray(); // Mouse X, Mouse Y, Mouse ScrollWheel
				Input.SetAxis(words[1], Number(words, 2));
				// The axis returns to 0 only when a duration is given; otherwise it keeps its
				// value after the frame.
				if (words.Length > 3) { Seconds(Number(words, 3)); Input.SetAxis(words[1], 0); }
				else Frames(1);
				break;
			case "mouse":
				Input.SetMousePosition(new Vector3(Number(words, 1), Number(words, 2), 0));
				// An optional fourth word sets mouse button 0: "down" presses it, any other word
				// releases it.
				if (words.Length > 3) Input.SetMouseButton(0, words[3] == "down");
				Frames(1);
				break;
			case "touch":
				var phase = (TouchPhase)Enum.Parse(typeof(TouchPhase), words[3], true);
				Input.SetTouches(new Touch { fingerId = 0, position = new Vector2(Number(words, 1), Number(words, 2)), phase = phase, pressure = 1, tapCount = 1 });
				Frames(1);
				// After an Ended touch, the touch list is emptied so the touch does not carry into
				// later frames.
				if (phase == TouchPhase.Ended) Input.SetTouches();
				break;
			case "load": Engine.LoadScene(words[1]); Frames(1); break;
			case "screen": Screen(); break;
			case "show": Show(words[1]); break;
			case "prefs": foreach (var p in PlayerPrefs.All) Console.WriteLine("  " + p.Key + " = " + p.Value); break;
			default: Console.WriteLine("unknown command: " + words[0]); break;
		}
	}

	static float Number(string[] words, int i) { return float.Parse(words[i], CultureInfo.InvariantCulture); }

	/// <summary>
	/// Rounds to the nearest frame, with at least one: 1 s gives 30 frames, and 0.01 s gives 0.3,
	/// which rounds to 0 and becomes 1.
	/// </summary>
	public static void Seconds(float s) { Frames(Mathf.Max(1, Mathf.RoundToInt(s / FrameTime))); }

	public static void Frames(int n)
	{
		for (int i = 0; i < n; i++)
		{
			string before = Engine.SceneName;
			Engine.Frame(FrameTime);
			// Scene changes are found by comparing names around each frame, so reloading the scene
			// already open prints nothing.
			if (Engine.SceneName != before) Console.WriteLine("[scene " + Engine.SceneName + "]");
		}
	}

	/// <summary>Runs a UI event as the engine's event system does: an exception thrown by game code is logged and play goes on.</summary>
	static void Event(string name, Action handler)
	{
		// Exceptions are recorded in Engine.Errors and printed instead of ending the run.
		try { handler(); }
		catch (Exception e)
		{
			Engine.Errors.Add(e);
			Console.WriteLine("Exception in " + name + ": " + e);
		}
	}

	static void Click(string name)
	{
		// Only the first active object with that name that carries an enabled, interactable Button
		// is clicked. Same-named objects without one are skipped.
		var button = Engine.Objects.Where(g => g.name == name && g.activeInHierarchy)
			.Select(g => g.GetComponent<Button>()).FirstOrDefault(b => b != null && b.enabled && b.interactable);
		if (button == null) Console.WriteLine(name + " is not on screen");
		else button.onClick.Invoke();
	}

	static void Screen()
	{
		Console.WriteLine("scene " + Engine.SceneName);
		foreach (var g in Engine.Objects.Where(g => g.activeInHierarchy))
		{
			// UI text newlines are escaped so each text fits on one line.
			foreach (var t in g.GetComponents<Text>()) if (t.enabled) Console.WriteLine("  text " + g.name + ": " + t.text.Replace("\n", "\\n"));
			foreach (var t in g.GetComponents<GUIText>()) if (t.enabled) Console.WriteLine("  text " + g.name + ": " + t.text);
			// Images are listed only while partly filled, with a fill below 1.
			foreach (var i in g.GetComponents<Image>()) if (i.enabled && i.fillAmount < 1) Console.WriteLine("  image " + g.name + ": fill " + i.fillAmount.ToString("0.00", CultureInfo.InvariantCulture));
			foreach (var b in g.GetComponents<Button>()) if (b.enabled) Console.WriteLine("  button " + g.name + (b.interactable ? "" : " (not pressable)"));
		}
	}

	static void Show(string name)
	{
		// An active object with the name is preferred; otherwise an inactive one is used, so
		// hidden objects can still be shown.
		var g = Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy) ?? Engine.Objects.FirstOrDefault(o => o.name == name);
		if (g == null) { Console.WriteLine(name + ": no such object"); return; }
		// Takes the first public instance int or float field whose name contains "Health" but not
		// "Main". On a hit robot this gives "personHealth 75", not MainHealth.
		var health = g.GetComponents<MonoBehaviour>().SelectMany(c => c.GetType().GetFields()
			.Where(f => f.Name.Contains("Health") && !f.Name.Contains("Main") && (f.FieldType == typeof(int) || f.FieldType == typeof(float)) && !f.IsStatic)
			.Select(f => f.Name + " " + f.GetValue(c))).FirstOrDefault();
		Console.WriteLine(name + ": " + (g.activeInHierarchy ? "shown" : "hidden") + ", tag " + g.tag + ", layer " + g.layer
			+ ", at " + g.transform.position + (health != null ? ", " + health : ""));
	}
}

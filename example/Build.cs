// Small helpers that build scene objects in code, as a designer would lay them out; art is left blank.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Build
{
	public static GameObject Obj(string name, Transform parent = null, Vector3 position = default(Vector3), bool shown = true)
	{
		var g = new GameObject(name);
		if (parent != null) g.transform.SetParent(parent, false);
		g.transform.localPosition = position;
		g.SetActive(shown);
		return g;
	}

	public static T Add<T>(string name, Transform parent = null, Vector3 position = default(Vector3)) where T : Component
	{
		return Obj(name, parent, position).AddComponent<T>();
	}

	public static Text Label(string name, Transform parent, string text = "")
	{
		var t = Add<Text>(name, parent);
		t.text = text;
		return t;
	}

	public static Image Picture(string name, Transform parent, float fill = 1)
	{
		var i = Add<Image>(name, parent);
		i.fillAmount = fill;
		return i;
	}

	/// <summary>A UI button whose onClick runs the designer's listener.</summary>
	public static Button Button(string name, Transform parent, UnityAction onClick)
	{
		var b = Add<Button>(name, parent);
		if (onClick != null) b.onClick.AddListener(onClick);
		return b;
	}

	/// <summary>A button wired to a handler that takes the button's own object, as the menu's buttons are.</summary>
	public static Button Button(string name, Transform parent, Action<GameObject> onClick)
	{
		var b = Add<Button>(name, parent);
		b.onClick.AddListener(() => onClick(b.gameObject));
		return b;
	}

	public static Sprite Sprite(string name) { return new Sprite(name); }

	public static AudioSource Sound(GameObject g, float length = 1)
	{
		var a = g.AddComponent<AudioSource>();
		a.clip = new AudioClip(g.name, length);
		return a;
	}

	public static BoxCollider Box(GameObject g, Vector3 size, bool trigger = false)
	{
		var c = g.AddComponent<BoxCollider>();
		c.size = size;
		c.isTrigger = trigger;
		return c;
	}
}

/// <summary>Hold controls (the fire button's pointer down and up), as an event trigger would wire them.</summary>
public static class Controls
{
	static readonly Dictionary<GameObject, Action<bool>> holds = new Dictionary<GameObject, Action<bool>>();

	public static void Add(GameObject control, Action down, Action up) { holds[control] = d => (d ? down : up)?.Invoke(); }

	public static void Hold(string name, bool down)
	{
		var g = Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		if (g == null) { Console.WriteLine(name + " is not on screen"); return; }
		if (holds.TryGetValue(g, out var hold)) { hold(down); return; }
		var element = g.GetComponent<GUIElement>();
		if (element == null) { Console.WriteLine(name + " cannot be held"); return; }
		Input.SetMousePosition(element.GetScreenRect().center);
		Input.SetMouseButton(0, down);
	}
}

// Stand-in for the cross-platform input package: the engine's axes, and virtual buttons that
// on-screen controls press and release by name.
using System.Collections.Generic;
using UnityEngine;

public static class CrossPlatformInput
{
	static readonly Dictionary<string, VirtualButton> buttons = new Dictionary<string, VirtualButton>();

	public static float GetAxis(string name)
	{
		return Input.GetAxis(name);
	}

	public static bool GetButtonDown(string name)
	{
		VirtualButton b;
		if (buttons.TryGetValue(name, out b) && b.GetButtonDown)
		{
			return true;
		}
		return name == "Jump" && Input.GetKeyDown(KeyCode.Space);
	}

	public static bool GetButton(string name)
	{
		VirtualButton b;
		if (buttons.TryGetValue(name, out b) && b.GetButton)
		{
			return true;
		}
		return name == "Jump" && Input.GetKey(KeyCode.Space);
	}

	public class VirtualButton
	{
		public string name { get; private set; }
		bool pressed;
		int pressedFrame = -10, reportedFrame = -10;

		public VirtualButton(string name, bool pairWithInputManager)
		{
			this.name = name;
			buttons[name] = this;
		}

		public void Pressed()
		{
			if (pressed)
			{
				return;
			}
			pressed = true;
			pressedFrame = Time.frameCount;
			reportedFrame = -10;
		}

		public void Released()
		{
			pressed = false;
		}

		public void Remove()
		{
			VirtualButton b;
			if (buttons.TryGetValue(name, out b) && b == this)
			{
				buttons.Remove(name);
			}
		}

		public bool GetButton
		{
			get { return pressed; }
		}

		// A press counts as "down" for one frame: the frame it happened in, or the next one when
		// the scripts that ask had already run before the press in its own frame.
		public bool GetButtonDown
		{
			get
			{
				int f = Time.frameCount;
				if (reportedFrame == f)
				{
					return true;
				}
				if (reportedFrame < pressedFrame && f - pressedFrame <= 1)
				{
					reportedFrame = f;
					return true;
				}
				return false;
			}
		}
	}
}

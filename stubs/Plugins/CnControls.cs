// Stand-in for the CnControls on-screen controls package: the stick and the keys land on the
// engine's input axes, so the input manager reads those.
using UnityEngine;

namespace CnControls
{
	public static class CnInputManager
	{
		public static float GetAxis(string axisName)
		{
			return Input.GetAxis(axisName);
		}
	}

	public class SimpleJoystick : MonoBehaviour
	{
		// Set by the game while the fire button is held.
		public static bool Isdraging;
	}
}

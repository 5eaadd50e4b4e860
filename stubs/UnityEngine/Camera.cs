// Unity engine stand-in: cameras with a plain orthographic mapping onto a 1280 x 720 pixel screen.
using System;

namespace UnityEngine
{
	// The screen is 1280 x 720 pixels; the camera's viewport rect picks its part of it. One pixel is
	// orthographicSize * 2 / pixelHeight world units. A screen point lies on the camera's plane
	// (through its position, across its right and up), offset from the viewport's centre; rays go along its forward.
	public class Camera : Behaviour
	{
		public const int ScreenWidth = 1280, ScreenHeight = 720;
		public float orthographicSize { get; set; } = 5f;
		public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);
		public Rect pixelRect { get { Rect r = rect; return new Rect(r.x * ScreenWidth, r.y * ScreenHeight, r.width * ScreenWidth, r.height * ScreenHeight); } }

		// The first shown, enabled camera tagged MainCamera.
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.Objects)
				{
					if (go == null || !go.activeInHierarchy || go.tag != "MainCamera") continue;
					foreach (Camera c in go.GetComponents<Camera>())
						if (c != null && c.enabled) return c;
				}
				return null;
			}
		}

		float Unit { get { Rect r = pixelRect; return r.height > 0f ? orthographicSize * 2f / r.height : 1f; } }

		public Ray ScreenPointToRay(Vector3 position)
		{
			Rect r = pixelRect;
			float u = Unit, ox = (position.x - (r.x + r.width / 2f)) * u, oy = (position.y - (r.y + r.height / 2f)) * u;
			Transform t = transform;
			return new Ray(t.position + t.right * ox + t.up * oy, t.forward);
		}

		// z is the distance in front of the camera, along its forward.
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Rect r = pixelRect;
			Transform t = transform;
			Vector3 d = position - t.position;
			float u = Unit;
			return new Vector3(r.x + r.width / 2f + Dot(d, t.right) / u, r.y + r.height / 2f + Dot(d, t.up) / u, Dot(d, t.forward));
		}

		public Vector3 ViewportToScreenPoint(Vector3 position)
		{
			Rect r = pixelRect;
			return new Vector3(r.x + position.x * r.width, r.y + position.y * r.height, position.z);
		}

		static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
	}
}

// Unity engine stand-in: the legacy GUI elements (GUIElement, GUITexture, GUIText) placed on the screen.
namespace UnityEngine
{
	public class GUIElement : Behaviour
	{
		// Stand-in: where the element lies on the screen, in pixels from the bottom-left corner; the host sets it.
		public Rect screenRect;

		public Rect GetScreenRect()
		{
			return screenRect;
		}

		// The rectangle within the camera's view, measured from the view's bottom-left corner.
		public Rect GetScreenRect(Camera camera)
		{
			if (camera == null)
				return screenRect;
			Vector3 origin = camera.ViewportToScreenPoint(Vector3.zero);
			return new Rect(screenRect.x - origin.x, screenRect.y - origin.y, screenRect.width, screenRect.height);
		}
	}

	public class GUITexture : GUIElement
	{
		public Texture texture;
	}

	public class GUIText : GUIElement
	{
		public string text = "";
	}
}

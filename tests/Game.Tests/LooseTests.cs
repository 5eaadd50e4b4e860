using System.Reflection;
using CnControls;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LooseTests
{
	static Transform Find(string name) { return GameObject.Find(name).transform; }

	// W and E move the camera, the middle mouse pans the target, with Alt orbits, the wheel and Alt+Ctrl
	// zoom, the right mouse looks (free-look starts from yaw 180, so the camera turns round).
	[Fact]
	public void FlyCameraMovesPansOrbitsZoomsAndLooks()
	{
		Play.Run("load Loose\nkey W 1\nkey E 0.5\naxis Mouse X 1\nkey Mouse2 0.5\n");
		Assert.Equal(new Vector3(0, 3, -4).ToString(), Find("Camera").position.ToString());
		Assert.Equal(-4.5f, Find("Target").position.x, 1);
		Play.Run("load Loose\naxis Mouse X 1\nkey LeftAlt+Mouse2 0.5\n");
		Assert.True(Find("Camera").eulerAngles.y > 1);
		var distance = typeof(FlyCamera).GetField("desiredDistance", BindingFlags.NonPublic | BindingFlags.Instance);
		Play.Run("load Loose\naxis Mouse ScrollWheel 0.1 0.1\n");
		float wheel = (float)distance.GetValue(Find("Camera").GetComponent<FlyCamera>());
		Assert.True(wheel < 5);
		Assert.True(Find("Camera").position.z > -9.9f);
		Play.Run("load Loose\naxis Mouse Y 1\nkey LeftAlt+LeftControl+Mouse2 0.1\n");
		Assert.True((float)distance.GetValue(Find("Camera").GetComponent<FlyCamera>()) < 5);
		Assert.True(Find("Camera").position.z > -9.9f);
		Play.Run("load Loose\nkey Mouse1 0.5\n");
		Assert.True(Find("Camera").forward.z < -0.9f);
	}

	// A touch on the board moves the marker to the hit point and shows count, finger and pressure; a touch
	// off the board changes nothing; a mouse press on it reaches TouchTestDallelix.
	[Fact]
	public void TouchOnTheBoardMovesTheMarker()
	{
		var output = Play.Run("load Loose\ntouch 740 460 began\ntouch 740 460 ended\nscreen\ntouch 100 100 began\ntouch 100 100 ended\nmouse 640 360 down\n");
		Assert.Contains("text TouchInfo: 1 :: 0 ::: 1", output);
		Assert.Contains("User tapped on game object Board", output);
		Assert.Equal("(1.4, 1.4, -8.5)", Find("Marker").position.ToString());
		Assert.Contains("aa ", output);
	}

	// The WalkNew trigger fires 2 s after start, not before.
	[Fact]
	public void TestanimFiresWalkNewAfterTwoSeconds()
	{
		Play.Run("load Loose\nwait 1.8\n");
		Assert.False(Find("Walker").GetComponent<Animator>().GetBool("WalkNew"));
		Assert.Contains("hello", Play.Run("load Loose\nwait 2.1\n"));
		Assert.True(Find("Walker").GetComponent<Animator>().GetBool("WalkNew"));
	}

	// Gradient colours the graphic from EndColor (black) at the bottom to StartColor (white) at the top, or
	// left to right; EmptyGraphic draws no vertex but takes a touch over its rect.
	[Fact]
	public void GradientColoursTheMeshAndEmptyGraphicDrawsNothing()
	{
		Play.Run("load Loose\n");
		var image = Find("Gradient").GetComponent<Image>();
		var v = new UIVertex();
		image.mesh.PopulateUIVertex(ref v, 0);	// bottom left
		Assert.Equal("RGBA(0, 0, 0, 255)", v.color.ToString());
		image.mesh.PopulateUIVertex(ref v, 1);	// top left
		Assert.Equal("RGBA(255, 255, 255, 255)", v.color.ToString());
		Find("Gradient").GetComponent<Gradient>().GradientType = Gradient.Type.Horizontal;
		image.Redraw().PopulateUIVertex(ref v, 1);
		Assert.Equal("RGBA(0, 0, 0, 255)", v.color.ToString());
		var empty = Find("TouchArea").GetComponent<EmptyGraphic>();
		Assert.Equal(0, empty.mesh.currentVertCount);
		Assert.True(empty.HitTest(new Vector2(10, 10)));
	}
}

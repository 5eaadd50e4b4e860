// The example's own small scene for the loose components: the fly camera, the touch tests,
// Testanim and the UI effects.
using CnControls;
using UnityEngine;
using UnityEngine.UI;
using static Build;

public static class LooseScene
{
	public static void Build()
	{
		var cam = Add<Camera>("Camera", null, new Vector3(0, 0, -10));
		cam.tag = "MainCamera";
		cam.gameObject.AddComponent<FlyCamera>().target = Obj("Target", null, new Vector3(0, 0, -5)).transform;
		var board = Obj("Board");
		Box(board, new Vector3(6, 6, 1));
		var touch = board.AddComponent<TouchTest>();
		touch.MTxt = Label("Title", null, "Touch the board");
		touch.M2Txt = Label("TouchInfo", null);
		touch.aa = board.AddComponent<TouchTestDallelix>().aa = Obj("Marker", null, new Vector3(0, 0, -8.5f));
		Add<Testanim>("Walker").gameObject.AddComponent<Animator>();
		Picture("Gradient", null).gameObject.AddComponent<Gradient>();
		Add<EmptyGraphic>("TouchArea");
	}
}

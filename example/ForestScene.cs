// The forest: DinoCtrl_F steers dino 0 along a line of trees and animals, DinoCollider_F scores them
// against ForestTaskScript's targets; a Jump button jumps and a touch button presses the virtual Jump.
using UnityEngine;
using static Build;

public static class ForestScene
{
	public static void Build()
	{
		Add<AdManager>("AdManager");
		var tasks = Add<ForestTaskScript>("ForestTasks");
		tasks.Count_Tree = 2;
		tasks.Count_Stag = tasks.Count_Zebra = tasks.Count_Prasaaurolophs = 1;
		var dino = Add<DinoCtrl_F>("Dino");
		dino.gameObject.AddComponent<Rigidbody>().mass = 300;
		dino.MyDino = new[] { Obj("Dino0", dino.transform, Vector3.zero, false) };
		dino.MyDino[0].AddComponent<Animation>();
		var body = Obj("DinoBody", dino.transform, Vector3.up);
		Box(body, new Vector3(2, 2, 2));
		var score = Add<GUIText>("Score");
		score.text = "0";
		body.AddComponent<DinoCollider_F>().Text_ScoreInGame = score;
		// Ahead of the dino (+x): three trees (two to fell), a stag and a zebra with bodies, a parasaurolophus without.
		string[] names = { "Tree1", "Tree2", "Tree3", "Stag", "Zebra", "Parasaurolophus" };
		string[] tags = { "Tree", "Tree", "Tree", "Stag", "Zebra", "DinoChild2" };
		for (int i = 0; i < names.Length; i++)
		{
			var thing = Obj(names[i], null, new Vector3(5 + 5 * i, 1, 0));
			thing.tag = tags[i];
			Box(thing, new Vector3(1, 2, 1));
			if (i == 3 || i == 4) thing.AddComponent<Rigidbody>().mass = 100;
		}
		Button("Jump", null, dino.JumpFromButton);
		var jump = Add<GUITexture>("JumpBtn");
		jump.screenRect = new Rect(1120, 40, 120, 120);
		jump.gameObject.AddComponent<ButtonB>().buttonName = "Jump";
	}
}

using UnityEngine;
using Xunit;

public class ForestTests
{
	// Running down the line fells the trees and knocks the animals, each scoring once, until every target is met.
	[Fact]
	public void RampageScoresTreesAndAnimalsUntilTheTargetsAreMet()
	{
		var output = Play.Run("load Forest_Final\nkey UpArrow 1\nscreen\n");
		Assert.Contains("text Score: 65", output);	// three trees 5 each, the stag 50
		Assert.False(DinoCollider_F.myScript.Is_LeveComplete);
		Assert.Equal("SecondHit", GameObject.Find("Stag").tag);
		output = Play.Run("load Forest_Final\nkey UpArrow 2\nscreen\nkey DownArrow 3\nscreen\n");
		Assert.Contains("Level Complete", output);
		Assert.True(DinoCollider_F.myScript.Is_LeveComplete);
		Assert.Equal(3, DinoCollider_F.myScript.Count_Tree);
		Assert.Equal(5, ForestTaskScript.myScript.TargetCountDone);	// the third tree is over its target of 2
		// Walking back over the zebra, already hit and retagged, scores nothing more.
		Assert.Equal(2, output.Split("text Score: 265").Length - 1);
		Assert.Equal(1, DinoCollider_F.myScript.Count_Zebra);
	}

	// The arrows run (walk and run at once), the stick walks, Space, the Jump button and the touch button's
	// virtual Jump jump; once landed, walking changes the clip again.
	[Fact]
	public void DinoRunsWalksTurnsAndJumps()
	{
		Play.Run("load Forest_Final\nkey UpArrow 0.5\naxis Vertical 0.5 1\nkey Space\nwait 0.5\n");
		var dino = GameObject.Find("Dino").transform;
		Assert.Equal(10 + 3.75f, dino.position.x, 1);
		Assert.True(dino.position.y > 3);
		Play.Run("load Forest_Final\nkey RightArrow 1\naxis Vertical 0.5 1\n");
		Assert.Equal(40, GameObject.Find("Dino").transform.eulerAngles.y, 0);
		Assert.Equal(2.9f, GameObject.Find("Dino").transform.position.x, 1);	// 3.75 along its heading
		Assert.Equal(-2.4f, GameObject.Find("Dino").transform.position.z, 1);
		Play.Run("load Forest_Final\nkey DownArrow 0.5\naxis Vertical 0.5 0.5\n");
		Assert.Equal(1, GameObject.Find("Dino0").GetComponent<Animation>()["WalkNew"].speed);	// walking forward again plays forward
		Play.Run("load Forest_Final\nclick Jump\nwait 0.5\n");
		Assert.True(GameObject.Find("Dino").transform.position.y > 3);
		Play.Run("load Forest_Final\ndown JumpBtn\nup JumpBtn\nwait 0.5\n");
		Assert.True(GameObject.Find("Dino").transform.position.y > 3);
		Play.More("wait 1\nkey UpArrow 0.3\n");
		Assert.Equal("RunNew", GameObject.Find("Dino0").GetComponent<Animation>().lastPlayed);
	}
}

using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The rules of the level's clock (GameTimerHandler) and robots (Robot_AI), in the example's level scene.
public class RulesTests
{
	static GameTimerHandler Clock { get { return GameTimerHandler.myScript; } }

	[Fact]
	public void ClockHoldsBeforePlayFailsOnceAndStandsWhenComplete()
	{
		LevelTests.Level(1, "wait 2\n");
		Assert.Equal(70, Clock.mf_LevelCompleteTimer);
		Play.More("click Play\n");
		Clock.mf_LevelCompleteTimer = 1;
		// Once the fail page has closed the continue offer, the stopped clock does not open it again.
		var o = Play.More("wait 1.2\nclick CloseTimePop\nwait 3\nscreen");
		Assert.True(Clock.Is_LevelFail);
		Assert.Contains("text Failed: Level Failed", o);
		Assert.Contains("text Time: 00 : 00", o);
		Assert.Null(GameObject.Find("ContinuePopup"));
		LevelTests.Level(1, "click Play\nkey UpArrow 9\n");
		Assert.True(DinoCollider.Is_LeveComplete);
		float left = Clock.mf_LevelCompleteTimer;
		Play.More("wait 2\n");
		Assert.Equal(left, Clock.mf_LevelCompleteTimer);
	}

	[Fact]
	public void RobotDiesOnceAndCountsWithinItsTarget()
	{
		LevelTests.Level(3, "click Play\n");
		var robots = Object.FindObjectsOfType(typeof(Robot_AI)).Cast<Robot_AI>().ToArray();
		int done = CityTaskScript.myScript.TargetCountDone;
		robots[0].RecieveDamage(20);
		robots[0].RecieveDamage(20);
		Assert.Equal(1, DinoCollider.Count_Robots);
		Assert.Equal(done + 1, CityTaskScript.myScript.TargetCountDone);
		Assert.Equal(50, DinoCollider.myScript.ScoreInGame);
		Assert.Equal("SecondHit", robots[0].tag);
		Assert.Equal("Task Completed", GameObject.Find("Task2").GetComponent<Text>().text);
		// Past the level's one robot: counted, but no target progress.
		robots[1].RecieveDamage(20);
		Assert.Equal(2, DinoCollider.Count_Robots);
		Assert.Equal(done + 1, CityTaskScript.myScript.TargetCountDone);
		Play.More("wait 3.1\n");
		Assert.False(robots[0].gameObject.activeSelf);
		// Level 7 counts its robots on the first row, and the kill ticks it.
		LevelTests.Level(7, "click Play\n");
		done = CityTaskScript.myScript.TargetCountDone;
		((Robot_AI)Object.FindObjectsOfType(typeof(Robot_AI))[0]).RecieveDamage(20);
		Assert.Equal(done + 1, CityTaskScript.myScript.TargetCountDone);
		Assert.Equal("Target 1: 1/2", GameObject.Find("Task1").GetComponent<Text>().text);
	}
}

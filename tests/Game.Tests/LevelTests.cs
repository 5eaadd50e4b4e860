using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The level's jobs in Ingame_BK, played with a player's commands.
public class LevelTests
{
	// Level 1 opened from the menu, as a player does.
	const string FromMenu = "wait 1.2\nclick MenuPlay\nwait 1.2\nclick DinoPlay\nwait 1.2\nclick Level1\nwait 0.2\n";

	// Opens level n as the menu leaves it (saved, unlocked, dino 0) and plays the commands.
	internal static string Level(int n, string commands)
	{
		MenuScript.TaskTextt = new string[4];
		Play.Run("");
		PlayerPrefs.SetInt("UnLckLevels1", n);
		PlayerPrefs.SetInt("Current1Level", n);
		PlayerPrefs.SetInt("SelectedDino", 0);
		return More("load Ingame_BK\n" + commands);
	}

	static string More(string commands) { return Play.More(commands); }

	static GameObject Find(string name) { return GameObject.Find(name); }
	static string Text(string name) { return Find(name).GetComponent<Text>().text; }
	static Vector3 At(string name) { return Find(name).transform.position; }
	static float Health { get { return DinoController.myScript.MainDino_player.DinoHealth; } }

	[Fact]
	public void MissionPageShowsTargetsAndPlayStarts()
	{
		MenuScript.TaskTextt = new string[4];
		var o = Play.Run(FromMenu + "screen\nclick Play\nwait 2\nscreen").Split("> screen");
		Assert.Contains("text MissionTime: Complete the Targets with in  <color=#FF0000FF> 01 : 10</color> minutes", o[1]);
		Assert.Contains("text Mission1: Target 1", o[1]);
		Assert.Contains("text TargetCount: Target   \\n0 / 2", o[1]);
		Assert.Contains("text Time: 01 : 10", o[1]);
		Assert.Contains("text Time: 01 : 08", o[2]);
		Assert.Equal("Soldier", Find("TaskRow1").transform.GetChild(0).GetComponent<Image>().sprite.name);
		Assert.Null(Find("TaskRow2"));
		Assert.True(LevelMissionpage.gameStarted && Find("MissionPage") == null);
		Assert.Equal(Vector3.zero, At("Dino0"));
		Assert.Equal(9, Engine.Objects.Count(g => g.name == "Soldier(Clone)"));
		// Where the menu filled the mission texts, the rows show them.
		MenuScript.TaskTextt = new[] { "Kill 4 Soldiers", "Destroy 1 Robot", "", "" };
		PlayerPrefs.SetInt("Current1Level", 3);
		Assert.Contains("text Mission2: Destroy 1 Robot", More("load Ingame_BK\nscreen"));
		// Levels 11 and 14 count their robots on the third row.
		foreach (int n in new[] { 11, 14 })
		{
			Level(n, "");
			Assert.Equal("Robot", Find("TaskRow3").transform.GetChild(0).GetComponent<Image>().sprite.name);
			Assert.Equal(Find("TaskRow3"), CityTaskScript.myScript.TickObj_Robots);
		}
	}

	[Fact]
	public void WalkRunBackTurnJumpAndCamera()
	{
		Level(1, "click Play\naxis Vertical 0.5 1\n");
		Assert.Equal(9, At("Dino").x, 1);
		Assert.True(Find("FootStep").GetComponent<AudioSource>().isPlaying);
		More("axis Vertical 0.9 1\nkey UpArrow 0.5\n");
		Assert.Equal(9 + 13.5f + 12, At("Dino").x, 1);	// the arrow walks and runs at once
		var clip = Find("Dino0").GetComponent<Animation>();
		Assert.Equal("RunNew", clip.lastPlayed);
		More("key DownArrow 1\nkey LeftArrow 1\n");
		Assert.Equal(9 + 13.5f + 12 - 5, At("Dino").x, 1);
		Assert.Equal(300, Find("Dino").transform.eulerAngles.y, 0);
		More("axis Vertical 0.5 1\n");
		Assert.Equal(9 + 13.5f + 12 - 5 + 4.5f, At("Dino").x, 1);	// along the heading it has turned to
		More("wait 0.2\n");
		Assert.Equal("IdleNew", clip.lastPlayed);
		More("key Space\nwait 0.3\nkey Space\nwait 0.2\n");
		Assert.InRange(At("Dino").y, 3, 4.5f);	// the second press within the second does not jump
		More("wait 3\nclick Jump\nwait 0.5\n");
		Assert.InRange(At("Dino").y, 3, 4.5f);
		More("wait 3\nclick Camera\nwait 1.1\n");
		Assert.True(Vector3.Distance(At("CamPos1"), At("GameCamera")) < 0.01f);
		More("axis CameraX 1 1\n");
		Assert.Equal(15, Find("CameraPivot").transform.localEulerAngles.y, 0);
		More("down TouchJump\n");
		Assert.True(CrossPlatformInput.GetButton("Jump"));
		More("up TouchJump\nwait 0.5\n");
		Assert.False(CrossPlatformInput.GetButton("Jump"));
		Assert.InRange(At("Dino").y, 3, 4.5f);
	}

	[Fact]
	public void PropsScoreOnceEach()
	{
		var o = Level(1, "click Play\nkey RightArrow 1.5\naxis Vertical 0.5 3.3\nscreen\naxis Vertical 0.5 4.9\nscreen\n"
			+ "axis Vertical -0.5 2\naxis Vertical 0.5 1\nscreen\naxis Vertical 0.5 2.6\n").Split("> screen");
		Assert.Single(o[1].Split('\n'), l => l.EndsWith("TextUp(Clone): +5"));	// the palm tree's score shows once
		// Light 10, palm 5, big tree 7, van 30, man 50, dumpster 60; backing into the dumpster again scores nothing.
		Assert.Contains("text Damage: Damage   162", o[2]);
		Assert.Contains("text Damage: Damage   162", o[3]);
		Assert.Equal(75, Health);	// the hydrant blasted
		Assert.Equal("SecondHit", Find("Fan").tag);
		Assert.True(At("StreetLight").z < -40 && Math.Abs(At("StreetLight").x) < 0.1f);	// knocked the way the dino faces
		Assert.Null(Find("Man"));
		Assert.Null(Find("Hydrant"));
		More("axis Vertical 0.5 4\n");
		Assert.Equal(100, Health);	// the breath heals 60, up to full
		Assert.Equal("Damage   432", Text("Damage"));	// bus station 60, fan 50, hydrant 10, cow 100, stag 50
		Assert.Equal(432, PlayerPrefs.GetInt("LevelScore"));
		Assert.True(Find("Cow").GetComponent<Animator>().GetBool("DieAnim"));
	}

	[Fact]
	public void FireShootsVolleysThatHit()
	{
		Level(1, "click Play\ndown Fire\nwait 1\nup Fire\n");
		var pool = BulletType.mee.AllBullets.transform;
		Func<int> flying = () => Enumerable.Range(0, 48).Count(i => pool.GetChild(i).gameObject.activeSelf);
		Assert.Equal(12, flying());	// a volley every 0.2 s from two cannons
		Assert.True(BulletType.mee.Sound_Bullet.isPlaying);
		Assert.Equal("Dino", DinoCollider.myScript.name);	// not a woken bullet
		More("wait 2\n");
		Assert.Equal(0, flying());	// 350 units flown, back in the pool
		Assert.True(Find("Soldier(Clone)").GetComponent<SoldierController>().personHealth < 100);	// 220 ahead
		Level(1, "click Play\ndown Fire\nup Fire\ndown Fire\nwait 1\nup Fire\n");
		pool = BulletType.mee.AllBullets.transform;
		Assert.Equal(14, flying());	// pressed again at once: one volley, then one loop, not two
		var o = Level(1, "click Play\nkey RightArrow 1.5\ndown Fire\nwait 1\nup Fire\nscreen");
		Assert.Contains("text TextUp(Clone): +60", o);
		Assert.Equal("SecondHit", Find("BusStation").tag);
	}

	[Fact]
	public void SoldiersShootAttackDinoBitesKillsTick()
	{
		Level(2, "click Play\nkey UpArrow 3\nwait 7\n");
		Assert.True(Health < 100 && Health % 2 == 0);	// soldiers' shots, 2 each
		Assert.Equal(Health / 100, DinoController.myScript.HealthObj_ui.fillAmount, 3);	// the bar
		More("down Fire\nwait 3\nup Fire\n");
		Assert.Equal("Task Completed", Text("Task1"));
		float before = Health;
		More("key UpArrow 6\nwait 9\n");
		Assert.True(Health < before && (before - Health) % 15 == 0);	// bites, 15 each
		var o = More("down Fire\nwait 4\nup Fire\nscreen");
		Assert.Contains("---- Dead", o);
		Assert.Equal(1, DinoCollider.Count_AttackDinos);
		Assert.Contains("text TargetCount: Target   \\n3 / 3", o);
		// Level 3: two of four soldiers down.
		Level(3, "click Play\nkey UpArrow 3\ndown Fire\nwait 3\nup Fire\n");
		Assert.Equal("Target 1: 2/4", Text("Task1"));
	}

	[Fact]
	public void TanksDronesAndRocketLauncher()
	{
		var o = Level(4, "click Play\nkey UpArrow 3\ndown Fire\nwait 4\nup Fire\nkey UpArrow 13.7\nwait 8\n");
		Assert.Contains("---- Shooting", o);
		Assert.True(Health < 100);
		More("down Fire\nwait 3\nup Fire\n");
		Assert.Equal(0, DinoCollider.Count_Tanker);	// the soldiers in front take the bullets that hit them
		More("down Fire\nwait 4\nup Fire\n");
		Assert.Equal(1, DinoCollider.Count_Tanker);
		o = Level(5, "click Play\ndown Fire\nkey UpArrow 38\nup Fire\nwait 2.5\nscreen");
		Assert.Contains("blasted Drone", o);
		Assert.Contains("text CoinsEarned: 338", o);	// half of 675: each bullet hits once
		Assert.Contains("button CloseMissionCompletpage", o);	// the rocket launcher's next mission
		Assert.True(PlayArea.IsIn_missionComplete);
		More("click CloseMissionCompletpage\n");
		Assert.False(PlayArea.IsIn_missionComplete);
		Assert.Null(Find("MissionCompletePage"));
		// The drone (820) fires only while the dino is within its 100.
		Level(5, "click Play\nwait 2\n");
		Find("Dino").transform.position = new Vector3(730, 0, 0);
		More("wait 3\n");
		Find("Dino").transform.position = Vector3.zero;
		float before = Health;
		More("wait 5\n");
		Assert.InRange(before - Health, 0, 9);	// the tankers' shots, 2 each, and no 5-point volleys each 0.7 s
	}

	[Fact]
	public void CompleteCreditsCoinsAndUnlocks()
	{
		MenuScript.TaskTextt = new string[4];
		var o = Play.Run(FromMenu + "click Play\nkey UpArrow 9\nwait 0.5\nscreen\nwait 2\nscreen\nclick Facebook");
		var s = o.Split("> screen");
		Assert.Contains("text LevelScore: 850", s[2]);
		Assert.Contains("text CoinsEarned: 50", s[2]);	// two soldiers stomped: half of 100
		Assert.Contains("text RewardCoins: 900", s[2]);
		Assert.Contains("text Coins: 900", s[2]);
		Assert.Contains("AdManager: opens the Facebook share", o);
		Assert.Equal(2, PlayerPrefs.GetInt("UnLckLevels1"));
		Assert.Contains("[scene Menu]", More("click Nextlevel\nwait 0.5\n"));
		Assert.Equal(900, PlayerPrefs.GetInt("totalMoney"));
		Level(15, "click Play\ndown Fire\nkey UpArrow 62\nup Fire\nwait 2.5\n");
		Assert.Equal(15, PlayerPrefs.GetInt("UnLckLevels1"));	// the last level unlocks nothing past it
	}

	[Fact]
	public void FailByTimeOrHealthAndContinue()
	{
		var o = Level(1, "click Play\nwait 70.2\nscreen\nkey UpArrow 1\nclick WatchVideo\nscreen\n");
		Assert.Contains("text FailMsg: Watch Video to Get Time", o);
		Assert.Equal(Vector3.zero, At("Dino"));	// no steering while the popup is open
		Assert.Contains("text Time: 00 : 30", o.Split("> screen")[2]);
		Assert.Null(Find("ContinuePopup"));
		o = More("wait 30.2\nclick CloseTimePop\nwait 0.9\nscreen\nwait 0.2\nscreen");
		Assert.DoesNotContain("Level Failed", o.Split("> screen")[1]);
		Assert.Contains("text Failed: Level Failed", o.Split("> screen")[2]);
		o = Level(2, "click Play\nkey UpArrow 3\ndown Fire\nwait 3\nup Fire\nkey UpArrow 6\nwait 14\nscreen\nclick DummyResume\n");
		Assert.Contains("text FailMsg: Watch Video to Get Health", o);
		Assert.InRange(Health, 35, 50);
		Assert.Null(Find("ContinuePopup"));
	}

	[Fact]
	public void PauseResumeRetryHome()
	{
		var s = Level(1, "click Play\nclick Pause\nwait 2\nkey UpArrow 1\nscreen\nclick Resume\nwait 1\nscreen").Split("> screen");
		Assert.Contains("button Resume", s[1]);
		Assert.Contains("text Time: 01 : 10", s[1]);
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("text Time: 01 : 09", s[2]);
		Assert.DoesNotContain("Resume", s[2]);
		Assert.Contains("button Play", More("key UpArrow 1\nclick Pause\nclick Retry\nwait 0.2\nscreen"));
		Assert.Equal(Vector3.zero, At("Dino"));
		Assert.Contains("[scene Menu]", More("click Play\nclick Pause\nclick Home\nwait 0.5\n"));
		Assert.NotNull(Find("Upgrade_Ui"));
	}

	[Fact]
	public void PickupsAndTheLevelsPieces()
	{
		var o = Level(1, "click Play\ndown Coins\ndown Medkit\ndown Energy\nscreen\nwait 3.1\nscreen\ndown Explosive\nwait 1\n");
		var s = o.Split("> screen");
		Assert.Equal(1000, PlayerPrefs.GetInt("totalMoney"));
		Assert.Contains("text CashNote: +1000 Coins", s[1]);
		Assert.Contains("text HealthNote: Health Refilled", s[1]);
		Assert.Contains("text EnergyNote: Energy +1", s[1]);
		Assert.Equal(1, PlayerPrefs.GetInt("NoOfEnergies"));
		Assert.DoesNotContain("Note", s[2]);
		Assert.True(At("RdxBox").y > 5);	// thrown by the blast
		Assert.Equal(new Vector3(0, 0, 50), At("HospitalIcon"));	// 50 units toward the hospital
		More("wait 20\n");
		Assert.Equal(95, At("Jeep").z, 0);	// stopped 35 from Dino_OLD, firing
		Assert.Contains(Engine.Objects, g => g.name == "Flash(Clone)");
		Assert.Equal(40 + 2 * 24.3f, At("Walker").z, 0);	// 2 a second
		Assert.InRange(Find("Car").GetComponent<Animator>().speed, 0.5f, 1.5f);
		Assert.NotEqual(Quaternion.identity, Find("Blades").transform.rotation);
		Assert.True(At("Crate").x > -20);	// pushed at the start
		Assert.NotEqual(new Vector3(-30, 0, 90), At("Wanderer"));
		Assert.Equal(At("Hospital"), DinoController.myScript.LineObjM.GetPosition(2));
		More("wait 8\nkey LeftArrow 1.5\naxis Vertical 0.9 6\n");
		Assert.Equal(40 + 2 * 30 - 2 * 9.7f, At("Walker").z, 0);	// 30 s ahead, then back
		Assert.Equal(At("Hospital"), At("HospitalIcon"));
		float before = Health;
		More("axis Vertical 0.9 9\nwait 6\n");
		Assert.True(Health <= before - 10);	// the tower gun, 5 a shot
	}

	[Fact]
	public void TheDinoBarks()
	{
		Level(1, "wait 5.9\n");
		var bark = Find("Dino").GetComponent<DinoSoundController>().barkSnd;
		Assert.False(bark.isPlaying);
		More("wait 0.2\n");
		Assert.True(bark.isPlaying);
	}

	[Fact]
	public void BitesBringTheHospitalDown()
	{
		var o = Level(2, "click Play\nkey UpArrow 3\ndown Fire\nwait 3\nup Fire\nkey UpArrow 6\nwait 12\n");
		Assert.True(Find("HospitalHealth").transform.GetChild(0).localScale.x < 1);
		o = More("wait 8\n");
		Assert.Contains("---- Call LF", o);
		Assert.NotNull(Find("HospitalBlast"));
		Assert.Null(Find("LevelFailPage"));
		o += More("wait 4.6\n");
		Assert.NotNull(Find("LevelFailPage"));
		Assert.Equal(2, o.Split("---- Call LF").Length);	// later bites do not bring it down again
	}
}

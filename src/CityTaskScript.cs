/*
 * Sets up each level's destruction mission from the level number saved in PlayerPrefs. TaskIn runs
 * AssignTask, which zeroes static counters on DinoCollider, picks one hard-coded branch for levels
 * 1 to 15, and writes that level's required counts, time limit and target total into this
 * instance. It then pushes the data outward: the limit to GameTimerHandler, the formatted time and
 * mission icons to LevelMissionpage, and the target text to PlayArea. It also binds tick objects
 * to GamePlayScript's mission UI slots. Awake publishes the instance through the static myScript
 * so other scripts reach it without a lookup.
 */
using UnityEngine;
using UnityEngine.UI;

public class CityTaskScript : MonoBehaviour
{
	/// <summary>
	/// Set in Awake; if several instances wake, the last one wins. AssignTask also reads its target
	/// text through this field.
	/// </summary>
	public static CityTaskScript myScript;

	/// <summary>
	/// Read from PlayerPrefs in Start and again at the top of AssignTask; a missing key yields 0,
	/// which matches no branch.
	/// </summary>
	public int CurrentLevel;


	/// <summary>
	/// Required count per target kind for the current level. AssignTask assigns only the kinds its
	/// branch lists; the rest keep whatever value they already held.
	/// </summary>
	public int Count_Statue;
	public int Count_ElectrcBox;
	public int Count_Tanker;
	public int Count_Drones;
	public int Count_AttackDinos;
	public int Count_Robots;
	public int Count_Boats;
	public int Count_HouseTrailer;
	public int Count_Vehicles;
	public int Count_StreetLight;
	public int Count_People;
	public int Count_Dumpster;
	public int Count_Soldier;
	public int Count_Busstation;
	public int Count_schoolStuff;
	public int Count_fan;
	public int Count_OilTankers;
	public int Count_damage;
	public int Count_Stag;
	public int Count_Zebra;
	public int Count_Sheep;
	public int Count_Prasaaurolophs;
	public int Count_Apatosaurus;
	public int Count_Bear;
	public int Count_Cow;


	/// <summary>
	/// Tick objects taken from GamePlayScript's mission UI slots. AssignTask nulls the group listed
	/// at its top before binding only the kinds its level uses.
	/// </summary>
	public GameObject TickObj_Statue;
	public GameObject TickObj_ElectrcBox;
	public GameObject TickObj_Tanker;
	public GameObject TickObj_Robots;
	public GameObject TickObj_Drone;
	public GameObject TickObj_AttackDino;
	public GameObject TickObj_Boat;
	public GameObject TickObj_HouseTrailer;
	public GameObject TickObj_Vehicles;
	public GameObject TickObj_StreetLight;
	public GameObject TickObj_People;
	public GameObject TickObj_Dumpster;
	public GameObject TickObj_Soldier;
	public GameObject TickObj_Busstation;
	public GameObject TickObj_fan;
	public GameObject TickObj_schoolStuff;
	public GameObject TickObj_OilTankers;
	public GameObject TickObj_damage;
	public GameObject TickObj_Stag;
	public GameObject TickObj_Zebra;
	public GameObject TickObj_Sheep;
	public GameObject TickObj_Prasaaurolophs;
	public GameObject TickObj_Apatosaurus;
	public GameObject TickObj_Bear;
	public GameObject TickObj_Cow;


	/// <summary>
	/// Time limit in seconds: copied into GameTimerHandler and split into minutes and seconds for
	/// the mission text.
	/// </summary>
	public int LevelTime;
	/// <summary>
	/// Total targets for the level. Each branch hard-codes it, and in every branch it equals the
	/// sum of the Count_ values that branch sets, e.g. level 4: 1 + 1 + 4 = 6.
	/// </summary>
	public int TargetCount;
	/// <summary>
	/// Progress shown over TargetCount in the PlayArea text; AssignTask reads it but never resets
	/// it.
	/// </summary>
	public int TargetCountDone;


	/// <summary>
	/// Objects switched on by the matching Enable...Radars method below.
	/// </summary>
	public GameObject[] GenartorRadars;
	public GameObject[] BunkRadars;
	public GameObject[] FanRadars;
	public GameObject[] stagRadars;
	public GameObject[] SheepRadars;
	public GameObject[] ZebraRadars;
	public GameObject[] DinoRadars;
	public GameObject[] BearRadars;
	public GameObject[] CowRadars;




	/// <summary>
	/// Awake runs before any Start, so other scripts' Start and later code can use myScript.
	/// </summary>
	void Awake ()
	{
		myScript = this;
	}



	void Start ()
	{
		// Read early here; AssignTask reads it again, so a value saved between Start and
		// AssignTask is the one used.
		CurrentLevel = PlayerPrefs.GetInt (MyGameprefs.Current1Level);
	}


	/// <summary>
	/// Scratch values for the time text. CeilToInt returns an int, so / 60 is integer division: 70
	/// gives min 1 and sec 10.
	/// </summary>
	float min, sec;

	void Update ()
	{
	
	}

	/// <summary>
	/// Public entry point that rebuilds the mission for the saved level.
	/// </summary>
	public void TaskIn ()
	{
		AssignTask ();
	}

	public void TaskOut ()
	{
	
	}



	/// <summary>
	/// Each Enable...Radars method activates every object in its array; an empty array does
	/// nothing, and none of these methods turns objects off again.
	/// </summary>
	void EnableGenratorRadars ()
	{
		for (int i=0; i<GenartorRadars.Length; i++) {
			GenartorRadars [i].SetActive (true);
		}
	}

	void EnableBunkRadars ()
	{
		for (int i=0; i<BunkRadars.Length; i++) {
			BunkRadars [i].SetActive (true);
		}
	}



	void EnableFanRadars ()
	{
		for (int i=0; i<FanRadars.Length; i++) {
			FanRadars [i].SetActive (true);
		}
	}

	void EnableStagRadars ()
	{
		for (int i=0; i<stagRadars.Length; i++) {
			stagRadars [i].SetActive (true);
		}
	}

	void EnableSheepRadars ()
	{
		for (int i=0; i<SheepRadars.Length; i++) {
			SheepRadars [i].SetActive (true);
		}
	}

	void EnableZebraRadars ()
	{
		for (int i=0; i<ZebraRadars.Length; i++) {
			ZebraRadars [i].SetActive (true);
		}
	}

	void EnableDinoRadars ()
	{
		for (int i=0; i<DinoRadars.Length; i++) {
			DinoRadars [i].SetActive (true);
		}
	}

	void EnableBearRadars ()
	{
		for (int i=0; i<BearRadars.Length; i++) {
			BearRadars [i].SetActive (true);
		}
	}

	void EnableCowRadars ()
	{
		for (int i=0; i<CowRadars.Length; i++) {
			CowRadars [i].SetActive (true);
		}
	}

	/// <summary>
	/// Dereferences LevelMissionpage.mee, GameTimerHandler.myScript and PlayArea.mYScript, and
	/// GamePlayScript.mee inside the branches, so all must exist before it runs. Every branch keeps
	/// the i-th icon added to MyLevelMissionSprite and MissionsObj_ui[i] on the same target kind; a
	/// new or edited branch must keep that pairing.
	/// </summary>
	public void AssignTask ()
	{
		// Clears earlier bindings so a kind the new level omits does not keep a slot bound by the
		// previous level.
		TickObj_Statue = null;
		TickObj_ElectrcBox = null;
		TickObj_Tanker = null;
		TickObj_Drone = null;
		TickObj_Boat = null;
		TickObj_HouseTrailer = null;
		TickObj_Vehicles = null;
		TickObj_StreetLight = null;
		TickObj_People = null;
		TickObj_Dumpster = null;
		TickObj_Soldier = null;
		TickObj_damage=null;
		TickObj_Busstation=null;
		TickObj_Drone=null;
		TickObj_AttackDino = null;
		TickObj_Robots = null;

		// Emptied before the branch adds this level's icons, so the list holds only the current
		// level's sprites; for a level outside 1 to 15 it stays empty.
		LevelMissionpage.mee.MyLevelMissionSprite.Clear ();

		CurrentLevel = PlayerPrefs.GetInt (MyGameprefs.Current1Level);

		// Zeroes six static counters on DinoCollider before the new targets are set.
		DinoCollider.Count_Soldier = 0;
		DinoCollider.Count_Tanker = 0;
		DinoCollider.Count_Statue = 0;
		DinoCollider.Count_AttackDinos = 0;
		DinoCollider.Count_Drones = 0;
		DinoCollider.Count_Robots = 0;



		if (CurrentLevel == 1) {
			// Level 1: 2 soldiers in 70 s; TargetCount is copied straight from Count_Soldier,
			// giving 2.
			LevelTime = 70;


			Count_Soldier = 2;

			TargetCount = Count_Soldier;

			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;
			// 70 / 60 = 1 and 70 % 60 = 10, so the text shows 01 : 10.
			min = Mathf.CeilToInt (LevelTime) / 60;
			sec = Mathf.CeilToInt (LevelTime) % 60;
			// Unity rich text; the color tag tints only the time part and ToString("00") pads each
			// number to two digits. The same line is repeated in all fifteen branches, so a change
			// to the wording must be made in each.
			LevelMissionpage.mee.MissionTime_txt.text = "Complete the Targets with in  <color=#FF0000FF> " + (min).ToString ("00") + " : " + sec.ToString ("00") + "</color> minutes";

			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Soldier_image);

			// Slot 0 pairs with the first icon added, the soldier.
			TickObj_Soldier = GamePlayScript.mee.MissionsObj_ui [0].gameObject;


		} else if (CurrentLevel == 2) {
			// Level 2: 2 soldiers plus 1 attack dino gives TargetCount 3, in 80 s shown as 01 :
			// 20.
			LevelTime = 80;

			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;

			Count_Soldier = 2;
			Count_AttackDinos = 1;

			TargetCount = Count_Soldier + Count_AttackDinos;

			min = Mathf.CeilToInt (LevelTime) / 60;
			sec = Mathf.CeilToInt (LevelTime) % 60;
			LevelMissionpage.mee.MissionTime_txt.text = "Complete the Targets with in  <color=#FF0000FF> " + (min).ToString ("00") + " : " + sec.ToString ("00") + "</color> minutes";

			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Soldier_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.AttackDino_image);


			TickObj_Soldier = GamePlayScript.mee.MissionsObj_ui [0].gameObject;
			TickObj_AttackDino = GamePlayScript.mee.MissionsObj_ui [1].gameObject;

		}  else if (CurrentLevel == 3) {
			// Level 3: 4 soldiers + 1 robot = 5 targets in 90 s, shown as 01 : 30.
			LevelTime = 90;	

			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;

			Count_Soldier = 4;
			Count_Robots = 1;

			TargetCount = 5;

			min = Mathf.CeilToInt (LevelTime) / 60;
			sec = Mathf.CeilToInt (LevelTime) % 60;
			LevelMissionpage.mee.MissionTime_txt.text = "Complete the Targets with in  <color=#FF0000FF> " + (min).ToString ("00") + " : " + sec.ToString ("00") + "</color> minutes";

			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Soldier_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Robot_image);


			TickObj_Soldier = GamePlayScript.mee.MissionsObj_ui [0].gameObject;
			TickObj_Robots = GamePlayScript.mee.MissionsObj_ui [1].gameObject;

		}  else if (CurrentLevel == 4) {
			// Level 4: 1 tanker + 1 robot + 4 soldiers = 6 in 90 s; icons and slots both run
			// tanker, robot, soldier.
			LevelTime = 90;	

			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;

			Count_Tanker = 1;
			Count_Robots = 1;
			Count_Soldier = 4;

			min = Mathf.CeilToInt (LevelTime) / 60;
			sec = Mathf.CeilToInt (LevelTime) % 60;
			LevelMissionpage.mee.MissionTime_txt.text = "Complete the Targets with in  <color=#FF0000FF> " + (min).ToString ("00") + " : " + sec.ToString ("00") + "</color> minutes";

			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Tanker_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Robot_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Soldier_image);

			TargetCount = 6;


			TickObj_Tanker = GamePlayScript.mee.MissionsObj_ui [0].gameObject;
			TickObj_Robots = GamePlayScript.mee.MissionsObj_ui [1].gameObject;
			TickObj_Soldier = GamePlayScript.mee.MissionsObj_ui [2].gameObject;

		}  else if (CurrentLevel == 5) {
			// Level 5: 1 drone + 5 soldiers + 2 tankers = 8 in 110 s: 110 / 60 = 1, 110 % 60 = 50,
			// shown as 01 : 50.
			LevelTime = 110;	

			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;

			Count_Drones = 1;
			Count_Soldier = 5;
			Count_Tanker = 2;

			min = Mathf.CeilToInt (LevelTime) / 60;
			sec = Mathf.CeilToInt (LevelTime) % 60;
			LevelMissionpage.mee.MissionTime_txt.text = "Complete the Targets with in  <color=#FF0000FF> " + (min).ToString ("00") + " : " + sec.ToString ("00") + "</color> minutes";



			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Drone_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Soldier_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Tanker_image);

			TargetCount = 8;


			TickObj_Drone = GamePlayScript.mee.MissionsObj_ui [0].gameObject;
			TickObj_Soldier = GamePlayScript.mee.MissionsObj_ui [1].gameObject;
			TickObj_Tanker = GamePlayScript.mee.MissionsObj_ui [2].gameObject;


		}  else if (CurrentLevel == 6) {
			// Level 6: 6 soldiers + 3 robots + 1 attack dino = 10 in 120 s; 120 % 60 = 0, so the
			// text reads 02 : 00.
			LevelTime = 120;	

			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;

			Count_Soldier = 6;
			Count_Robots = 3;
			Count_AttackDinos = 1;

			min = Mathf.CeilToInt (LevelTime) / 60;
			sec = Mathf.CeilToInt (LevelTime) % 60;
			LevelMissionpage.mee.MissionTime_txt.text = "Complete the Targets with in  <color=#FF0000FF> " + (min).ToString ("00") + " : " + sec.ToString ("00") + "</color> minutes";

			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Soldier_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Robot_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.AttackDino_image);

			TargetCount = 10;


			TickObj_Soldier = GamePlayScript.mee.MissionsObj_ui [0].gameObject;
			TickObj_Robots = GamePlayScript.mee.MissionsObj_ui [1].gameObject;
			TickObj_AttackDino = GamePlayScript.mee.MissionsObj_ui [2].gameObject;




		}  else if (CurrentLevel == 7) {
			// Level 7: 4 + 2 + 2 = 8 in 180 s (03 : 00); icons and slots run robot, soldier,
			// tanker, so slot 0 is the robot tick here.
			LevelTime = 180;	

			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;

			Count_Soldier = 4;
			Count_Tanker = 2;
			Count_Robots = 2;

			min = Mathf.CeilToInt (LevelTime) / 60;
			sec = Mathf.CeilToInt (LevelTime) % 60;
			LevelMissionpage.mee.MissionTime_txt.text = "Complete the Targets with in  <color=#FF0000FF> " + (min).ToString ("00") + " : " + sec.ToString ("00") + "</color> minutes";

			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Robot_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Soldier_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Tanker_image);

			TargetCount = 8;



			TickObj_Robots = GamePlayScript.mee.MissionsObj_ui [0].gameObject;
			TickObj_Soldier = GamePlayScript.mee.MissionsObj_ui [1].gameObject;
			TickObj_Tanker = GamePlayScript.mee.MissionsObj_ui [2].gameObject;



		}  else if (CurrentLevel == 8) {
			// Level 8: 6 soldiers + 3 robots + 1 tanker = 10 in 180 s, shown as 03 : 00.
			LevelTime = 180;	

			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;

			Count_Soldier = 6;
			Count_Robots = 3;
			Count_Tanker = 1;

			min = Mathf.CeilToInt (LevelTime) / 60;
			sec = Mathf.CeilToInt (LevelTime) % 60;
			LevelMissionpage.mee.MissionTime_txt.text = "Complete the Targets with in  <color=#FF0000FF> " + (min).ToString ("00") + " : " + sec.ToString ("00") + "</color> minutes";

			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Soldier_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Robot_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Tanker_image);

			TargetCount = 10;


			TickObj_Soldier = GamePlayScript.mee.MissionsObj_ui [0].gameObject;
			TickObj_Robots = GamePlayScript.mee.MissionsObj_ui [1].gameObject;
			TickObj_Tanker = GamePlayScript.mee.MissionsObj_ui [2].gameObject;


		}  else if (CurrentLevel == 9) {
			// Level 9: 6 soldiers, 2 tankers, 2 attack dinos and 2 robots = 12 in 300 s (05 : 00);
			// with four kinds, MissionsObj_ui needs at least four slots.
			LevelTime = 300;	

			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;

			Count_Soldier = 6;
			Count_Tanker = 2;
			Count_AttackDinos = 2;
			Count_Robots = 2;

			min = Mathf.CeilToInt (LevelTime) / 60;
			sec = Mathf.CeilToInt (LevelTime) % 60;
			LevelMissionpage.mee.MissionTime_txt.text = "Complete the Targets with in  <color=#FF0000FF> " + (min).ToString ("00") + " : " + sec.ToString ("00") + "</color> minutes";

			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Soldier_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Tanker_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.AttackDino_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Robot_image);

			TargetCount = 12;



			TickObj_Soldier = GamePlayScript.mee.MissionsObj_ui [0].gameObject;
			TickObj_Tanker = GamePlayScript.mee.MissionsObj_ui [1].gameObject;
			TickObj_AttackDino = GamePlayScript.mee.MissionsObj_ui [2].gameObject;
			TickObj_Robots = GamePlayScript.mee.MissionsObj_ui [3].gameObject;


		}  else if (CurrentLevel == 10) {
			// Level 10: 4 soldiers + 5 robots = 9 in 220 s: 220 / 60 = 3, 220 % 60 = 40, shown as
			// 03 : 40.
			LevelTime = 220;	

			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;

			Count_Soldier = 4;
			Count_Robots = 5;

			min = Mathf.CeilToInt (LevelTime) / 60;
			sec = Mathf.CeilToInt (LevelTime) % 60;
			LevelMissionpage.mee.MissionTime_txt.text = "Complete the Targets with in  <color=#FF0000FF> " + (min).ToString ("00") + " : " + sec.ToString ("00") + "</color> minutes";

			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Soldier_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Robot_image);

			TargetCount = 9;


			TickObj_Soldier = GamePlayScript.mee.MissionsObj_ui [0].gameObject;
			TickObj_Robots = GamePlayScript.mee.MissionsObj_ui [1].gameObject;


		}  else if (CurrentLevel == 11) {
			// Level 11: 2 drones + 6 soldiers + 4 robots = 12 in 250 s, shown as 04 : 10.
			LevelTime = 250;	

			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;

			Count_Drones = 2;
			Count_Soldier = 6;
			Count_Robots = 4;

			min = Mathf.CeilToInt (LevelTime) / 60;
			sec = Mathf.CeilToInt (LevelTime) % 60;
			LevelMissionpage.mee.MissionTime_txt.text = "Complete the Targets with in  <color=#FF0000FF> " + (min).ToString ("00") + " : " + sec.ToString ("00") + "</color> minutes";

			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Drone_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Soldier_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Robot_image);

			TargetCount = 12;


			TickObj_Drone = GamePlayScript.mee.MissionsObj_ui [0].gameObject;
			TickObj_Soldier = GamePlayScript.mee.MissionsObj_ui [1].gameObject;
			TickObj_Robots = GamePlayScript.mee.MissionsObj_ui [2].gameObject;



		}  else if (CurrentLevel == 12) {
			// Level 12: 2 + 7 + 3 + 2 = 14 in 320 s, shown as 05 : 20; the attack dino takes slot
			// 0.
			LevelTime = 320;	

			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;

			Count_AttackDinos = 2;
			Count_Soldier = 7;
			Count_Tanker = 3;
			Count_Robots = 2;

			min = Mathf.CeilToInt (LevelTime) / 60;
			sec = Mathf.CeilToInt (LevelTime) % 60;
			LevelMissionpage.mee.MissionTime_txt.text = "Complete the Targets with in  <color=#FF0000FF> " + (min).ToString ("00") + " : " + sec.ToString ("00") + "</color> minutes";

			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.AttackDino_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Soldier_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Tanker_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Robot_image);

			TargetCount = 14;



			TickObj_AttackDino = GamePlayScript.mee.MissionsObj_ui [0].gameObject;
			TickObj_Soldier = GamePlayScript.mee.MissionsObj_ui [1].gameObject;
			TickObj_Tanker = GamePlayScript.mee.MissionsObj_ui [2].gameObject;
			TickObj_Robots = GamePlayScript.mee.MissionsObj_ui [3].gameObject;


		}  else if (CurrentLevel == 13) {
			// Level 13: 1 drone + 8 soldiers + 2 attack dinos + 4 robots = 15 in 240 s, shown as
			// 04 : 00.
			LevelTime = 240;	

			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;

			Count_Drones = 1;
			Count_Soldier = 8;
			Count_AttackDinos = 2;
			Count_Robots = 4;

			min = Mathf.CeilToInt (LevelTime) / 60;
			sec = Mathf.CeilToInt (LevelTime) % 60;
			LevelMissionpage.mee.MissionTime_txt.text = "Complete the Targets with in  <color=#FF0000FF> " + (min).ToString ("00") + " : " + sec.ToString ("00") + "</color> minutes";

			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Drone_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Soldier_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.AttackDino_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Robot_image);



			TargetCount = 15;



			TickObj_Drone = GamePlayScript.mee.MissionsObj_ui [0].gameObject;
			TickObj_Soldier = GamePlayScript.mee.MissionsObj_ui [1].gameObject;
			TickObj_AttackDino = GamePlayScript.mee.MissionsObj_ui [2].gameObject;
			TickObj_Robots = GamePlayScript.mee.MissionsObj_ui [3].gameObject;


		}  else if (CurrentLevel == 14) {
			// Level 14: 2 drones + 8 soldiers + 6 robots = 16 in 300 s, shown as 05 : 00.
			LevelTime = 300;	

			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;

			Count_Drones = 2;
			Count_Soldier = 8;
			Count_Robots = 6;

			min = Mathf.CeilToInt (LevelTime) / 60;
			sec = Mathf.CeilToInt (LevelTime) % 60;
			LevelMissionpage.mee.MissionTime_txt.text = "Complete the Targets with in  <color=#FF0000FF> " + (min).ToString ("00") + " : " + sec.ToString ("00") + "</color> minutes";

			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Drone_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Soldier_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Robot_image);

			TargetCount = 16;



			TickObj_Drone = GamePlayScript.mee.MissionsObj_ui [0].gameObject;
			TickObj_Soldier = GamePlayScript.mee.MissionsObj_ui [1].gameObject;
			TickObj_Robots = GamePlayScript.mee.MissionsObj_ui [2].gameObject;


		} else if (CurrentLevel == 15) {
			// Level 15, the highest level with a branch: 2 + 9 + 3 + 4 = 18 in 300 s. Any other
			// level skips every branch, leaving LevelTime, TargetCount and the timer as they were.
			LevelTime = 300;	

			GameTimerHandler.myScript.mf_LevelCompleteTimer = LevelTime;

			Count_AttackDinos = 2;
			Count_Soldier = 9;
			Count_Tanker = 3;
			Count_Robots = 4;

			min = Mathf.CeilToInt (LevelTime) / 60;
			sec = Mathf.CeilToInt (LevelTime) % 60;
			LevelMissionpage.mee.MissionTime_txt.text = "Complete the Targets with in  <color=#FF0000FF> " + (min).ToString ("00") + " : " + sec.ToString ("00") + "</color> minutes";

			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.AttackDino_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Soldier_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Tanker_image);
			LevelMissionpage.mee.MyLevelMissionSprite.Add (LevelMissionpage.mee.Robot_image);

			TargetCount = 18;



			TickObj_AttackDino = GamePlayScript.mee.MissionsObj_ui [0].gameObject;
			TickObj_Soldier = GamePlayScript.mee.MissionsObj_ui [1].gameObject;
			TickObj_Tanker = GamePlayScript.mee.MissionsObj_ui [2].gameObject;
			TickObj_Robots = GamePlayScript.mee.MissionsObj_ui [3].gameObject;


		}





		// Runs for every level, including those with no branch; on level 5 with TargetCountDone at
		// 0 it shows "Target" with "0 / 8" on the next line.
		PlayArea.mYScript.Text_TargetCount.text = "Target   \n" + myScript.TargetCountDone + " / " + myScript.TargetCount;
		// Called last, after the icon list, time text and counts for this level are filled in.
		LevelMissionpage.mee.TasksinLevel (CurrentLevel);
	}
}

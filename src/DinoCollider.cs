/*
 * Scores the destruction of whatever this component's object collides with or is hit by.
 * OnCollisionEnter and FromBulletHit both pass the other object to CollionChecker, which branches
 * on its tag to add points, show floating text, play sounds and switch child objects on or off.
 * Most branches then call ForceObj. Unless the game mode pref is 1, ForceObj runs TargetCheck,
 * then knocks the object along DinoController's movement with a temporary Rigidbody and retags it
 * so it does not score again. TargetCheck compares the static counters with CityTaskScript's
 * targets and ends the level once all of them are met. The static counters and myScript are shared
 * by every instance, while ScoreInGame and the animal counts belong to each instance.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI ;

public class DinoCollider : MonoBehaviour {

	/// <summary>
	/// Holds whichever instance ran Awake last. TargetCheck reads the score through it, not through
	/// this.
	/// </summary>
	public static DinoCollider myScript = null ;

	// Count for task
	public static int Count_Statue ;
	/// <summary>
	/// Static counters are shared by every DinoCollider, and TargetCheck reads only the static
	/// ones. Instance counters such as Count_Stag are kept per component.
	/// </summary>
	public static int Count_Robots ;
	[Header("Dino collider")]
	public int Count_ElectroBox;
	public static int Count_Tanker ;
	public static int Count_Boats ;
	public static int Count_Drones ;
	public static int Count_AttackDinos ;
	public int Count_HouserTrailer;
	public int Count_Vehicles;
	public int Count_Streetlight;
	public int Count_People;
	public int Count_Dumpster;
	public static int Count_Soldier ;
	public int Count_restaurant;
	public int Count_Busstation;
	public int Count_schoolStuff;
	public int Count_fan;
	public int Count_OilTankers;

	public int Count_Stag ;
	public int Count_Zebra ;
	public int Count_Sheep ;
	public int Count_Prasaaurolophs ;
	public int Count_Apatosaurus ;
	public int Count_Bear ;
	public int Count_Cow ;

	// Scoring

	public int ScoreInGame = 0;
	/// <summary>
	/// Set by TargetCheck and not cleared anywhere in this class.
	/// </summary>
	public static bool Is_LeveComplete = false;
	public Text Text_ScoreInGame;

	public GameObject BloodPart;
	protected GameObject BloodClone;

	public GameObject Sound_HumanSmash;
	public GameObject Sound_Finish;
	public GameObject Sound_Hits;
	public GameObject Sound_Human;
	public GameObject Sound_Car;
	public GameObject[] Sound_Tree;


	string TempCheck;
	/// <summary>
	/// Set to the dino's ScoreInGame (myScript's, whoever calls) when TargetCheck finds every static task target met.
	/// </summary>
	public static int DamageScore=0;
	/// <summary>
	/// Of these Data strings, only SoldierData is read here. It is passed to CheckDataObj by value,
	/// so the reassignment inside that method leaves this field unchanged.
	/// </summary>
	public string StatueData = string.Empty;
	public string TankersData = string.Empty;
	public string DronesData = string.Empty;
	public string AttackDinoData = string.Empty;
	 string damageData = string.Empty;
	 string HouseData = string.Empty ;
	 string DumpData = string.Empty ;
	 string peopleData = string.Empty;
	 string ElectrcBoxdata= string.Empty;
	 string BusStationData= string.Empty;
	 string VehiclesData= string.Empty;
	public string SoldierData= string.Empty;
	 string StreetLightdata= string.Empty;
	 public  string RobotData= string.Empty;
	public string Boatsdata = string.Empty;
	string SchoolData= string.Empty;
	string OilTankersData= string.Empty;
	string fanData= string.Empty;
	string stagData= string.Empty;
	string zebraData= string.Empty;
	string SheepData= string.Empty;
	string PrasaaurolophsData= string.Empty;
	string ApatosaurusData= string.Empty;
	string bearData= string.Empty;
	string CowData= string.Empty;

	void Awake()
	{
		myScript = this ;
	}
	void Start () 
	{
	}
	
	void Update () 
	{
	}


	/// <summary>
	/// Adds a new AudioSource on every call rather than reusing one, then plays the clip on it.
	/// </summary>
	void AddSound(GameObject Obj , AudioClip clip)
	{
		AudioSource NewSource = Obj.gameObject.AddComponent<AudioSource>();
		NewSource.clip = clip ;
		NewSource.Play();
	}

	/// <summary>
	/// Bullet hits go through the same tag dispatch as body collisions.
	/// </summary>
	public void FromBulletHit(GameObject Obj , GameObject MainObj)
	{
		CollionChecker(Obj);
	}



	/// <summary>
	/// The blocks are separate ifs, not else-ifs, so one call can run several of them, and a tag
	/// changed by an earlier block lets a later block match. The Rigidbody == null guards skip
	/// objects still flying from an earlier ForceObj. Example: a WoodFench scores 2, ForceObj
	/// retags it "SecondHit", and the SecondHit block at the end then runs in the same call, sets
	/// its layer to Min and finds the new Rigidbody, so it is not pushed twice.
	/// </summary>
	public void CollionChecker(GameObject Obj)
	{

		if(Obj.gameObject.tag != "Untagged")
		{
		}
		// Heals by 60 and clamps to the maximum. With health 80 and a maximum of 100, health goes
		// to 140 and is clamped back to 100. The breath object is hidden so it heals only once.
		if(Obj.gameObject.tag == "breath" && this.gameObject.layer != LayerMask.NameToLayer("Min"))
		{
			DinoController.myScript.MainDino_player.DinoHealth+=60;
			if(DinoController.myScript.MainDino_player.DinoMainHealth < DinoController.myScript.MainDino_player.DinoHealth)
			{
				DinoController.myScript.MainDino_player.DinoHealth = DinoController.myScript.MainDino_player.DinoMainHealth;

			}
			// The bar shows health as a fraction of the maximum, so 50 of 100 fills it halfway.
			DinoController.myScript.HealthObj_ui.fillAmount = DinoController.myScript.MainDino_player.DinoHealth/DinoController.myScript.MainDino_player.DinoMainHealth;
			Obj.gameObject.SetActive(false);
		}

		// This block has no Rigidbody guard and does not call ForceObj, so the tag is not changed
		// here.
		if(Obj.gameObject.tag == "Hydrant")
		{
			print(name + "this: " +this.gameObject.tag);
			ScoreInGame += 10 ;
			Text_Up.myScript.TextUpClone2(10,Obj.transform.position);
			Obj.GetComponent<BarrelBlast>().MakeBlast();
			// sound
			PlayArea.mYScript.Sound_Blast1.Play();
			if(this.gameObject.layer != LayerMask.NameToLayer("Min"))
			{
			Obj.GetComponent<BarrelBlast>().ShotDino();
			}
		}

		if(Obj.gameObject.tag == "Soldier" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			Count_Soldier ++;

			ScoreInGame += 10 ;
			Text_Up.myScript.TextUpClone2(10,Obj.transform.position);
			PlayArea.mYScript.Sound_Human.Play();

			if(this.gameObject.layer != LayerMask.NameToLayer("Min"))
			{
				Obj.GetComponent<SoldierController>().RecieveDamage(100);
			}
			//Check for Target
			if(CityTaskScript.myScript.Count_Soldier > 0  && Count_Soldier <= CityTaskScript.myScript.Count_Soldier)
			{
				// Reached only while Count_Soldier is between 1 and the target. With a target of
				// 3, kills 1 to 3 each add one to TargetCountDone and later kills add nothing.
				// With a target of 0, no kill adds anything.
				CityTaskScript.myScript.TargetCountDone ++ ;
				CheckDataObj(CityTaskScript.myScript.TickObj_Soldier,CityTaskScript.myScript.TickObj_Soldier.transform.GetChild(1).GetComponent<Text>(),Count_Soldier ,CityTaskScript.myScript.Count_Soldier , SoldierData);
			}
		}
		if(Obj.gameObject.tag == "WoodFench" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			
			ScoreInGame += 2 ;
			ForceObj(50,Obj.gameObject);
			Text_Up.myScript.TextUpClone2(2,Obj.transform.position);
		}
		if(Obj.gameObject.tag == "StreetLight" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			
			ScoreInGame += 10 ;
			Text_Up.myScript.TextUpClone2(10,Obj.transform.position);
			ForceObj(100,Obj.gameObject);
		}
		if(Obj.gameObject.tag == "Tree_Palm" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			ScoreInGame += 5 ;
			Text_Up.myScript.TextUpClone2(5,Obj.transform.position);
			ForceObj(50,Obj.gameObject) ;
		}
		if(Obj.gameObject.tag == "Tree_Big" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			ScoreInGame += 7 ;
			Text_Up.myScript.TextUpClone2(7,Obj.transform.position);
			ForceObj(15,Obj.gameObject) ;
		}
		if(Obj.gameObject.tag == "Tree_Tall" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			ScoreInGame += 8 ;
			Text_Up.myScript.TextUpClone2(8,Obj.transform.position);
			ForceObj(20,Obj.gameObject) ;
		}
		if(Obj.gameObject.tag == "Tree_Fat" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			ScoreInGame += 2 ;
			Text_Up.myScript.TextUpClone2(2,Obj.transform.position);
			ForceObj(30,Obj.gameObject) ;
		}
		if(Obj.gameObject.tag == "Home_Container" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			ScoreInGame += 50 ;
			Text_Up.myScript.TextUpClone2(50,Obj.transform.position);
			Obj.transform.GetChild(0).gameObject.SetActive(true);
			ForceObj(5,Obj.gameObject) ;
		}
		if(Obj.gameObject.tag == "Dumpster" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			ScoreInGame += 60 ;
			Obj.transform.GetChild(0).gameObject.SetActive(true);
			Obj.transform.GetChild(1).gameObject.SetActive(false);
			Text_Up.myScript.TextUpClone2(60,Obj.transform.position);
			PlayArea.mYScript.Sound_Blast1.Play();
			// A speed of 0 makes ForceObj tag the object "Finish" with no Rigidbody, so later hits
			// match no block.
			ForceObj(0,Obj.gameObject) ;


		}
		if(Obj.gameObject.tag == "GarbageCan" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			ForceObj(30,Obj.gameObject) ;
			ScoreInGame += 3 ;
		}
		if(Obj.gameObject.tag == "GarbageBag" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			ScoreInGame += 3;
			ForceObj(45,Obj.gameObject) ;
		}
		// Electric boxes score only when this component's own object is on the Min layer, the
		// reverse of the breath and hydrant checks.
		if(Obj.gameObject.tag == "Electric_Boxes" && this.gameObject.layer == LayerMask.NameToLayer("Min") && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{

			print(Count_ElectroBox + "disable............");
			ScoreInGame += 35 ;
			Text_Up.myScript.TextUpClone2(35,Obj.transform.position);
			Obj.transform.GetChild(0).gameObject.SetActive(true);
			Obj.transform.GetChild(1).gameObject.SetActive(false);
			ForceObj(145,Obj.gameObject) ;
		}

		if(Obj.gameObject.tag == "RoadBarrier" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			ScoreInGame += 3;
			ForceObj(45,Obj.gameObject) ;

		}


		if(Obj.gameObject.tag == "Chair_Wood" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			ScoreInGame += 3 ;
			ForceObj(60,Obj.gameObject) ;
		}
		if(Obj.gameObject.tag == "Bench" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			ForceObj(30,Obj.gameObject) ;

			ScoreInGame += 4 ;

		}
		if(Obj.gameObject.tag == "Box_Paper" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			ScoreInGame += 3 ;
			ForceObj(50,Obj.gameObject) ;
		}
		if(Obj.gameObject.tag == "Fench_Iron" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			ScoreInGame += 5 ;
			ForceObj(60,Obj.gameObject) ;
		}
		if(Obj.gameObject.tag == "House" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			ForceObj(50,Obj.gameObject) ;
		}
		if(Obj.gameObject.tag == "Vehicle" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			// Movement components are turned off before the push so they do not fight the physics.
			// NaviMeshManager is disabled only when a NavMeshAgent is present.
			if(Obj.gameObject.GetComponent<hoMove>() != null)
			{
				Obj.gameObject.GetComponent<hoMove>().Stop();
			}

			ScoreInGame += 30 ;
			Text_Up.myScript.TextUpClone2(30,Obj.transform.position);
			Obj.transform.GetChild(0).gameObject.SetActive(true);
			if(Obj.gameObject.GetComponent<NavMeshAgent>() != null)
			{
				Obj.gameObject.GetComponent<NavMeshAgent>().enabled = false;
				Obj.gameObject.GetComponent<NaviMeshManager>().enabled = false;

			}
			if(Obj.gameObject.GetComponent<Animator>() != null)
			{
				Obj.gameObject.GetComponent<Animator>().enabled = false;
			}
			ForceObj(60,Obj.gameObject) ;

		}
		if(Obj.gameObject.tag == "boat" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			ScoreInGame += 30 ;
			Text_Up.myScript.TextUpClone2(30,Obj.transform.position);
			Obj.transform.GetChild(0).gameObject.SetActive(true);
			PlayArea.mYScript.Sound_Blast1.Play();
			if(Obj.gameObject.GetComponent<NavMeshAgent>() != null)
			{
				Obj.gameObject.GetComponent<NavMeshAgent>().enabled = false;
				Obj.gameObject.GetComponent<NaviMeshManager>().enabled = false;
			}
			if(Obj.gameObject.GetComponent<Animator>() != null)
			{
				Obj.gameObject.GetComponent<Animator>().enabled = false;
			}
			// noY freezes vertical position on the temporary Rigidbody, so the boat is pushed only
			// sideways until that Rigidbody is removed.
			ForceObj(60,Obj.gameObject,false,true) ;
		}
		if(Obj.gameObject.tag == "schoolAsset" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			ScoreInGame += 30 ;
			Text_Up.myScript.TextUpClone2(30,Obj.transform.position);
			// Unlike the other blocks, this one checks childCount before touching child 0.
			if(Obj.transform.childCount > 0)
				Obj.transform.GetChild(0).gameObject.SetActive(true);
			if(Obj.gameObject.GetComponent<NavMeshAgent>() != null)
			{
				Obj.gameObject.GetComponent<NavMeshAgent>().enabled = false;
				Obj.gameObject.GetComponent<NaviMeshManager>().enabled = false;
			}
			if(Obj.gameObject.GetComponent<Animator>() != null)
			{
				Obj.gameObject.GetComponent<Animator>().enabled = false;
			}
			ForceObj(60,Obj.gameObject,false,true) ;
		}
		if(Obj.gameObject.tag == "busstation" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			ScoreInGame += 60;
			Text_Up.myScript.TextUpClone2(60,Obj.transform.position);
			PlayArea.mYScript.Sound_Blast2.Play();
			Obj.transform.GetChild(0).gameObject.SetActive(true);
			ForceObj(100,Obj.gameObject) ;
		}
		// Scores only when this component's own object is on the Min layer.
		if(Obj.gameObject.tag == "OilTanker" && this.gameObject.layer == LayerMask.NameToLayer("Min") && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			print("oilll ");
			ScoreInGame += 60;
			Text_Up.myScript.TextUpClone2(60,Obj.transform.position);
			PlayArea.mYScript.Sound_Blast1.Play();
			Obj.transform.GetChild(0).gameObject.SetActive(true);

			ForceObj(100,Obj.gameObject) ;
		}
		if(Obj.gameObject.tag == "Fan" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
		ScoreInGame += 50;
			Text_Up.myScript.TextUpClone2(50,Obj.transform.position);
		Obj.transform.GetChild(1).gameObject.SetActive(false);
			ForceObj(60,Obj.gameObject) ;
		}
		// Soldiers are never passed to ForceObj here, so the tag is still "Soldier" after the
		// block above. Every soldier hit therefore also gets 1000 damage, whatever the layer or
		// Rigidbody state.
		if(Obj.gameObject.tag == "Soldier")
		{
		Obj.GetComponent<SoldierController>().RecieveDamage(1000);
		}
		if(Obj.gameObject.tag == "People" && Obj.gameObject.GetComponent<Rigidbody>() == null)
		{
			if(Obj.gameObject.GetComponent<PeopleRunning>() != null)
			{
				Obj.gameObject.GetComponent<PeopleRunning>().enabled =false;
			}
			// The death trigger and root motion let the fall animation move the body, since its
			// runner script and agent are switched off.
			Obj.gameObject.GetComponent<Animator>().SetTrigger("DieAnim");
			Obj.gameObject.GetComponent<Animator>().applyRootMotion = true;

			if(Obj.gameObject.GetComponent<NavMeshAgent>())
			{
				Obj.gameObject.GetComponent<NavMeshAgent>().enabled = false;
			}
			ScoreInGame += 50;
			Text_Up.myScript.TextUpClone2(50,Obj.transform.position);

			if(BloodPart != null)
			{
				BloodClone = Instantiate(BloodPart,new Vector3(0,0,0),Quaternion.identity) as GameObject;
				BloodClone.transform.parent = Obj.gameObject.transform.parent ;
				BloodClone.transform.localPosition = Obj.transform.localPosition ;
				BloodClone.gameObject.SetActive(true);
			}
			// _remove=true deactivates the person right after scoring. The blood clone is placed where
			// they stand, under their parent, so it stays shown.
			ForceObj(80,Obj.gameObject , true);

		}
		// Animal and dino blocks have no Rigidbody guard. Setting the tag to "SecondHit" at the
		// end is what stops a repeat score. Each counts itself before its target check.
		if(Obj.gameObject.tag == "Stag")
		{
			Count_Stag ++;
			ScoreInGame += 50;
			Obj.gameObject.GetComponent<RoamAnim1>().CallDied();

			// Same rule as for soldiers: TargetCountDone rises once per kill up to the target.
			// Count_Stag is per instance, so each DinoCollider counts its own stags.
			if(CityTaskScript.myScript.Count_Stag > 0 && Count_Stag <= CityTaskScript.myScript.Count_Stag)
			{
				CityTaskScript.myScript.TargetCountDone += 1 ;
				print("This is");
				Text_ScoreInGame.text = "Damage   " + ScoreInGame.ToString();
			}


			Text_Up.myScript.TextUpClone2(50,Obj.transform.position);
			ForceObj(50,Obj.gameObject) ;

			Obj.gameObject.tag = "SecondHit";
		}

		if(Obj.gameObject.tag == "Zebra")
		{
			Count_Zebra ++;
			ScoreInGame += 50;
			Text_Up.myScript.TextUpClone2(50,Obj.transform.position);
			Obj.gameObject.GetComponent<RoamAnim1>().CallDied();
			if(CityTaskScript.myScript.Count_Zebra > 0 && Count_Zebra <= CityTaskScript.myScript.Count_Zebra)
			{
				CityTaskScript.myScript.TargetCountDone += 1 ;
				print("This is");
				Text_ScoreInGame.text = "Damage   " + ScoreInGame.ToString();
			}
			ForceObj(50,Obj.gameObject) ;

			Obj.gameObject.tag = "SecondHit";
		}

		if(Obj.gameObject.tag == "Sheep")
		{
			Count_Sheep ++;
			ScoreInGame += 50;
			Text_Up.myScript.TextUpClone2(50,Obj.transform.position);
			Obj.gameObject.GetComponent<RoamAnim1>().CallDied();
			if(CityTaskScript.myScript.Count_Sheep > 0 && Count_Sheep <= CityTaskScript.myScript.Count_Sheep)
			{
				CityTaskScript.myScript.TargetCountDone += 1 ;
				print("This is");
				Text_ScoreInGame.text = "Damage   " + ScoreInGame.ToString();
			}
			ForceObj(50,Obj.gameObject) ;

			Obj.gameObject.tag = "SecondHit";
		}

		if(Obj.gameObject.tag == "DinoChild2")
		{
			Count_Prasaaurolophs ++;
			ScoreInGame += 200;
			Obj.gameObject.GetComponent<RoamAnim1>().CallDied();
			Text_Up.myScript.TextUpClone2(200,Obj.transform.position);
			if(CityTaskScript.myScript.Count_Prasaaurolophs > 0 && Count_Prasaaurolophs <= CityTaskScript.myScript.Count_Prasaaurolophs)
			{
				CityTaskScript.myScript.TargetCountDone += 1 ;
				print("This is");
				Text_ScoreInGame.text = "Damage   " + ScoreInGame.ToString();
			}
			ForceObj(50,Obj.gameObject) ;

			Obj.gameObject.tag = "SecondHit";
		}
		if(Obj.gameObject.tag == "DinoChild1")
		{
			Count_Apatosaurus ++;
			ScoreInGame += 150;
			Text_Up.myScript.TextUpClone2(150,Obj.transform.position);
			Obj.gameObject.GetComponent<RoamAnim1>().CallDied();
			if(CityTaskScript.myScript.Count_Apatosaurus > 0 && Count_Apatosaurus <= CityTaskScript.myScript.Count_Apatosaurus)
			{
				CityTaskScript.myScript.TargetCountDone += 1 ;
				print("This is");
				Text_ScoreInGame.text = "Damage   " + ScoreInGame.ToString();
			}
			ForceObj(50,Obj.gameObject) ;

			Obj.gameObject.tag = "SecondHit";
		}
		if(Obj.gameObject.tag == "Bear")
		{
			Count_Bear ++;
			ScoreInGame += 150;
			Text_Up.myScript.TextUpClone2(150,Obj.transform.position);
			Obj.gameObject.GetComponent<RoamAnim1>().CallDied();
			if(CityTaskScript.myScript.Count_Bear > 0 && Count_Bear <= CityTaskScript.myScript.Count_Bear)
			{
				CityTaskScript.myScript.TargetCountDone += 1 ;
				print("This is");
				Text_ScoreInGame.text = "Damage   " + ScoreInGame.ToString();
			}
			// The tag is set before ForceObj here, but ForceObj sets "SecondHit" anyway, so the
			// result matches the other animals.
			Obj.gameObject.tag = "SecondHit";
			ForceObj(50,Obj.gameObject) ;
		}

		if(Obj.gameObject.tag == "Cow")
		{
			Count_Cow ++;
			ScoreInGame += 100;
			Text_Up.myScript.TextUpClone2(100,Obj.transform.position);
			Obj.gameObject.GetComponent<RoamAnim1>().CallDied();
			if(CityTaskScript.myScript.Count_Cow > 0 && Count_Cow <= CityTaskScript.myScript.Count_Cow)
			{
				CityTaskScript.myScript.TargetCountDone ++ ;
				Text_ScoreInGame.text = "Damage   " + ScoreInGame.ToString();
			}
			ForceObj(50,Obj.gameObject) ;

			Obj.gameObject.tag = "SecondHit";
		}
		// Runs for anything retagged earlier in this same call and for any later hit on it. Once
		// the Rigidbody from the previous push is destroyed, another hit pushes it again at 60.
		// That push adds no score, but ForceObj still refreshes the text and runs TargetCheck.
		if(Obj.gameObject.tag == "SecondHit")
		{	
			Obj.layer = LayerMask.NameToLayer("Min");
			if(Obj.gameObject.GetComponent<Rigidbody>() == null)
			{
				ForceObj(60,Obj.gameObject) ;
			}
		
		}
	

	}



	void OnCollisionEnter(Collision Obj)
	{
		CollionChecker(Obj.gameObject);

	}



	/// <summary>
	/// Order inside: target check first, then the retag, then the push or the "Finish" tag,
	/// optional hiding, and the score display and save. Callers add their points before calling, so
	/// the saved score includes this hit.
	/// </summary>
	void ForceObj(float speed , GameObject obj ,bool _remove = false , bool noY = false)
	{

		// In game mode 1, the level is never completed through this path.
		if(PlayerPrefs.GetInt(MyGameprefs.GameMode)== 1)
		{
			
		}else
		{
			TargetCheck() ;

		}


		// The object is retagged before the speed check, so a zero-speed call ends up as "Finish"
		// instead.
		obj.tag = "SecondHit" ;

		if(speed > 0)
		{
			if(obj.gameObject.GetComponent<Rigidbody>() == null)
			{
				obj.AddComponent<Rigidbody>();
			}
			if(noY)
			{
				obj.GetComponent<Rigidbody>().constraints =RigidbodyConstraints.FreezePositionY;
			}
			// The force is the movement vector scaled by speed. A movement of (0,0,1) at speed 60
			// gives a force of (0,0,60), applied once with the default force mode.
			obj.GetComponent<Rigidbody>().AddForce(DinoController.myScript.DinoMovement*speed);

			// Removing the Rigidbody after 3 seconds leaves the object where it came to rest. It
			// also ends the window in which the Rigidbody guards block a repeat hit.
			Destroy(obj.GetComponent<Rigidbody>() , 3);
		}
		else
		{
			obj.tag = "Finish" ;
		}
		if(_remove)
		{
			obj.SetActive(false);
		}
		// LevelScore in PlayerPrefs is written only when a score Text is assigned.
		if(Text_ScoreInGame != null)
		{
			Text_ScoreInGame.text = "Damage   " + ScoreInGame.ToString();
			PlayerPrefs.SetInt(MyGameprefs.LevelScore,ScoreInGame);
		}
	}

	/// <summary>
	/// Gives the object a Rigidbody of the given mass that is removed after 3 seconds, with no
	/// push.
	/// </summary>
	void AddWeight(float Weight , GameObject obj)
	{

		print(" Aspeed" +obj);
		obj.AddComponent<Rigidbody>();
		obj.GetComponent<Rigidbody>().mass = Weight;
		Destroy(obj.GetComponent<Rigidbody>() , 3);


	}

	/// <summary>
	/// remainCount is the count so far and mainCount is the target. Below the target, the label is
	/// kept and the tally is rewritten. With the text "Kill Soldiers" and a target of 3, the first
	/// kill shows "Kill Soldiers: 1/3", and the second splits off the old tally to show "Kill
	/// Soldiers: 2/3". The third shows a green "Task Completed".
	/// </summary>
	public  void CheckDataObj(GameObject TickObj , Text TextObj , int remainCount ,int mainCount , string Mdata)
	{

		if(TickObj != null && remainCount >=mainCount)
		{
			
			TextObj.color = Color.green ;
			TextObj.text = "Task Completed" ;

		
		}else if(TickObj != null && remainCount <mainCount)
		{
			 // On the first kill the text has no tally yet, so the whole text is the label. After
			 // that, the part before the first ':' is the label.
			 Mdata =  (remainCount == 1)? TextObj.text :TextObj.text.Split(':')[0] ;
			TextObj.text =  Mdata + ": " + remainCount + "/" + mainCount ;

		}

	}


	/// <summary>
	/// Refreshes the done/total target text on every call, then checks the level goal.
	/// </summary>
	public void TargetCheck()
	{
		PlayArea.mYScript.Text_TargetCount.text = "Target   \n" + CityTaskScript.myScript.TargetCountDone + " / " + CityTaskScript.myScript.TargetCount;
		// Only the six static counters decide completion, and a target of 0 always passes its
		// comparison. Within this class only Count_Soldier is incremented; the other five rely on
		// outside code or zero targets.
		if(
			Count_Statue >= CityTaskScript.myScript.Count_Statue    &&
			Count_Tanker >= CityTaskScript.myScript.Count_Tanker    &&
			Count_Drones >= CityTaskScript.myScript.Count_Drones    &&
			Count_AttackDinos >= CityTaskScript.myScript.Count_AttackDinos  &&
			Count_Soldier >= CityTaskScript.myScript.Count_Soldier  && 
			Count_Robots >= CityTaskScript.myScript.Count_Robots  
			
		)



		{
			print("---- Level Complete");
			Is_LeveComplete = true;
			DamageScore = myScript.ScoreInGame ;
			// Nothing here checks Is_LeveComplete first, so each later ForceObj call that passes
			// the check calls LevelCompleteIn again.
			PlayArea.mYScript.LevelCompleteIn();
		}
	}


}

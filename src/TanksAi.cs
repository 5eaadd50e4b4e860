using System.Collections.Generic;
using UnityEngine;

using UnityEngine.AI;
using UnityEngine.UI;
/// <summary>
/// Enemy vehicle that waits until the dino comes within MakeMoveFromDistance (or starts on its
/// own), then chases it over the NavMesh, aims its turret and fires pooled bullets on a repeating
/// timer until its health runs out.
/// </summary>
public class TanksAi : MonoBehaviour {
					//Tank Properties
	public bool Istanker =  true;
	public bool IsRocketLauncher;
	public bool HasGun =  true;
	public GameObject HealthObj;
	public bool NeedRotation =  true;
	public float TankMainHealth = 100;
    [HideInInspector]
	public float TankHealth = 100;
	public float CoorectionHeight =  10;
	public NavMeshAgent m_agent;
	public GameObject TargetPos;					//Defining Player Position
	public bool CanFollow;								//Can Follow target
	public GameObject RefPoint;
	public GameObject Uperpart_obj;						//Only for tanker
	public GameObject Cannon_obj;						//Only for tanker
	public GameObject firepoint;						//for shooting from
	public ParticleSystem fireEffect;
	public GameObject BlastEffect;						//on Health Down Effect
	public bool IsBlasted;								//is Tank Down
	public float StartWithDelay = 0.5f;
	public float ShootRate = 2;					// Bullet shoot rate
	private bool runOnce =  true;
	public bool StartedFollowing;						//Start Following
	public Rigidbody[] ChildObjectForBlast;				//Assign All Childs for Explode force
	public GameObject DestroyObj;						//Object for Destroy and force
	public bool AutoStart;								//start without triggering player
	public GameObject Nextmission;						//in case some task still left
	private Vector3 targetPosition;
	private Vector3 direction;							
	public bool IsFixedPostion;
	public int MakeMoveFromDistance = 180; 				//Means Start Following When player come in range
	public float DamagePercent = 2;						//mak damage to dino
	private List<Vector3> aipathCurvePoints = new List<Vector3>();
	private bool DinoVisible;							//is dino not behaind a tower or something
	protected int BulletCount = 0; 
	public int force_obj = 50;

/******************************/
	void Start()
	{
		// Copied at start so that RecieveDamage can scale the health bar as the ratio TankHealth /
		// TankMainHealth.
		TankHealth = TankMainHealth;
	    // Delayed by one second so that DinoController.myScript has set its player first; until
	    // then TargetPos stays null and chasing and aiming are skipped.
	    Invoke("Settarget",1f);
	    HealthObj.transform.localPosition = new Vector3(HealthObj.transform.localPosition.x, HealthObj.transform.localPosition.y, -0.1f);
	}

	/// <summary>
	/// Has no effect before the level starts, and it is never retried later. Calling it again
	/// restarts the one repeating shotNow.
	/// </summary>
	public void StartFollowing()
	{										
		if (PlayArea.mYScript.Is_GameStarted)					//Block fire before level start
		{
			CanFollow = true;
			CancelInvoke("shotNow");
			// Rocket launchers ignore ShootRate and always fire every 3 seconds.
			if (!IsRocketLauncher)								//Rocket launcher always has 3 sec delay
				InvokeRepeating("shotNow", 0.2f, ShootRate);
			else
				InvokeRepeating("shotNow", 0.2f, 3f);			//set rocket launcher to 3
		}
	}

	void Settarget()
	{
		TargetPos = DinoController.myScript.MainDino_player.gameObject;//set player here
	}

	// Update is called once per frame
	public void Update()
	{
        
        if (LevelMissionpage.gameStarted){
			if (AutoStart || IsFixedPostion)					//If Auto start or is stop position
			{
				// runOnce makes auto or fixed units schedule StartFollowing only once, the first
				// frame gameStarted is true.
				if (runOnce)
				{
					AutoStart =  false;
					runOnce =  false;
					Invoke("StartFollowing", StartWithDelay);
				}
			}
		}
		// Only tankers move. Fixed-position units keep CanFollow for turning and shooting but
		// never get a destination.
		if (CanFollow && !IsBlasted && !IsFixedPostion && m_agent !=  null && (Istanker == true) && TargetPos != null)	//Do auto move to player if is tanker or rocket launcher
		{
			m_agent.destination = TargetPos.transform.position;
		}
		if (CanFollow && !IsBlasted)							//do rotation
		{
			if (NeedRotation && TargetPos != null)				//Need Rotation
			{	
				// RefPoint is a helper that aims at the target raised by CoorectionHeight. Its yaw
				// is then handed to the upper part and its pitch to the cannon.
				RefPoint.transform.LookAt(TargetPos.transform.position + new Vector3(0, CoorectionHeight, 0));
			}
			if (Istanker == true || IsRocketLauncher)
			{
				Uperpart_obj.transform.localEulerAngles =
				    new Vector3(0, RefPoint.transform.localEulerAngles.y, 0);
				Cannon_obj.transform.localEulerAngles =
				    new Vector3(RefPoint.transform.localEulerAngles.x, 0, 0);
			}
			if (HasGun)											//if has gun
			{
		        targetPosition = firepoint.transform.position;	//Assigning fire position 
		        direction = firepoint.transform.forward;
		        Ray ray = new Ray(targetPosition, direction);	//Create Ray three
		        RaycastHit hitInfo;								//Sense Ray info
		        // The ray reaches 30 units less than the trigger distance, e.g. 150 for the
		        // default 180. When the ray hits nothing, DinoVisible keeps its last value.
		        if (Physics.Raycast(ray, out hitInfo, MakeMoveFromDistance - 30)) {		//Max ray range
		            // The check is by object name, so the dino's collider object must be named
		            // exactly "Dino".
		            if (hitInfo.transform.name == "Dino"){
		               DinoVisible = true;						//Dino Visible set true
		            }
		            else
		            {
		                DinoVisible = false;					//Dino not visible
		            }
		        }
		    }
		}
		// Both this distance check and TankHealth depend on
		// DinoController.myScript.MainDino_player existing every frame.
		if (!StartedFollowing && Vector3.Distance (transform.position, DinoController.myScript.MainDino_player.transform.position) <= MakeMoveFromDistance) {
			
			StartedFollowing = true;							//Start moving to player
			StartFollowing ();
		}

	}

	private void DrawPath(NavMeshPath AiPath)					//Just for drawing path ignore this method
	{
		if (AiPath.corners.Length < 2) return;

	    if (AiPath.corners.Length > 0 && AiPath.corners.Length < 100) { 
	        for (int i = 0; i < AiPath.corners.Length; i++) { 
	        }
	    }
	}

	//____________ Shoot Player
	void shotNow()
	{
		// Stops every repeating invoke on this component, so a destroyed unit stops firing.
		if (IsBlasted) {
			CancelInvoke ();
		}
		if (!IsRocketLauncher && DinoVisible && HasGun && !IsBlasted && !PlayArea.IsIn_missionComplete && !GameTimerHandler.myScript.Is_LevelFail)		//Fire Bullet Check
		{
			fireEffect.Play ();
			Debug.Log ("---- Shooting");
	        // Cycles through pool children 0..20, so AllBullets_Ai needs at least 21 children.
	        if (BulletCount >= 21) {
	            BulletCount = 0;
	        }
	        GameObject bullet = BulletType.mee.AllBullets_Ai.transform.GetChild(BulletCount).gameObject;
	        bullet.transform.position = firepoint.transform.position;
	        bullet.transform.rotation = firepoint.transform.rotation;
	        bullet.GetComponent<MyBullet>().canMove =  true;
	        bullet.SetActive(true);
	        BulletCount++;
			// Damage is applied half a second later through ShotDino, not when a bullet hits.
			Invoke("ShotDino", 0.5f);
		}
		if (IsRocketLauncher && HasGun && !IsBlasted && !PlayArea.IsIn_missionComplete && !GameTimerHandler.myScript.Is_LevelFail) 		//Rocket Launcher fire
		{				
			// Rocket launchers cycle through children 0..9.
			if (BulletCount >= 10) {
				BulletCount = 0;
			}
			fireEffect.Play ();
	        GameObject bullet = BulletType.mee.AllBullets_Ai.transform.GetChild(BulletCount).gameObject;
	        bullet.transform.position = firepoint.transform.position;
	        bullet.transform.rotation = firepoint.transform.rotation;
	        bullet.GetComponent<MyBullet>().canMove =  true;
	        bullet.SetActive(true);
	        BulletCount++;
			Invoke("ShotDino", 0.5f);
		}
	}

	public void RecieveDamage(int damage = 0)					// is tank got damage by dino fire
	{
		// 0 is the default and means "use the dino's own MakeDamage"; any other value is
		// subtracted as given.
		if (damage == 0) {
			TankHealth -= DinoController.myScript.MainDino_player.MakeDamage;
		} else {
			TankHealth -= damage;
		}
	    HealthObj.transform.localScale = new Vector3(TankHealth/TankMainHealth, HealthObj.transform.localScale.y, HealthObj.transform.localScale.z);
		// Death is decided from the bar scale, so health at or below zero blasts the unit, once.
		if (HealthObj.transform.localScale.x <= 0 && !IsBlasted) {
			IsBlasted =  true;
			if (Istanker == true || IsRocketLauncher) {											//Stop follow if tanker blasted
				m_agent.enabled =  false;
			}
			BlastEffect.SetActive (true);
			HealthObj.SetActive (false);
			// The blast goes through ForceObj with noY set, so the body is pushed sideways and
			// cannot rise or fall.
			ForceObj (force_obj, this.gameObject, false, true);
			DestroyObj.SetActive (false);
			if (IsRocketLauncher) {																// hide cannon
				HealthObj.transform.parent.gameObject.SetActive (false);
			}
		}
	}

	void ShotDino()
	{
		if (HasGun && !PlayArea.IsIn_missionComplete && !GameTimerHandler.myScript.Is_LevelFail)		//Done damage to Dino
		{       
            PlayArea.mYScript.Call_BloodEffect();
            // DamagePercent is subtracted as a flat amount, not a percentage. For example, 2 off a
            // DinoMainHealth of 100 lowers the fill by 0.02.
            DinoController.myScript.MainDino_player.DinoHealth -= DamagePercent;
            DinoController.myScript.HealthObj_ui.fillAmount = DinoController.myScript.MainDino_player.DinoHealth/DinoController.myScript.MainDino_player.DinoMainHealth;
			if (DinoController.myScript.HealthObj_ui.fillAmount <= 0f) {						//kill dino if health down
				PlayArea.mYScript.makeFailForce ();
			}
		}
	}


	/// <summary>
	/// Scores the destroyed object by its tag, moves mission counters forward, retags it so it is
	/// not counted again, and throws it and its child rigidbodies with force.
	/// </summary>
	void ForceObj(int speed, GameObject obj, bool _remove = false, bool noY = false)			//Blast logic and counts
	{
		if (obj.tag == "militarytanker") {
			DinoCollider.Count_Tanker++;
			DinoCollider.myScript.ScoreInGame +=  25;
			Text_Up.myScript.TextUpClone2(25, transform.position);

			Debug.Log(" ----- Count Tanker::::: "+CityTaskScript.myScript.Count_Tanker);
			// A tick is counted only while the kill total is within the mission's target. For
			// example, with a target of 3, the 4th tanker adds score but no TargetCountDone.
			if (CityTaskScript.myScript.Count_Tanker > 0 && DinoCollider.Count_Tanker <= CityTaskScript.myScript.Count_Tanker) {
                PlayArea.mYScript.Sound_Blast2.Play();
				CityTaskScript.myScript.TargetCountDone++;
				DinoCollider.myScript.CheckDataObj(CityTaskScript.myScript.TickObj_Tanker, 
												   CityTaskScript.myScript.TickObj_Tanker.transform.GetChild(1).GetComponent<Text>(),
				                                   DinoCollider.Count_Tanker, CityTaskScript.myScript.Count_Tanker, DinoCollider.myScript.TankersData);
			}
			BlastEffect.SetActive (false);

		}
		if (obj.tag == "wallstatue") {
			DinoCollider.Count_Statue++;
			DinoCollider.myScript.ScoreInGame +=  50;
			Text_Up.myScript.TextUpClone2(50, transform.position);
			if (CityTaskScript.myScript.Count_Statue > 0 && DinoCollider.Count_Statue <= CityTaskScript.myScript.Count_Statue) {
                PlayArea.mYScript.Sound_Blast1.Play();
				CityTaskScript.myScript.TargetCountDone++;
				DinoCollider.myScript.CheckDataObj(CityTaskScript.myScript.TickObj_Statue, 
												   CityTaskScript.myScript.TickObj_Statue.transform.GetChild(1).GetComponent<Text>(),
												   DinoCollider.Count_Statue, CityTaskScript.myScript.Count_Statue, DinoCollider.myScript.StatueData);
			}

		}
	
			if (obj.gameObject.tag == "MailBox") {
			DinoCollider.Count_Boats++;
				DinoCollider.myScript.ScoreInGame +=  70;
			if (CityTaskScript.myScript.Count_Boats > 0 && DinoCollider.Count_Boats <= CityTaskScript.myScript.Count_Boats) {
				CityTaskScript.myScript.TargetCountDone++;
				DinoCollider.myScript.CheckDataObj(CityTaskScript.myScript.TickObj_Boat, CityTaskScript.myScript.TickObj_Boat.transform.GetChild(1).GetComponent<Text>(),
											       DinoCollider.Count_Boats, CityTaskScript.myScript.Count_Boats, DinoCollider.myScript.Boatsdata);
			}
		}
		

		// Changing the tag first means the tag checks above will not match again on a later call.
		obj.tag = "SecondHit";
        obj.layer = 15;
		if (speed > 0) {
		    if (obj.gameObject.GetComponent<Rigidbody>() ==  null) {
		        obj.AddComponent<Rigidbody>();
		    }
			if (noY) {
			    obj.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionY;
			}
			obj.GetComponent<Rigidbody>().AddForce(new Vector3(-3, 2, 0) * speed);
			Debug.Log("destroy " + obj.GetComponent<Rigidbody>());
            // The added rigidbody is removed after 3 seconds, so the object stops being simulated.
            Destroy(obj.GetComponent<Rigidbody>(), 3);
 		} else {
            obj.tag = "Finish";
        }

		if (_remove) {
			obj.SetActive (false);
		}
        if (ChildObjectForBlast.Length >= 1)
        {
		    for (int i = 0; i < ChildObjectForBlast.Length; i++) {
		        ChildObjectForBlast[i].isKinematic =  false;
		        ChildObjectForBlast[i].useGravity = true;
		        ChildObjectForBlast[i].AddForce(new Vector3(Random.Range(-5,5), Random.Range(2,5), 0) * speed);
		    }
		}
		DinoCollider.myScript.TargetCheck ();
		// Any unit with Nextmission set ends the current mission the moment it is destroyed.
		if (Nextmission != null) {
			PlayArea.IsIn_missionComplete =  true;
		    Nextmission.SetActive (true);
		    PlayArea.mYScript.MissionCompleteIn();
		}
	}
}

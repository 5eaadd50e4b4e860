/*
 * Drives an enemy soldier that chases and shoots the main dino through a NavMeshAgent. Two seconds
 * after Start, StartSoldier targets the dino and polls MoveTowardsObj every 0.25 s; following
 * begins after AutoStart's delay or once the dino comes within MakeMoveFromDistance. Update stops
 * or walks the agent as remainingDistance crosses stopDistance; in range, a repeating ShootPlayer
 * raycasts at the dino and ShotDino applies damage 0.2 s later. RecieveDamage shrinks the health
 * bar and calls Call_Death at zero, which scores the kill and deactivates the soldier after 3 s.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.AI;

public class SoldierController : MonoBehaviour 
{
	public bool IsFixedPostion = false;

	public GameObject HealthObj;
	public ParticleSystem Fire_Particle;
	public GameObject BloodObj;
	public Transform Bullet_Pos;
	public Animator _animator ;
	private GameObject _obj;
	public float mf_Walkspeed = 0f;
	/// <summary>
	/// Seconds between ShootPlayer calls; StartSoldier raises anything below 1.5 to 1.5.
	/// </summary>
	public float mf_ShootSpeed = 0f;


	public NavMeshAgent agent;
	public List<GameObject> TargetObjList;
	public GameObject mg_CurrentTargetObj;

	public GameObject DestroyObj;
	public GameObject TargetObj;
	public GameObject tragetPos;
	private bool isShooting = false;

	public float MainHealth = 100f;
	[HideInInspector]
	public float personHealth = 100f;

	int stopDistance = 120;
	bool isMoving = true;
	private bool isStoppedUpdate = false;
	private bool CanFollow;
	public float StartWithDelay = 0.5f;

	public int MakeMoveFromDistance = 150;
	public float DamagePercent = 2;
	public bool AutoStart;

	/// <summary>
	/// When false, Update still handles the level-complete stop but skips all steering.
	/// </summary>
	public bool mb_IsActive;
	private bool IsKilled;

	private Vector3 targetPosition ;
	private Vector3 direction ;
	private bool DinoVisible;
	public GameObject obj_MapUI;

	private void Awake()
	{
		agent.transform.position = transform.position ;

		agent.speed = mf_Walkspeed ;
		agent.autoBraking = true;
	}

	void Start()
	{
		
		Invoke ("StartSoldier", 2f);
		HealthObj.transform.localPosition = new Vector3(HealthObj.transform.localPosition.x ,HealthObj.transform.localPosition.y, -0.08f); 
	}

	void StartSoldier()
	{	
		if (mf_ShootSpeed < 1.5f) 
		{
			mf_ShootSpeed = 1.5f;
		}

		mg_CurrentTargetObj = DinoController.myScript.MainDino_player.gameObject;

		InvokeRepeating ("MoveTowardsObj", 0.25f, 0.25f);
	}




	void MoveTowardsObj()
	{
		if (LevelMissionpage.gameStarted && CanFollow) 
		{
		if (!IsFixedPostion) {
			
			agent.destination = mg_CurrentTargetObj.transform.position;
		}

			// On entering range, shooting starts and this polling cancels itself; Update restarts
			// it when the target moves beyond stopDistance again.
			if (agent.remainingDistance <= stopDistance && !isShooting) {

				isShooting = true;
				_animator.SetInteger ("AnimCount", 10);
				InvokeRepeating ("ShootPlayer", 0.1f, mf_ShootSpeed);

				CancelInvoke ("MoveTowardsObj");

			} else if (isShooting && agent.remainingDistance > stopDistance) {

				isShooting = false;

				InvokeRepeating ("MoveTowardsObj", 0.25f, 0.25f);
			}
		}
	}




	public void StartFollowing()
	{
		CanFollow = true;
	}

	void Update()  
	{
		
		if (LevelMissionpage.gameStarted && AutoStart) 
		{
			AutoStart = false;

			Invoke ("StartFollowing", StartWithDelay);
		}	
	
		if (LevelMissionpage.gameStarted && CanFollow && !IsKilled) 
		{
		
			// The agent is stopped once when the level completes and resumed only if the flag
			// clears while the soldier was moving.
			if (DinoCollider.Is_LeveComplete && !isStoppedUpdate) 
			{
				isStoppedUpdate = true;
				agent.Stop ();
				return;

			} else if (!DinoCollider.Is_LeveComplete && isMoving && isStoppedUpdate) 
			{
				isStoppedUpdate = false;
				agent.Resume ();
			}

			if (!mb_IsActive) {
				return;
			}

			if (!IsFixedPostion) 
			{
				agent.destination = mg_CurrentTargetObj.transform.position;
			}

			// Acting only when isMoving flips keeps the animator value and the InvokeRepeating
			// from being reapplied every frame: AnimCount 5 while walking, 10 when stopped.
			if (!isMoving && agent.remainingDistance > stopDistance) 
			{
				isMoving = true;
				agent.Resume ();
				_animator.SetInteger ("AnimCount", 5);

				InvokeRepeating ("MoveTowardsObj", 0.25f, 0.25f);
				CancelShootInvoke ();

			} else if (isMoving && agent.remainingDistance <= stopDistance)
			{
			
				isMoving = false;
				agent.Stop ();
				_animator.SetInteger ("AnimCount", 10);
		
			}
		}
		
		// Straight-line distance, checked even before the game has started.
		if (!CanFollow && Vector3.Distance (transform.position, DinoController.myScript.MainDino_player.transform.position) <= MakeMoveFromDistance) 
		{
			StartFollowing ();
		}

	}

	public void CancelShootInvoke()
	{
	}





	void ShootPlayer()
	{
		if (CanFollow && !IsKilled && !PlayArea.IsIn_missionComplete && !GameTimerHandler.myScript.Is_LevelFail)
		{
			transform.LookAt (mg_CurrentTargetObj.transform.position);
		
			// Aimed 8 units above the target's pivot, the 200-unit ray counts as a hit only if the
			// first collider struck belongs to a transform named "Dino", so anything in between
			// blocks the shot.
			Bullet_Pos.LookAt (mg_CurrentTargetObj.transform.position + new Vector3 (0, 8,0));
		
			targetPosition = Bullet_Pos.transform.position;
			direction = Bullet_Pos.transform.forward;
			Vector3 forward = Bullet_Pos.transform.TransformDirection (Vector3.forward) * 200;


			Debug.DrawRay (Bullet_Pos.transform.position, forward, Color.green);

			Ray myray = new Ray (targetPosition, direction);
			RaycastHit hitInfo;
		
			if (Physics.Raycast (myray, out hitInfo, 200f)) 
			{
				if (hitInfo.transform.name == "Dino") 
				{
				
					DinoVisible = true;
					Fire_Particle.Play ();
					Invoke ("ShotDino", 0.2f);

				} 
				else 
				{
					DinoVisible = false;
				}
			}
		}


	}


	void ShotDino()
	{
		// Rechecks the flag set 0.2 s earlier. With DinoHealth 50, DinoMainHealth 100 and
		// DamagePercent 2, health drops to 48 and the bar fill to 0.48; a fill of 0 or less fails
		// the level.
		if (DinoVisible && !PlayArea.IsIn_missionComplete && !GameTimerHandler.myScript.Is_LevelFail) 
		{
			DinoController.myScript.MainDino_player.DinoHealth -= DamagePercent;
			DinoController.myScript.HealthObj_ui.fillAmount = DinoController.myScript.MainDino_player.DinoHealth / DinoController.myScript.MainDino_player.DinoMainHealth;

			PlayArea.mYScript.Call_BloodEffect ();

			if (DinoController.myScript.HealthObj_ui.fillAmount <= 0) 
			{
				PlayArea.mYScript.makeFailForce ();
			}
		} 
	}
		


	/// <summary>
	/// An mdamage of 0 uses the dino's MakeDamage instead. The bar's x scale is personHealth /
	/// MainHealth, so 30 damage at a full 100 gives 0.7; at 0 or below the soldier dies.
	/// </summary>
	public void RecieveDamage(int mdamage = 0)
	{

		if(mdamage == 0)
			personHealth -= DinoController.myScript.MainDino_player.MakeDamage;
		else
			personHealth -= mdamage;

		HealthObj.transform.localScale = new Vector3 (personHealth / MainHealth, 0.9f, 0.9f );

		if(HealthObj.transform.localScale.x <= 0)
		{
			
			Call_Death ();
			gameObject.tag = "SecondHit";
		}

	}


	public void Call_Death()
	{
		Debug.Log ("---- OLD Count :::: " + DinoCollider.Count_Soldier);
		// This static counter is shared by all soldiers; a kill counts toward the city task only
		// while the counter has not passed the task's positive target.
		DinoCollider.Count_Soldier = DinoCollider.Count_Soldier + 1;

		DinoCollider.myScript.ScoreInGame += 50;
		Text_Up.myScript.TextUpClone2 (50, transform.position);

		if (CityTaskScript.myScript.Count_Soldier > 0 && DinoCollider.Count_Soldier <= CityTaskScript.myScript.Count_Soldier)
		{
			PlayArea.mYScript.Sound_Human.Play ();
			CityTaskScript.myScript.TargetCountDone = CityTaskScript.myScript.TargetCountDone + 1;

			DinoCollider.myScript.CheckDataObj (CityTaskScript.myScript.TickObj_Soldier, CityTaskScript.myScript.TickObj_Soldier.transform.GetChild (1).GetComponent<Text> (), DinoCollider.Count_Soldier, CityTaskScript.myScript.Count_Soldier, DinoCollider.myScript.SoldierData);

		}

		// Cancels every pending Invoke on this component, including shooting and polling; it has
		// to come before the DestroySoldier Invoke below, or it would cancel that too.
		CancelInvoke ();
		BloodObj.SetActive (true);

		IsKilled = true;
		agent.Stop();
		_animator.SetInteger ("AnimCount", 20);
		DestroyObj.SetActive (false);
	
		HealthObj.transform.parent.gameObject.SetActive (false);
		GetComponent<BoxCollider> ().isTrigger = true;
		DinoCollider.myScript.TargetCheck ();

		Invoke ("DestroySoldier", 3.0f);
	}


	void DestroySoldier()
	{
		gameObject.SetActive (false);
	}


	public void DisableUI()
	{
		obj_MapUI.SetActive (false);
	}

}

/*
 * Drives an enemy dinosaur that chases and attacks the player's dinosaur, and dies when its own
 * health runs out. Each frame, Update measures the distance to the player, steers the NavMeshAgent
 * and picks an animation state, which it passes to the Animator as an integer. DamgetoPlayer
 * lowers the player's health and UI bar. ApplyDamage lowers this dinosaur's health bar; at zero it
 * disables the dinosaur and hands off to ForceObj for score, task progress and mission completion.
 * Start must run first, since it fills in the health, animator, level info and agent references.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class AttackDino : MonoBehaviour {
		public e_AnimState m_AnimState;
		public enum e_AnimState
		{
			Idle,
			Walk,
			Run,
			Attack,
			Died
		}
		public e_DinoBehavior m_DinoBehavior;
		public enum e_DinoBehavior
		{
			AttackPlayerDino,
			AttackOthers
		}

		public Animator m_Animator;
		public Transform mt_AttackPos;
		public float mf_WalkSpeed;
		public float mf_MainHealth;
		public float mf_Health;
		public GameObject mg_HealthObj;
		public GameObject mg_EnemyPoint;

		public UnityEngine.AI.NavMeshAgent m_Agent;
		public float _fDisttoRespond;

		Vector3 _relativepos;
		float _dist;
		bool _isReached;
		bool _isIdle;
		LevelInfo scr_LvlInfo;
		public GameObject Nextmission;

		public int force_obj = 50;
		void Start () {
			m_AnimState = e_AnimState.Idle;
			mf_Health = mf_MainHealth;
			m_Animator = GetComponent<Animator> ();
			scr_LvlInfo = DinoController.myScript.levelObj.GetComponent<LevelInfo>();
			m_Agent = GetComponent<UnityEngine.AI.NavMeshAgent>();
		}

		// Update is called once per frame
		void Update () 
		{
			if(PlayArea.mYScript.Is_GameStarted)
			{
				// The enum's order matters here: the index sent to "AnimCount" runs from Idle 0
				// through Walk 1, Run 2 and Attack 3 to Died 4.
				m_Animator.SetInteger("AnimCount",(int)m_AnimState);
				_dist = Vector3.Distance(transform.position, DinoController.myScript.MainDino_player.gameObject.transform.position);
				if(m_Agent.enabled)
				{
					if (_dist <= _fDisttoRespond)
					{
						if(m_DinoBehavior == e_DinoBehavior.AttackPlayerDino)
						{
							m_Agent.destination = DinoController.myScript.MainDino_player.gameObject.transform.position;
							// Inside 40 units the dinosaur turns toward the player and halts.
							// _isReached makes the stop and the switch to Attack happen once per
							// approach, and moving back beyond 40 clears it so the dinosaur walks
							// again.
							if(_dist <= 40)
							{
								_relativepos = DinoController.myScript.MainDino_player.gameObject.transform.position - transform.position;
								Quaternion rotation = Quaternion.LookRotation(_relativepos);
								transform.rotation = Quaternion.Lerp(transform.rotation,rotation,2 * Time.deltaTime);
								if(!_isReached)
								{
									m_Agent.Stop();
									_isReached = true; 
									m_AnimState = e_AnimState.Attack;
								}
							}
							else
							{
								_isReached = false;
								m_Agent.Resume();
								m_AnimState = e_AnimState.Walk;
							}
						}

					}
				}
			}
		}

		public void DamgetoPlayer()
		{
			if(!PlayArea.IsIn_missionComplete)
			{
				if(!GameTimerHandler.myScript.Is_LevelFail)
				{
					PlayArea.mYScript.Call_BloodEffect();
					// Each call takes 15 health. With DinoMainHealth 100 the bar reads 0.85 after
					// one hit, and the seventh hit leaves -5, which forces the level fail.
					DinoController.myScript.MainDino_player.DinoHealth -= 15;
					DinoController.myScript.HealthObj_ui.fillAmount = DinoController.myScript.MainDino_player.DinoHealth / DinoController.myScript.MainDino_player.DinoMainHealth;
					if(DinoController.myScript.HealthObj_ui.fillAmount <= 0)
					{
						PlayArea.mYScript.makeFailForce();
					}
				}
			}
		}

		IEnumerator  ApplyDamegetoOthers(float _delay)
		{
			yield return new WaitForSeconds(_delay);
			if(m_AnimState == e_AnimState.Attack)
			{
				scr_LvlInfo.ApplyDamage ();
			}
			// The coroutine re-arms itself, so after the first delay the level takes damage once a
			// second while this dinosaur is in Attack.
			StartCoroutine(ApplyDamegetoOthers(1f));
		}

		public void ApplyDamage(float _val)
		{
			if (mf_Health > 0) 
			{
				// Incoming damage is halved, so a value of 30 removes 15.
				mf_Health -= (_val / 2);
			}
			mg_HealthObj.transform.localScale = new Vector3(mf_Health / mf_MainHealth,mg_HealthObj.transform.localScale.y,mg_HealthObj.transform.localScale.z);
			if(mg_HealthObj.transform.localScale.x <= 0)
			{
				Debug.Log ("---- Dead");
				m_Agent.enabled = false;
				mg_HealthObj.transform.parent.gameObject.SetActive (false);
				mg_EnemyPoint.SetActive(false);
				ForceObj(force_obj,gameObject,false,false);
				m_AnimState = e_AnimState.Died;
				// With the agent disabled, Update no longer steers it, and the object is removed
				// three seconds later.
				Destroy(gameObject,3);
			}
		}

		void ForceObj(int speed,GameObject obj,bool _remove = false,bool noY = false)
		{
			if(obj.tag == "AttackDino")
			{
				DinoCollider.Count_AttackDinos++;
				DinoCollider.myScript.ScoreInGame+=100;
				Text_Up.myScript.TextUpClone2(100,transform.position);
				if(CityTaskScript.myScript.Count_AttackDinos > 0)
				{
					if(DinoCollider.Count_AttackDinos <= CityTaskScript.myScript.Count_AttackDinos)
					{
						CityTaskScript.myScript.TargetCountDone ++ ;
						DinoCollider.myScript.CheckDataObj(CityTaskScript.myScript.TickObj_AttackDino,CityTaskScript.myScript.TickObj_AttackDino.transform.GetChild(1).GetComponent<Text>(),DinoCollider.Count_AttackDinos,CityTaskScript.myScript.Count_AttackDinos,DinoCollider.myScript.AttackDinoData);
					}
				}
			}
			// After retagging, a later call no longer matches "AttackDino", so the kill is counted
			// and scored only once.
			obj.tag = "SecondHit";
			obj.layer = 15;
			DinoCollider.myScript.TargetCheck();
			if(Nextmission != null)
			{
				PlayArea.IsIn_missionComplete = true;
				Nextmission.SetActive(true);
				PlayArea.mYScript.MissionCompleteIn(); 
			}
		}
}

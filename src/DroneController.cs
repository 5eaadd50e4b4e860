/*
 * Runs a gun drone that aims two cannons at the player dinosaur, fires pooled bullets while in
 * range, and breaks apart when its health reaches zero. Update measures the range and starts the
 * repeated Shoot calls once. Shoot reuses children of a shared bullet pool and damages the player
 * directly. ApplyDamage scales the health bar and, at zero, shows the blast and calls ForceObj,
 * which counts the kill toward the city task, scatters the debris rigidbodies and may open the
 * next mission. Start must run first to copy full health and find the target.
 */
using UnityEngine;
using System.Collections.Generic;

public class DroneController : MonoBehaviour {
		public GameObject[] mg_Canons;
		public Transform[] mt_FirePos;
		public ParticleSystem[] FireEffect;
		public GameObject mg_Target;
		public GameObject  mg_HealthObj;
		public GameObject mg_BlastEffect;
		public float mf_DisttoShoot;
		public float mf_MainHealth;
		public float mf_Health;
		float _dist;
		public bool mb_CanShoot;

		public GameObject mg_EnemyPoint;
		[Header(" Blast Obj")]
		public List<Rigidbody> mlist_Obj;

		public GameObject Nextmission;

		protected int BulletCount = 1;

		public int force_obj = 50;
		void Start () 
		{
			mf_Health = mf_MainHealth;
			mg_Target = DinoController.myScript.MainDino_player.gameObject;
			mg_HealthObj.transform.localPosition = new Vector3(mg_HealthObj.transform.localPosition.x,mg_HealthObj.transform.localPosition.y,-0.1f);
		}

		void Update () 
		{
			if (mf_Health > 0) 
			{
				_dist = Vector3.Distance (transform.position, DinoController.myScript.MainDino_player.gameObject.transform.position);
				if (_dist <= mf_DisttoShoot) 
				{
					// Both cannons aim 2 units above the target's origin.
					mg_Canons [0].transform.LookAt (mg_Target.transform.position + new Vector3(0,2,0));
					mg_Canons [1].transform.LookAt (mg_Target.transform.position + new Vector3(0,2,0));
					if(!mb_CanShoot)
					{
						Debug.Log ("---- Shoot Now");
						mb_CanShoot = true;
						// mb_CanShoot makes this start only once. Firing then repeats every 0.7 s
						// after 1 s, while in range, until health reaches zero.
						InvokeRepeating("Shoot",1f,0.7f);
					}
				}
			}

		}

		void Shoot()
		{
			// Only Update refreshes _dist, so firing pauses when the player leaves range and
			// resumes on their return without another InvokeRepeating.
			if (mf_Health > 0 && _dist <= mf_DisttoShoot) 
			{
				// BulletCount stays between 2 and 21: at 21 it drops to 1 and is raised again.
				// Each volley therefore uses pool children BulletCount and BulletCount-1, for
				// example 2 and 1 right after the wrap.
				if(BulletCount >= 21)
				{
					BulletCount = 1;
				}
				BulletCount++;
				FireEffect [0].Play ();
				FireEffect [1].Play ();
				GameObject _Bullet = BulletType.mee.AllBullets_Ai.transform.GetChild (BulletCount).gameObject;
				GameObject _Bullet2 = BulletType.mee.AllBullets_Ai.transform.GetChild (BulletCount-1).gameObject;
				_Bullet.transform.position = mt_FirePos [0].transform.position;
				_Bullet.transform.rotation = mt_FirePos [0].transform.rotation;
				_Bullet.GetComponent<MyBullet> ().canMove = true;
				_Bullet.SetActive (true);
				_Bullet2.transform.position = mt_FirePos [1].transform.position;
				_Bullet2.transform.rotation = mt_FirePos [1].transform.rotation;
				_Bullet2.GetComponent<MyBullet> ().canMove = true;
				_Bullet2.SetActive (true);
				// Each volley also deals 5 damage to the player dinosaur here.
				DinoController.myScript.ApplyDamagetoDino (5f);
				
			}
		}

		public void ApplyDamage()
		{
			if (mf_Health > 0) 
			{
				// Each hit takes half the player's MakeDamage. With 100 main health and MakeDamage
				// 40, the bar scale goes 0.8, 0.6 and so on, reaching zero on the fifth hit.
				mf_Health -= DinoController.myScript.MainDino_player.MakeDamage / 2;
			}
			else
			{
				Debug.Log ("---- Drone Blast");
			}
			mg_HealthObj.transform.localScale = new Vector3(mf_Health / mf_MainHealth,mg_HealthObj.transform.localScale.y,mg_HealthObj.transform.localScale.z);
			if(mg_HealthObj.transform.localScale.x <= 0)
			{
				mg_BlastEffect.SetActive(true);
				mg_HealthObj.transform.parent.gameObject.SetActive (false);
				mg_EnemyPoint.SetActive(false);
				ForceObj(force_obj,gameObject,false,false);
			}
		}

		void ForceObj(int speed,GameObject obj,bool _remove = false,bool noY = false)
		{
			Debug.Log ("blasted " + obj.tag);
			if(obj.tag == "Drone")
			{
				DinoCollider.Count_Drones++;
				DinoCollider.myScript.ScoreInGame+=100;
				Text_Up.myScript.TextUpClone2(100,transform.position);
				if(CityTaskScript.myScript.Count_Drones > 0)
				{
					if(DinoCollider.Count_Drones <= CityTaskScript.myScript.Count_Drones)
					{
						PlayArea.mYScript.Sound_Blast2.Play ();
						CityTaskScript.myScript.TargetCountDone ++ ;
						DinoCollider.myScript.CheckDataObj(CityTaskScript.myScript.TickObj_Drone,CityTaskScript.myScript.TickObj_Drone.transform.GetChild(1).GetComponent<UnityEngine.UI.Text>(),DinoCollider.Count_Drones,CityTaskScript.myScript.Count_Drones,DinoCollider.myScript.DronesData);
					}
				}

				mg_BlastEffect.SetActive(false);
			}
			// After retagging, later calls skip the "Drone" branch, so the kill is counted and
			// scored only once.
			obj.tag = "SecondHit";
			obj.layer = 15;
			if(mlist_Obj.Count >= 1)
			{
				for (int i = 0; i < mlist_Obj.Count; i++)
				{
					// Making each debris rigidbody non-kinematic lets physics move it before the
					// push and spin are applied.
					mlist_Obj [i].isKinematic = false;
					// Integer Random.Range excludes the max: x is -5 to 4 and y 2 to 4, times
					// speed; angular components are -1 to 1.
					mlist_Obj [i].AddForce((new Vector3 (Random.Range (-5, 5), Random.Range (2, 5), 0) * speed));
					mlist_Obj [i].angularVelocity = new Vector3 (Random.Range (-1f, 1f), Random.Range (-1f, 1f), Random.Range (-1f, 1f));
				}
			}
			DinoCollider.myScript.TargetCheck();
			if(Nextmission != null)
			{
				PlayArea.IsIn_missionComplete = true;
				Nextmission.SetActive(true);
				PlayArea.mYScript.MissionCompleteIn(); 
			}
		}
}

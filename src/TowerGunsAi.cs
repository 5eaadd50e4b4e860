/*
 * Makes the object face the player dino every frame. Within 80 units, it casts a ray along
 * firepoint's forward to record whether the dino is in sight. shotNow repeats every 2 s from 1 s
 * after Start; it launches a pooled bullet and schedules ShotDino 0.5 s later. ShotDino lowers the
 * dino's health and UI bar, and forces a level fail at zero. RecieveDamage shrinks this unit's bar
 * and marks it blasted once the bar's x scale reaches zero, which stops further shots.
 */
using UnityEngine;

using UnityEngine.AI;
using UnityEngine.UI;
public class TowerGunsAi : MonoBehaviour {

	public GameObject HealthObj;
	public bool IsBlasted;
	public float TankMainHealth = 100;								//Health of tanker
	[HideInInspector]
	public float TankHealth = 100;									//Assigned health
	public GameObject BlastEffect;									//On Health Down
	private bool StartShooting;										//In start stage Block to shoot
	public NavMeshAgent m_agent;	
	
	public float DamagePercent = 5;									//Damage Damod
	public GameObject firepoint;										//for shooting from
	private Vector3 targetPosition;
	private Vector3 direction;							
	
	private bool DinoVisible;
    private int BulletCount = 0; 
	public ParticleSystem fireEffect;
		// Use this for initialization
		void Start () {
			InvokeRepeating("shotNow", 1, 2);
		}
	// Update is called once per frame
	void Update () {
				//alway face to player
		transform.LookAt(DinoController.myScript.MainDino_player.transform.position + new Vector3(0, 5, 0));
				//Make fire in 80 meter range
		if (Vector3.Distance (transform.position, DinoController.myScript.MainDino_player.transform.position) <= 80) 
		{
			StartShooting = true;
            targetPosition = firepoint.transform.position;
            direction = firepoint.transform.forward;
            Ray ray = new Ray(targetPosition, direction);
            RaycastHit hitInfo;
            // DinoVisible changes only when the ray hits a collider; a miss keeps the last value.
            if (Physics.Raycast(ray, out hitInfo, 80)) {
                if (hitInfo.transform.name == "Dino") {
                    DinoVisible = true;
                }
				//Check if player got visible
                else
                {
                    DinoVisible = false;
                }
            }
        }
		else
		{
			StartShooting = false;
		}
	}
	
	// Logic of fire/shooting
    void shotNow()
	{
		if (StartShooting && !IsBlasted && !PlayArea.IsIn_missionComplete && !GameTimerHandler.myScript.Is_LevelFail && DinoVisible)
		{
			fireEffect.Play ();
            // Reuses pool children 0 to 20 in turn, so the 22nd shot takes child 0 again; the pool
            // needs at least 21 children.
            if (BulletCount >= 21) {
                BulletCount = 0;
            }
            GameObject bullet = BulletType.mee.AllBullets_Ai.transform.GetChild(BulletCount).gameObject;
            bullet.transform.position = firepoint.transform.position;
            bullet.transform.rotation = firepoint.transform.rotation;
            bullet.GetComponent<MyBullet>().canMove =  true;
            bullet.SetActive(true);
            BulletCount++;
			Invoke("ShotDino", 0.5f);
		}
	}
	// On recieve Damage from player fire
	public void RecieveDamage()
	{
			TankHealth -= DinoController.myScript.MainDino_player.MakeDamage;
			// Example: with TankMainHealth 100 and MakeDamage 30, the fourth hit leaves -20, the
			// scale is -0.2 and the unit is blasted.
			HealthObj.transform.localScale = new Vector3(TankHealth/TankMainHealth, 0.9f, 0.9f);
			if (HealthObj.transform.localScale.x <= 0) {
                gameObject.tag = "SecondHit";	
				IsBlasted =  true;
				BlastEffect.SetActive (true);
				//Make Down on health hit
				if (m_agent != null) {
					m_agent.enabled =  false;
				}
			}
	}
	//Make Damage to player
	void ShotDino()
	{
		// Damage lands only if the dino was still recorded as visible when the 0.5 s delay ends.
		if (DinoVisible && !PlayArea.IsIn_missionComplete && !GameTimerHandler.myScript.Is_LevelFail)
		{
			DinoController.myScript.MainDino_player.DinoHealth -= DamagePercent;
			DinoController.myScript.HealthObj_ui.fillAmount = DinoController.myScript.MainDino_player.DinoHealth/DinoController.myScript.MainDino_player.DinoMainHealth;
			if (DinoController.myScript.HealthObj_ui.fillAmount <= 0f) {
				PlayArea.mYScript.makeFailForce ();
			}
		}
	}
}

/*
 * Drives a NavMeshAgent toward the object named "Dino_OLD" and, once its path distance is 35 units
 * or less, stops driving to aim and fire at the Player-tagged object. MoveTowardsObj repeats every
 * 0.25 s during the driving phase. In range it cancels itself and starts VehicleAim, which repeats
 * every 0.01 s. When aiming finishes, VehicleAim cancels itself and schedules VehicleShoot.
 * VehicleShoot spawns a muzzle effect and restarts VehicleAim. Update halts the agent once when
 * DinoCollider.Is_LeveComplete is set and spins the tyres while Is_TyreRot is set. While
 * mb_IsActive, Update also stops or resumes the agent at the same 35-unit mark.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.AI;


public class JeepController : MonoBehaviour 
{
    public enum e_ShootTarget
    {
        Dino,
        Egg
    }

    public e_ShootTarget m_ShootTarget = e_ShootTarget.Dino;
	public GameObject mg_MovetoPos;
    public List<GameObject> TargetObjList;
    public GameObject mg_CurrentTargetObj = null;

    public GameObject TargetObj;
    public GameObject Gun;
    public GameObject GunParent;
    public GameObject Part_Pos;
	public GameObject Bullet_Pos;
	public float Vehicle_Speed = 1.0f;

	public float VehicleFire_Delay = 0.0f;

	private float donePercentage;
	private float ShootAngle;
	private float TimetoAim = 0.0f;
	private Vector3 Shoot_Direction;
	private Quaternion AimDirection;
    private NavMeshAgent agent;
    public GameObject[] VehicleTyres;
    public float TyreRotation_Speed;
    bool isMoving = true;
    bool Is_TyreRot = false;

    Dino_Obj _ControllerScr = null;
    bool isStoppedUpdate = false;

    public NavMeshAgent Agent
    {
        get { return agent; }
        set { agent = value; }

    }

    public GameObject Muzzle_Effect;
    public GameObject BulletLine;
    public bool mb_IsActive = false;

    public GameObject obj_MapUI;

    void Awake()
    {
        // Caps the speed at 15 before it is copied into agent.speed below.
        if (Vehicle_Speed > 15f)
        {
            Vehicle_Speed = 15f;
        }

        agent = GetComponent<NavMeshAgent>();
        agent.transform.position = this.transform.position;
        agent.speed = Vehicle_Speed;
        agent.autoBraking = true;
    }

    void Start()
    {
        // Enforces at least 1.5 seconds between a finished aim and the shot.
        if (VehicleFire_Delay < 1.5f)
            VehicleFire_Delay = 1.5f;

        // Both objects must exist when Start runs, because they are dereferenced a few lines
        // below.
        mg_MovetoPos = GameObject.Find("Dino_OLD");
        mg_CurrentTargetObj = GameObject.FindWithTag("Player");
        agent.destination = mg_MovetoPos.transform.position;
        // Starts the driving-phase check; MoveTowardsObj cancels itself once in range, so Update
        // restarts it when the jeep falls back out of range.
        InvokeRepeating("MoveTowardsObj", 0.25f, 0.25f);
        _ControllerScr = mg_CurrentTargetObj.GetComponentInParent<Dino_Obj>();
    }

    void Update()
    {
        // isStoppedUpdate makes Stop run only once; the early return skips the rest of Update only
        // on that frame.
        if (DinoCollider.Is_LeveComplete && !isStoppedUpdate)
        {
            isStoppedUpdate = true;
            agent.Stop();
            return;
        }
        else
        {
            // Requiring isMoving keeps an agent that the 35-unit rule below stopped from being
            // resumed here.
            if (!DinoCollider.Is_LeveComplete && isMoving && isStoppedUpdate)
            {
                isStoppedUpdate = false;
                agent.Resume();
            }
        }

        if (Is_TyreRot)
        {
            for (int i = 0; i < VehicleTyres.Length; i++)
            {
                VehicleTyres[i].transform.Rotate(Vector3.left * Time.deltaTime * TyreRotation_Speed);
            }

        }

        if (!mb_IsActive)
            return;

        agent.destination = mg_MovetoPos.transform.position;

        // Uses the same 35-unit remainingDistance threshold as MoveTowardsObj, so at 40 the jeep
        // drives and at 30 it stops.
        if (!isMoving && agent.remainingDistance > 35f)
        {
            isMoving = true;

            agent.Resume();
            InvokeRepeating("MoveTowardsObj", 0.25f, 0.25f);
        }
        else
        {
            if (isMoving && agent.remainingDistance <= 35f)
            {
                isMoving = false;
                agent.Stop();
            }
        }

    }

    void VehicleAim()
    {
        if (mg_CurrentTargetObj)
        {
            Shoot_Direction = (mg_CurrentTargetObj.transform.position - Gun.transform.position).normalized;

            // Keeps the aim close to horizontal: a y of ±0.07 on a unit vector is roughly 4
            // degrees of pitch.
            Shoot_Direction.y = Mathf.Clamp(Shoot_Direction.y, -0.07f, 0.07f);

            AimDirection = Quaternion.LookRotation(Shoot_Direction);
            ShootAngle = Quaternion.Angle(Gun.transform.rotation, AimDirection);

            // Turns at about 100 degrees per second: with a 50° gap TimetoAim is 0.5, so a 0.02 s
            // frame slerps 4% of the way.
            TimetoAim = ShootAngle / 100f;

            donePercentage = Mathf.Min(1f, Time.deltaTime / TimetoAim);

            Gun.transform.rotation = Quaternion.Slerp(Gun.transform.rotation, AimDirection, donePercentage);

            // The aim finishes when the remaining angle is at most 100·deltaTime. If the gun is
            // already aligned, TimetoAim is 0, the division gives infinity and Min returns 1.
            if (donePercentage == 1f)
            {
                CancelInvoke("VehicleAim");
                Invoke("VehicleShoot", VehicleFire_Delay);
                donePercentage = 0f;

            }
        }
    }

    void VehicleShoot()
    {

        if (mb_IsActive)
        {
            GameObject _effect = (GameObject)Instantiate(Muzzle_Effect, Bullet_Pos.transform.position, Quaternion.identity);

            _effect.transform.parent = Bullet_Pos.transform;
            _effect.transform.localPosition = Vector3.zero;
            _effect.transform.localRotation = Quaternion.identity;
            

            // Restarts aiming for the next shot. When mb_IsActive is false the cycle ends here,
            // because VehicleAim has already cancelled itself.
            InvokeRepeating("VehicleAim", 0.01f, 0.01f);

            Debug.DrawRay(Bullet_Pos.transform.position, Bullet_Pos.transform.forward * 250f, Color.red);
        }
    }


    void MoveTowardsObj()
    {
        Is_TyreRot = true;

        // isShooting keeps the aim phase from being started twice.
        if (agent.remainingDistance <= 35f && !isShooting)
        {
            isShooting = true;
            Is_TyreRot = false;

            InvokeRepeating("VehicleAim", 0.001f, 0.01f);
            CancelInvoke("MoveTowardsObj");
        }
        else
        {
            if (isShooting && agent.remainingDistance > 35f)
            {
                isShooting = false;
                Is_TyreRot = true;

                InvokeRepeating("MoveTowardsObj", 0.25f, 0.25f);
                CancelInvoke("VehicleAim");
            }
        }
    }

    /// <summary>
    /// Set only by MoveTowardsObj; marks that the aim/shoot cycle is running.
    /// </summary>
    private bool isShooting;

    public void DisableUI() {
        obj_MapUI.SetActive(false);
    }
}

/*
 * Moves a reusable projectile: while canMove is set, it flies along its forward axis at speed. For
 * the first 0.5 s after enabling, it turns to face Trans. On its first trigger hit, it damages the
 * target according to the target's tag, shows blood or explosion particles, and resets half a
 * second later. resetobj puts it back at its local origin and deactivates it, ready to be enabled
 * again.
 */
using UnityEngine;

public class MyBullet : DinoCollider {
	
    float dist;
    public bool canMove;
    public GameObject ExploPtcl, BloodParticle;
	
    public  Transform Trans;

    public bool _islookat;

    public float speed = 200f;
    private float range = 350f;

    // Hides DinoCollider's Awake, so a bullet waking up does not take the dino's place as DinoCollider.myScript.
    void Awake() { }

    void OnEnable()
    {
        _islookat = true;
        // Homing lasts 0.5 s, after which the bullet keeps its last heading.
        Invoke("DisbaleLook", 0.5f);
    }


    void DisbaleLook()
    {
        _islookat = false;
    }
	void Update ()
    {

        if (canMove)
        {
            if (Trans && _islookat)
                transform.LookAt(Trans);

            GetComponent<Rigidbody>().velocity = this.transform.forward * speed;
            
            // Distance is built from speed times frame time, not measured position. With speed 200
            // and range 350, flight lasts about 1.75 s.
            dist += Time.deltaTime * speed;
            if (dist >= range)
            {
                canMove = false;
                // Stopping movement first means Update no longer pushes velocity during the reset.
                resetobj();
            }

        }
	}

    void resetobj()
    {
        dist = 0;
        this.transform.localPosition = Vector3.zero;
        this.GetComponent<Rigidbody>().velocity = Vector3.zero;
        ExploPtcl.SetActive(false);
        BloodParticle.SetActive(false);
        this.GetComponent<Rigidbody>().isKinematic = false;
        _islookat = false;
        this.gameObject.SetActive(false);

    } 

    void OnTriggerEnter(Collider other)
    {
        // A bullet hits once: after its first hit it only flies on until its reset.
        if (!canMove)
            return;

        // Tanks, wall statues and mail boxes all go through TanksAi. Drone, AttackDino and Robot
        // tags only need to contain those words.
        if (other.gameObject.tag == "militarytanker" || other.gameObject.tag == "wallstatue" || other.gameObject.tag == "MailBox")
        {
            other.GetComponent<TanksAi>().RecieveDamage(0);
        }
        else if (other.gameObject.tag == "Soldier")
        {
            other.GetComponent<SoldierController>().RecieveDamage(0);
        }
        else if (other.transform.tag.Contains("Drone"))
        {
            other.GetComponent<DroneController>().ApplyDamage();
        }
        else if (other.transform.tag.Contains("AttackDino"))
        {
            other.GetComponent<AttackDino>().ApplyDamage(2);
        }
        else if (other.transform.tag.Contains("Robot"))
        {
            other.GetComponent<Robot_AI>().RecieveDamage(1);
        }
        else
        {
            // Anything not matched above is handled by the inherited DinoCollider hit routine.
            FromBulletHit(other.gameObject, gameObject);
        }

        canMove = false;
        // AttackDino targets show blood; everything else shows the explosion.
        if (other.transform.tag.Contains("AttackDino"))
        {
            BloodParticle.SetActive(true);
        }
       else
        {
            ExploPtcl.SetActive(true);
        }
        Invoke("resetobj", 0.5f);
    }

    void OnCollisionEnter(Collision Obj)
    {
        Debug.Log("blast ");
        FromBulletHit(Obj.gameObject, gameObject);
        resetobj();
    }



}

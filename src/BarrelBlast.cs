/*
 * Acts as a projectile that, on trigger contact, passes double its DamagePercent to tanks or wall
 * statues, or to soldiers, and hands other tagged objects to DinoCollider.myScript.FromBulletHit.
 * MakeBlast detaches and shows the blast effect, hides the arrow, turns the box collider into a
 * larger trigger and retags itself "SecondHit", so a repeat call skips that part. Either way the
 * object is deactivated 0.2 s later. ShotDino takes half of DamagePercent from the player dino's
 * health.
 */
using UnityEngine;

public class BarrelBlast : MonoBehaviour
{
    [Header("Barrel Blast")]
    public MeshRenderer myobj;
    public GameObject DestroyBlasterArrow;
    public GameObject BlastEffect;
    public int DamagePercent = 50;

    // Use this for initialization
    void Start ()
    {
        
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    void OnTriggerEnter (Collider other)
    {
        if ((other.gameObject.tag == "militarytanker")||(other.gameObject.tag == "wallstatue"))
        {            
            other.GetComponent<TanksAi>().RecieveDamage(DamagePercent * 2);
        }        
        else if (other.tag == "Soldier")
        {
            other.GetComponent<SoldierController>().RecieveDamage(DamagePercent * 2);
        }
        else
         if ((other.tag != "breath")&&(other.tag != "Untagged"))
        {
            DinoCollider.myScript.FromBulletHit(other.gameObject, this.gameObject);
        }        
    }

    public virtual void MakeBlast()
    {
        if (this.gameObject.tag != "SecondHit")
        {
            BlastEffect.transform.parent = null;
            BlastEffect.SetActive(true);
            
            DestroyBlasterArrow.SetActive(false);

            GetComponent<BoxCollider>().isTrigger = true;            
            // Each side grows by 3 units, so a 1x1x1 box becomes 4x4x4 and the trigger reaches
            // nearby objects.
            GetComponent<BoxCollider>().size = new Vector3(GetComponent<BoxCollider>().size.x + 3, GetComponent<BoxCollider>().size.y + 3, GetComponent<BoxCollider>().size.z + 3);
            this.gameObject.tag = "SecondHit";

            if (myobj != null)
            {
                myobj.enabled = false;
            }
            
        }

        // Invoke finds the method by its name, so renaming diablecoll stops the deactivation.
        Invoke("diablecoll", 0.2f);
    }

    void diablecoll()
    {
        gameObject.SetActive(false);
    }

    public void ShotDino()
    {
        if (!PlayArea.IsIn_missionComplete)
        {
            DinoController.myScript.MainDino_player.DinoHealth -= DamagePercent * 0.5f;
            // The fill is health over maximum, so 75/100 gives 0.75; at 0 or below, failure is
            // scheduled.
            DinoController.myScript.HealthObj_ui.fillAmount = DinoController.myScript.MainDino_player.DinoHealth / DinoController.myScript.MainDino_player.DinoMainHealth;

            if (DinoController.myScript.HealthObj_ui.fillAmount <= 0)
            {
                PlayArea.mYScript.Invoke("makeFailForce", 0.3f);
            }
        }
    }

}

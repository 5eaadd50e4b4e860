/*
 * Holds a dino's camera points, cannons, shoot points, target and health; Start resets health to
 * the maximum and registers this as the static mee.
 */
using UnityEngine;

public class Dino_Obj : MonoBehaviour
{
    public GameObject[] CamPos;
    public GameObject[] MyCannon;
    public BulletGenrator[] ShootPoint;
    public GameObject TargetPoint;

    public float DinoMainHealth = 100;
    [HideInInspector]
    public float DinoHealth = 100;

    public float MakeDamage = 10;

    public static Dino_Obj mee;

    // Use this for initialization
    void Start ()
    {
        DinoHealth = DinoMainHealth;

        mee = this;
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}

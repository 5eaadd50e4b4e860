/*
 * Holds the bullet pools and shooting state, and registers itself as the static mee in Start.
 * StartShooting sets CanShoot and starts a coroutine that calls ShootFromDino every 0.2 s, which
 * fires every ShootPoint of the player dino and plays the bullet sound. StopShooting clears the
 * flag, and both methods set the joystick's Isdraging flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BulletType : MonoBehaviour
{
    public GameObject[] Bullet1;
    public GameObject[] Bullet2;

    public GameObject FireEffect;
    public GameObject ShootPoint;
    public GameObject AllBullets;
    public GameObject AllRockets;
    public GameObject AllBullets_Ai;

    public static BulletType mee = null;
    public AudioSource Sound_Bullet;
    bool CanShoot;

    // Use this for initialization
    void Start ()
    {
        mee = this;
    }

    public void ShootFromDino()
    {
        foreach (BulletGenrator Item in DinoController.myScript.MainDino_player.ShootPoint)
        {
            Item.shootBullet(DinoController.myScript.MainDino_player.gameObject.GetComponent<Dino_Obj>().TargetPoint.transform);
        }
       
        Sound_Bullet.Play();
    }

    public void StartShooting()
    {
        CanShoot = true;
        // A loop still in its wait from an earlier press is stopped, so only one loop fires.
        this.StopCoroutine("Shootwithloop");
        this.StartCoroutine("Shootwithloop");
        
        CnControls.SimpleJoystick.Isdraging = true;
    }

    public void StopShooting()
    {
        CanShoot = false;        
        
        CnControls.SimpleJoystick.Isdraging = false;
    }

    IEnumerator Shootwithloop()
    {
        var waitTime = new WaitForSeconds(0.2f);
        
        // The flag is checked after each wait, so a stop during the wait ends the loop with no
        // further shot.
        while (CanShoot)
        {
            ShootFromDino();
            yield return waitTime;
        }
    }

    // Update is called once per frame
    void Update ()
    {
    }
}

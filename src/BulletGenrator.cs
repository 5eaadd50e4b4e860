/*
 * Fires pooled bullets: each shot plays the muzzle effect, takes the next child of
 * BulletType.mee.AllBullets by a shared static index, places it here and sends it toward
 * TargetPos.
 */
using UnityEngine;

public class BulletGenrator : MonoBehaviour
{
    public ParticleSystem FireeEffect;
    public Transform TargetPos;
    public static int BulletCount = 0;
    // Use this for initialization
    void Start ()
    {
        transform.LookAt(Dino_Obj.mee.TargetPoint.transform);
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    public void shootBullet(Transform pointObj)
    {
        FireeEffect.Play();

        // The index wraps after 48, so the pool needs at least 48 children; all generators share
        // it.
        if (BulletCount >= 48)
        {
            BulletCount = 0;
        }        
        GameObject bullet = BulletType.mee.AllBullets.transform.GetChild(BulletCount).gameObject;        
        bullet.transform.position = this.transform.position;
        bullet.GetComponent<MyBullet>().canMove = true;
        bullet.SetActive(true);
        bullet.GetComponent<MyBullet>().Trans = TargetPos;
        BulletCount++;
    }
}

/*
 * Sends the other object of each physical collision to the inherited CollionChecker.
 */
using UnityEngine;

public class DinoObjCollider : DinoCollider
{
    // Use this for initialization
    void Start ()
    {
		
	}

    void OnCollisionEnter(Collision Obj)
    {
        CollionChecker(Obj.gameObject);
    }
}

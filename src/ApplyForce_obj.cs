using UnityEngine;

public class ApplyForce_obj : MonoBehaviour
{
    public Rigidbody obj;

	// Use this for initialization
	void Start ()
    {
        // The body must be non-kinematic, or the spin and force below are ignored.
        obj.isKinematic = false;

        obj.angularVelocity = new Vector3(5, 3, -6);

        // Scaled by 50, this is a force of (250, 1000, 0) in the default force mode, a single push
        // that is mostly upward.
        obj.AddForce(new Vector3(5, 20, 0) * 50.0f);
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}

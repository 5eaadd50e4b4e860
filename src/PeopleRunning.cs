/*
 * Moves the object back and forth in a loop: 30 s forward at 2 units per second, then 10 s
 * backward. The two Invoke callbacks reschedule each other.
 */
using UnityEngine;

public class PeopleRunning : MonoBehaviour {
	
	public bool Is_MoveFront,Is_MoveBack;
	// Use this for initialization
	void Start () 
	{
		Invoke("ONForward",0);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Is_MoveFront)
		{			
			ForwardMove();
		}
		else if(Is_MoveBack)
		{
			BackwardMove();
		}
	}
	
	void ForwardMove()
	{
		transform.Translate(Vector3.forward * Time.deltaTime *2);
	}
	
	void BackwardMove()
	{
		transform.Translate(Vector3.back * Time.deltaTime *2);
	}
	
	void ONForward()
	{
		Is_MoveFront = true;
		Is_MoveBack = false;
		Invoke("ONBack",30);
	}
	
	void ONBack()
	{
		// Negating the y angle flips the heading on each turn; Translate works in local space, so
		// movement follows that rotation.
		transform.localEulerAngles = new Vector3(transform.localEulerAngles.x,transform.localEulerAngles.y*-1,transform.localEulerAngles.z);
		Is_MoveFront = false;
		Is_MoveBack = true;
		Invoke("ONForward",10);
	}
}

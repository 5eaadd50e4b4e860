/*
 * Two seconds after Start, logs a line and fires the Animator trigger "WalkNew".
 */
using UnityEngine;

public class Testanim : MonoBehaviour {
	// Use this for initialization
	void Start () {
		Invoke ("changeAnim", 2f);
	}
	
	void changeAnim(){
		print ("hello");
		GetComponent<Animator>().SetTrigger ("WalkNew");
	}
}

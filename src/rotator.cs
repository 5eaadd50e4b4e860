using UnityEngine;

public class rotator : MonoBehaviour {

	public float xx;
	public float yy;
	public float zz;

	// Update is called once per frame
	void  Update (){
		// xx and yy are degrees per frame; only zz is scaled to degrees per second.
		transform.Rotate(xx, yy, zz * Time.deltaTime);
	}
}

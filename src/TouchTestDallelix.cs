/*
 * On mouse-down, stores the object's position and its mouse offset from its screen point, then
 * sets swipe. While swipe is set, UpdateB raycasts from the mouse and places aa at the hit point
 * with z fixed at -8.5.
 */
using UnityEngine;

public class TouchTestDallelix : MonoBehaviour {
	public GameObject aa;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	Vector3 dist;
	Vector3 startPos;
	float posX;
	float posZ;
	float posY;
	bool swipe;
	
	void OnMouseDown(){
		startPos = transform.position;
		dist = Camera.main.WorldToScreenPoint(transform.position); 
		posX = Input.mousePosition.x - dist.x;
		posY = Input.mousePosition.y - dist.y;
		posZ = Input.mousePosition.z - dist.z;
		swipe = true;
		Debug.Log ("aa ");
	}
	
	
	void OnMouseDrag(){
	}
	
	void UpdateB () {
		if (swipe) {
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit Hit;
			if (Physics.Raycast(ray, out Hit)){
				aa.transform.position = new Vector3(Hit.point.x, Hit.point.y, -8.5f);
			}
		}
	}
}

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Moves aa to wherever the primary touch ray hits, and shows the touch count, finger id and
/// pressure.
/// </summary>
public class TouchTest : MonoBehaviour {
	public Text MTxt;
	public Text M2Txt;
	public GameObject aa;
	
	// Use this for initialization
	void Start () {
	
	}
	
	private int fingerId = -1;
	
	// Update is called once per frame
	void Update () {
		//# of touches
		int fingerCount = Input.touchCount;
		
		//Determine if any of our touches are relevant
		if (fingerCount > 0) {
			for (int i = 0; i < fingerCount; i++) {
				Touch thisTouch = Input.GetTouch (i);
				
				if (thisTouch.phase == TouchPhase.Canceled ||	//Touch is no longer valid
				    thisTouch.phase == TouchPhase.Ended) {		//Touch has ended (lift)
					// When finger 0 lifts while two touches are down, the second touch's data is
					// used in its place so tracking continues.
					if (thisTouch.fingerId == 0 && fingerCount == 2) {		//tracked touch is being released
						thisTouch = Input.GetTouch (1);			//use second touch info
						thisTouch.fingerId = 0;					//fool program into thinking this is an available target
					}
				}
				
				// A single touch is always treated as primary. With several touches, only the one
				// reporting fingerId 0 is used.
				if ((fingerCount == 1 || thisTouch.fingerId == 0)) { //make this touch our primary
					Ray ray = Camera.main.ScreenPointToRay(thisTouch.position);
					RaycastHit Hit;
               if (Physics.Raycast(ray, out Hit)){
                   M2Txt.text = fingerCount + " :: " + thisTouch.fingerId + " ::: " + thisTouch.pressure;
                   print("User tapped on game object " + Hit.collider.gameObject.name);
				       // z is fixed at -8.5 so the marker stays in one depth plane.
				       aa.transform.position = new Vector3(Hit.point.x, Hit.point.y, -8.5f);
               	}
	      }
                


			}
			
		}
	}
}

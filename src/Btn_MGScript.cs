using UnityEngine;

public class Btn_MGScript : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		 // Fires only on the frame the primary button goes down, not while it is held.
		 if (Input.GetMouseButtonDown (0)) {
			ButtonEventDown(Input.mousePosition);
		}
	}
	
	private void ButtonEventDown(Vector3 Pos) { 
    }
}

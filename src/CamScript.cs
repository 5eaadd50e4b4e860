/*
 * Moves a target object among camera anchor points taken from
 * DinoController.myScript.MainDino_player.CamPos, with the shared counter CamCount choosing the
 * anchor. BtnClick advances the counter, then tweens the target to the chosen anchor with iTween
 * and sets its rotation at once. UpdateA instead eases the target toward an anchor on each call,
 * mapping counter values 1–3 to the same slots and 4 to slot 0.
 */
using UnityEngine;
public class CamScript : MonoBehaviour {
		public GUITexture Btn_Cam;
		
		public GameObject Target = null;
		/// <summary>
		/// Anchor selector shared by BtnClick and UpdateA; after any BtnClick call it holds 0, 1 or
		/// 2.
		/// </summary>
		private int CamCount;
										
										
	    public GameObject CamAtPos1;
	    public GameObject CamAtPos2;
	    public GameObject CamAtPos3;
	    public GameObject CamAtPos4;
										
	// Use this for initialization
	void Start () {
		
		CamCount = 0;
	}
	
	private void UpdateA () {
		if (Input.GetMouseButtonDown (0)) {
			ButtonEventDown(Input.mousePosition);
		}
		
    if(CamCount == 1) {
       
			    // A factor of deltaTime*2 closes a fraction of the remaining gap per call: at 50
			    // fps, 0.02*2 gives 0.04, so 4% each frame, slowing as the target nears the
			    // anchor.
			    Target.transform.position = Vector3.Lerp(Target.transform.position, DinoController.myScript.MainDino_player.CamPos[1].transform.position, Time.deltaTime*2f);
				 Target.transform.rotation = Quaternion.Slerp(Target.transform.rotation,  DinoController.myScript.MainDino_player.CamPos[1].transform.rotation, Time.deltaTime*2f);
    }
	else if(CamCount == 2) {
	      
		 Target.transform.position = Vector3.Lerp(Target.transform.position, DinoController.myScript.MainDino_player.CamPos[2].transform.position, Time.deltaTime*2f);
				 Target.transform.rotation = Quaternion.Slerp(Target.transform.rotation,  DinoController.myScript.MainDino_player.CamPos[2].transform.rotation, Time.deltaTime*2f);
    }
	else if(CamCount == 3) {
		
		 Target.transform.position = Vector3.Lerp(Target.transform.position, DinoController.myScript.MainDino_player.CamPos[3].transform.position, Time.deltaTime*2f);
				 Target.transform.rotation = Quaternion.Slerp(Target.transform.rotation,  DinoController.myScript.MainDino_player.CamPos[3].transform.rotation, Time.deltaTime*2f);
    }
	else if(CamCount == 4) {
	
		 Target.transform.position = Vector3.Lerp(Target.transform.position, DinoController.myScript.MainDino_player.CamPos[0].transform.position, Time.deltaTime*2f);
				 Target.transform.rotation = Quaternion.Slerp(Target.transform.rotation,  DinoController.myScript.MainDino_player.CamPos[0].transform.rotation, Time.deltaTime*2f);
		      
     }
	 
	}
	private void ButtonEventDown(Vector3 Pos) { 
    }
	
	public void BtnClick () {
		Debug.Log("cam click "+CamCount);
		// Example: 2 becomes 3 here and is then reset to 0 below; any value above 2 goes to 1.
		if(CamCount <= 2) {
		CamCount++;
		}
		else {
		    CamCount = 1;
		}
		
		// With the reset of 3 to 0 below, the index cycles 1, 2, 0, 1, 2, 0… from a start of 0, so
		// CamPos needs at least slots 0–2.
		if(CamCount == 3)
		{ 
		    
		CamCount =0; }
		
	iTween.MoveTo (Target.gameObject, iTween.Hash ("position",DinoController.myScript.MainDino_player.CamPos[CamCount].transform.position, "easetype", iTween.EaseType.linear, "time", 1));	
	// Rotation jumps at once, while position moves linearly over one second.
	Target.transform.rotation =  DinoController.myScript.MainDino_player.CamPos[CamCount].transform.rotation;
	}
	
	private void CamMove () {
		
		
	
		
	}
}

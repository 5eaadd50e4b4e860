/*
 * Keeps a map icon for this object within 50 units of the player dinosaur, on the line from the
 * player toward the object.
 */
using UnityEngine;

public class CheckMapobject : MonoBehaviour {
	
	[HideInInspector]
	public GameObject Playerobj;
	public GameObject Iconobj;
	public bool DontChecknow;
	public DinoController _playerref;
	Vector3 playerpos;
	Vector3 newpos;
	Vector3 rot;
	Vector3 Newdir;
	Vector3 Nametextrot;
	Vector3 currentpos;
	void Start () {
		Iconobj.transform.position = transform.position;
		if(DinoController.myScript)
		{
			Playerobj = DinoController.myScript.gameObject;
			_playerref = DinoController.myScript;
		}
		// Unparenting means the icon moves only through LateUpdate's placement.
		Iconobj.transform.parent = null;
	}

	void LateUpdate()
	{
		currentpos = transform.position;
		currentpos.y = 0;
		playerpos = Playerobj.transform.position - currentpos;
		newpos = Vector3.ClampMagnitude (playerpos, 50f);
		// An object 80 units away puts the icon 50 units from the player toward it; one 30 away
		// puts the icon on the object at height zero.
		Iconobj.transform.position =  Playerobj.transform.position - newpos;
		rot = Playerobj.transform.position - transform.position;
		Newdir = Quaternion.LookRotation(rot).eulerAngles;
	}

}

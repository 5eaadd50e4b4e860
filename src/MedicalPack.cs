using UnityEngine;

/// <summary>
/// Holds no state, and every callback body here is empty.
/// </summary>
public class MedicalPack : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}



	void OnTriggerEnter(Collider other){
	}
}

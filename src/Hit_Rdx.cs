/*
 * Reacts when this object is hit: BlastObject checks three pickup flags in the order health,
 * coins, energy, and with none set runs a one-time physical blast. A pickup shows its particle and
 * a UI label, updates PlayerPrefs for coins or energy, schedules a by-name Invoke to hide the
 * label after three seconds, and deactivates the object. A blast pushes this Rigidbody, hides the
 * mesh, and either disables the BoxCollider or enlarges it into a trigger, through which
 * OnTriggerEnter throws nearby "rdxBox" objects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Hit_Rdx : MonoBehaviour {


	public GameObject DestroyBlasterArrow;

	public GameObject FireParticles;

	public bool MakeFail = false;
	public GameObject blastParticle;
	public GameObject[] multiBlastParticles;
	public int objectHealth = 10;
	public Material objectBlastMaterial;
	/// <summary>
	/// Set only by the blast; OnTriggerEnter ignores "rdxBox" contacts until then.
	/// </summary>
	bool objectBlasted = false;
	public bool multiBlast = false;
	/// <summary>
	/// Cleared by the first blast, so later BlastObject calls on a plain object do nothing.
	/// </summary>
	public bool isAlive;

	public bool IsHelath_obj;
	public bool IsCoins_obj;
	public bool IsLivesEnergy_obj;

	public GameObject ObjParticle;

	public Text CashDisplayText;
	public Text RefillEnergy;
	public Text EnergyBar;
	public Image TextBGImg;

	public bool DisableCollider = false;

	public float radius = 1000;
	public float power = 1000;

	void stopShake(){

	}
	public void BlastandKill()
	{
		Debug.LogError ("blast obj");

			BlastObject ();

	}

	void Awake(){


	}

	void Start(){

		isAlive = true;
	}

	public void BlastObject ()
	{
		
		Debug.LogError (" Blast Object " + DestroyBlasterArrow);
		if (DestroyBlasterArrow != null) {
			Debug.LogError(DestroyBlasterArrow);
			DestroyBlasterArrow.gameObject.SetActive (false);
		} 
		Debug.LogError (" Blast ObjectA" );
		if (IsHelath_obj) {

			if (ObjParticle != null) {
				// Detached so the particle stays active after this object is deactivated below,
				// since children of an inactive object are inactive too.
				ObjParticle.transform.parent = null;
				ObjParticle.SetActive (true);
			}
			// TextBGImg is used unchecked, so it must be assigned whenever this label is.
			if (RefillEnergy) {
				TextBGImg.gameObject.SetActive (true);
				RefillEnergy.gameObject.SetActive (true);
				Invoke ("FullHealth", 3f);
			}
			gameObject.SetActive (false);
			Debug.LogError ("PlayerHealth Increased::");

		} else if (IsCoins_obj) {

			// GetInt yields 0 for an absent key, so the first pickup stores 1000.
			int coins = PlayerPrefs.GetInt (MyGameprefs.Coinns);
			PlayerPrefs.SetInt (MyGameprefs.Coinns,coins+1000);

			if (ObjParticle != null) {
				ObjParticle.transform.parent = null;
				ObjParticle.SetActive (true);
			}
			if (CashDisplayText) {
				TextBGImg.gameObject.SetActive (true);
				CashDisplayText.gameObject.SetActive (true);
				Invoke ("CashDisplay", 3f);
			}
			gameObject.SetActive (false);
			Debug.LogError("Coins 1000 added::" );

		} else if (IsLivesEnergy_obj) {

			int energies = PlayerPrefs.GetInt ("NoOfEnergies");
			// The stored count grows by one up to 10.
			if (energies < 10) {
				PlayerPrefs.SetInt ("NoOfEnergies",energies+1);
			}

			if (ObjParticle != null) {
				ObjParticle.transform.parent = null;
				ObjParticle.SetActive (true);
			}
			if (EnergyBar) {
				TextBGImg.gameObject.SetActive (true);
				EnergyBar.gameObject.SetActive (true);
				Invoke ("Energy", 3f);
			}
			gameObject.SetActive (false);
			Debug.LogError("Energy+1 Increased::" );

		} else {		
			if (isAlive) {
				isAlive = false;
				objectBlasted = true;
				blastParticle.SetActive (true);
				// Mass 5 is set before the explosion and upward forces are applied to this body.
				GetComponent<Rigidbody> ().mass = 5;
				// The first argument is the force and the third the radius.
				GetComponent<Rigidbody> ().AddExplosionForce (power, transform.position, radius, 3.0F);
				gameObject.GetComponent<MeshRenderer> ().material = objectBlastMaterial;

				gameObject.GetComponent<MeshRenderer> ().enabled = false;
				GetComponent<Rigidbody> ().AddForce (Vector3.up * 10);

				if (DisableCollider) {
					gameObject.GetComponent<BoxCollider> ().enabled = false;
				} else {
				
					// Each axis grows by 5, so a 1x1x1 box becomes 6x6x6; the trigger catches
					// neighbours until diablecoll disables it one second later.
					gameObject.GetComponent<BoxCollider> ().isTrigger = true;
					gameObject.GetComponent<BoxCollider> ().size = new Vector3 (gameObject.GetComponent<BoxCollider> ().size.x + 5, gameObject.GetComponent<BoxCollider> ().size.y + 5, gameObject.GetComponent<BoxCollider> ().size.z + 5);
					Invoke ("diablecoll", 1);
				}
				print (" heavy blasted");
			}
		}
	}

	void diablecoll(){
		gameObject.GetComponent<BoxCollider> ().enabled = false;
	
	}

	/// <summary>
	/// Switches on the first three multiBlastParticles half a second apart; the array needs at
	/// least three entries.
	/// </summary>
	IEnumerator DoMultiBlast()
	{
		yield return new WaitForSeconds (0.5f);
		multiBlastParticles [0].SetActive (true);
		yield return new WaitForSeconds (0.5f);
		multiBlastParticles[1].SetActive (true);
		yield return new WaitForSeconds (0.5f);
		multiBlastParticles[2].SetActive (true);

	}

	public void CashDisplay()
	{
		TextBGImg.gameObject.SetActive (false);
		CashDisplayText.gameObject.SetActive (false);
		Debug.LogError ("CashDisplayText::");

		return;
	}
	public void Energy(){

		TextBGImg.gameObject.SetActive (false);
		EnergyBar.gameObject.SetActive (false);
		Debug.LogError ("EnergyBar::" + 1);
		return;
	}
	public void FullHealth(){
		TextBGImg.gameObject.SetActive (false);
		RefillEnergy.gameObject.SetActive (false);
		Debug.LogError ("RefillHealth::");

		return;
	}
	/// <summary>
	/// Shrinks the collider back to a unit box; scheduled 1.5 s after the trigger contacts below.
	/// </summary>
	void NormaliseObject()
	{
		gameObject.GetComponent<BoxCollider> ().size = new Vector3(1,1,1);
	}

	void OnCollisionEnter(Collision other){


		print ("other object name A " + other.gameObject.tag);

	}

	void OnTriggerEnter(Collider other)
	{
		
		if(other.gameObject.tag == "Enemy"){

			Invoke ("NormaliseObject", 1.5f);
		}

      	if (other.gameObject.tag == "rdxBox" && objectBlasted) {
			// The struck box is made solid, subject to gravity and given mass 1, then pushed from
			// this object's position with the same power and radius, plus an upward force of 100.
			other.gameObject.GetComponent<Rigidbody> ().useGravity = true;
			other.gameObject.GetComponent<BoxCollider> ().isTrigger = false;
			other.gameObject.GetComponent<Rigidbody> ().mass = 1;
			other.gameObject.GetComponent<Rigidbody> ().AddExplosionForce (power, transform.position, radius, 3.0F);
			other.gameObject.GetComponent<Rigidbody> ().AddForce (Vector3.up * 100);
			
			Invoke ("NormaliseObject", 1.5f);
		}

		if (other.gameObject.tag == "blastObject") {
			Invoke ("NormaliseObject", 1.5f);
		}

	}

}

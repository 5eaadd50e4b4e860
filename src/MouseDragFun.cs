using UnityEngine;
using UnityEngine.UI;

public class MouseDragFun : MonoBehaviour {
	public Text Mytxt;
	public GameObject Cubee;
	  Vector3 _mouseReference;
      bool Swipe;
	private	Vector3 _mouseOffset;
    private	float _sensitivity = 0.4f;
     int countt;
 private   Vector3 _rotation = Vector3.zero;




	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update ()
	{
		this.Mytxt.text = Swipe + " " + countt;
		if (this.Swipe)
		{
			this._mouseOffset = Input.mousePosition - this._mouseReference;
			// Both mouse axes drive yaw only. Example: an offset of (10, -4) turns (10 - 4) * 0.4
			// = 2.4 degrees that frame.
			this._rotation.y = (this._mouseOffset.x + this._mouseOffset.y) * this._sensitivity;
			base.transform.Rotate(this._rotation);
			// Resetting the reference each frame makes the offset a per-frame delta rather than a
			// running total.
			this._mouseReference = Input.mousePosition;
		}
	}


   private void OnMouseDown()
	{
		this.Swipe = true;
		this._mouseReference = Input.mousePosition;
		this.countt++;
	}

	private void OnMouseUp()
	{
		this.Swipe = false;
		this.countt--;
	}

	public void SwipeEnabler()
	{
		bool flag = !this.Swipe;
		if (flag)
		{
			this._mouseReference = Input.mousePosition;
			this.Swipe = true;
		}
		this.countt++;
	}

	/// <summary>
	/// Swiping stops only when the count of holds returns to zero.
	/// </summary>
	public void SwipeDisable()
	{
		this.countt--;
		bool flag = this.countt == 0;
		if (flag)
		{
			this.Swipe = false;
		}
	}
}

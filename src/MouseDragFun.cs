/*
 * Spins this object around its Y axis while a drag is held, using how far the mouse moved since
 * the last frame. holdCount tracks overlapping holds from mouse presses and from
 * SwipeEnabler/SwipeDisable calls.
 */
using UnityEngine;
using UnityEngine.UI;

public class MouseDragFun : MonoBehaviour {
	public Text Mytxt;
	public GameObject Cubee;
	  Vector3 _mouseReference;
      bool Swipe;
	private	Vector3 _mouseOffset;
    private	float _sensitivity = 0.4f;
     int holdCount;
 private   Vector3 _rotation = Vector3.zero;




	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update ()
	{
		Mytxt.text = Swipe + " " + holdCount;
		if (Swipe)
		{
			_mouseOffset = Input.mousePosition - _mouseReference;
			// Both axes of the movement feed the Y spin. A move of (10, -4) gives (10 - 4) * 0.4 =
			// 2.4 degrees.
			_rotation.y = (_mouseOffset.x + _mouseOffset.y) * _sensitivity;
			transform.Rotate(_rotation);
			// The reference is reset every frame, so each rotation uses only that frame's
			// movement.
			_mouseReference = Input.mousePosition;
		}
	}


   private void OnMouseDown()
	{
		Swipe = true;
		_mouseReference = Input.mousePosition;
		holdCount++;
	}

	private void OnMouseUp()
	{
		Swipe = false;
		holdCount--;
	}

	public void SwipeEnabler()
	{
		if (!Swipe)
		{
			_mouseReference = Input.mousePosition;
			Swipe = true;
		}
		holdCount++;
	}

	public void SwipeDisable()
	{
		holdCount--;
		// Swipe turns off only when the last outstanding hold is released.
		if (holdCount == 0)
		{
			Swipe = false;
		}
	}
}

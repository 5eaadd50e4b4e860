/*
 * Scrolls a list vertically by mouse drag, with inertia and spring-back. While the pointer is
 * held, each frame's vertical movement becomes Offset. After release, Offset decays by 10% per
 * frame. Offset moves DragableObj, and also moves ScrollerObj the opposite way at a quarter scale.
 * Past Maxlimit or Minlimit, both objects ease back toward fixed positions. Nothing happens unless
 * Is_UpgradePage is true.
 */
using UnityEngine;

public class Upgrade_Scroll : MonoBehaviour {

    public static Upgrade_Scroll myScript;
    public GameObject DragableObj;
    public GameObject ScrollerObj;
	public int SpeedScroll;
	bool MouseClickDown;
	float Init_Y;
	float Offset;
    public float Maxlimit, Minlimit;
    public GUITexture TouchTexture;
    bool Is_OnTexture;
    public Camera Camera_DR, Camera_Popup;
    bool isMoving;
    float Diff_Y;
    public bool Is_UpgradePage;
	// Use this for initialization
	void Start ()
    {
        // Assigned in Start, not Awake, so it is null for scripts that read it earlier.
        myScript = this;
    }
	
	// Update is called once per frame
	void Update ()
    {
        if (Is_UpgradePage)
        {
            if (Input.GetMouseButtonDown(0))
            {
                // The mouse position is shifted by the camera's viewport origin in pixels before
                // the hit test. A drag cannot start while the pop-up camera is active.
                if (TouchTexture.GetComponent<GUITexture>().GetScreenRect(Camera_DR).Contains(Input.mousePosition - Camera_DR.ViewportToScreenPoint(Vector3.zero)) && !Camera_Popup.gameObject.activeInHierarchy)
                {
                    Is_OnTexture = true;
                }
                // The start height is recorded on every press, even off the texture.
                Init_Y = Input.mousePosition.y;
                MouseClickDown = true;
            }
            if (Input.GetMouseButtonUp(0))
            {
                MouseClickDown = false;
                Is_OnTexture = false;
            }
            if (MouseClickDown && Is_OnTexture)
            {
                Diff_Y = Input.mousePosition.y - Init_Y;
                Init_Y = Input.mousePosition.y;
                // For example, a 50-pixel upward move in one frame gives Offset 0.05. With
                // SpeedScroll 10, the list moves 0.5 units.
                Offset = Diff_Y * 0.001f;
                // Moves under 0.1 pixel in a frame count as not moving.
                if (Diff_Y < 0.1f && Diff_Y > -0.1f)
                {
                    isMoving = false;
                }
                else
                {
                    isMoving = true;
                }
            }
            else
            {
                // Inertia: 0.05 becomes 0.045, then 0.0405. The decay is per frame, not per
                // second.
                Offset = Offset * 0.9f;
            }
            DragableObj.transform.position = new Vector3(DragableObj.transform.position.x, Offset * SpeedScroll + DragableObj.transform.position.y, DragableObj.transform.position.z);
            // The indicator moves only while its height is between 0.12 and 0.5. Once outside that
            // band, only the limit easing below moves it.
            if (ScrollerObj.transform.position.y >= 0.12f)
            {
                if (ScrollerObj.transform.position.y <= 0.5f)
                {
                    ScrollerObj.transform.position = new Vector3(ScrollerObj.transform.position.x, Offset * -0.25f + ScrollerObj.transform.position.y, ScrollerObj.transform.position.z);
                }
            }
            // Eases the list back to its limit at rate 12×deltaTime, and the indicator to 0.125
            // (top) or 0.495 (bottom). This runs every frame the list is out of range, even during
            // a drag.
            if (DragableObj.transform.position.y >= Maxlimit)
            {
                DragableObj.transform.position = Vector3.Lerp(DragableObj.transform.position, new Vector3(DragableObj.transform.position.x, Maxlimit, DragableObj.transform.position.z), 12 * Time.deltaTime);
                ScrollerObj.transform.position = Vector3.Lerp(ScrollerObj.transform.position, new Vector3(ScrollerObj.transform.position.x, 0.125f, ScrollerObj.transform.position.z), 10 * Time.deltaTime);
            }
            if (DragableObj.transform.position.y <= Minlimit)
            {
                DragableObj.transform.position = Vector3.Lerp(DragableObj.transform.position, new Vector3(DragableObj.transform.position.x, Minlimit, DragableObj.transform.position.z), 12 * Time.deltaTime);
                ScrollerObj.transform.position = Vector3.Lerp(ScrollerObj.transform.position, new Vector3(ScrollerObj.transform.position.x, 0.495f, ScrollerObj.transform.position.z), 10 * Time.deltaTime);
            }
        }
    }
}

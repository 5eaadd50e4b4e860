/*
 * Holds animator and scroll-speed fields; Start and LateUpdate do nothing.
 */
using UnityEngine;

public class LGT_trackMove : MonoBehaviour {

	public Animator animator;
	private Renderer rend;
	private float offset;
	public float scrollSpeed = 30f;

	void Start () {
	}

	void LateUpdate () {
	}
}

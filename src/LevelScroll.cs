/*
 * Keeps the latest-awoken instance in a static field, beside the Is_LevelSel flag.
 */
using UnityEngine;

public class LevelScroll : MonoBehaviour {

	public static LevelScroll myScript;
	public bool Is_LevelSel;

	void Awake ()
	{
		myScript = this;
	}
}

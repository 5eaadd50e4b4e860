/*
 * Same as LevelScroll: a static latest instance and the Is_LevelSel2 flag.
 */
using UnityEngine;

public class LevelScroll2 : MonoBehaviour {

	public static LevelScroll2 myScript;
	public bool Is_LevelSel2;

	void Awake ()
	{
		myScript = this;
	}
}

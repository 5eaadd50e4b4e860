using UnityEngine;

/// <summary>
/// The in-game HUD. Each mission row has child 0 an Image (the target's icon) and child 1 a Text
/// (its label), which the task scripts tick.
/// </summary>
public class GamePlayScript : MonoBehaviour {

	public static GamePlayScript mee;
	public GameObject[] MissionsObj_ui;

	void Awake ()
	{
		mee = this;
	}
}

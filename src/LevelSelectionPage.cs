using UnityEngine;

/// <summary>
/// The menu's level pager. CurrentLevel is static, so MenuScript can set it before this wakes
/// and read it when a level is played.
/// </summary>
public class LevelSelectionPage : MonoBehaviour {

	public static LevelSelectionPage mee;
	public static int CurrentLevel = 1;

	void Awake ()
	{
		mee = this;
	}

	// Steps stop at the ends: 15 stays 15, 1 stays 1.
	public void NextLevel ()
	{
		if (CurrentLevel < 15)
		{
			CurrentLevel++;
		}
		ShowLevel();
	}

	public void PrevLevel ()
	{
		if (CurrentLevel > 1)
		{
			CurrentLevel--;
		}
		ShowLevel();
	}

	void ShowLevel ()
	{
		// CurrentLevel is 1-based, MissionsInLevel 0-based.
		MenuScript.myScript.Level_imge.sprite = MenuScript.myScript.MissionsInLevel[CurrentLevel - 1].lvlimage;
	}
}

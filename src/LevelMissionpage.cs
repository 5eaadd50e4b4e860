using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The page shown when a level opens: the time limit and one row per target. Play on it starts
/// the game. gameStarted is static so enemies can read it without a reference.
/// </summary>
public class LevelMissionpage : MonoBehaviour {

	public static LevelMissionpage mee;
	public static bool gameStarted = false;

	public List<Sprite> MyLevelMissionSprite;
	public Text MissionTime_txt;

	// Each row: child 0 an Image (icon), child 1 a Text (label), as on the HUD.
	public GameObject[] MissionsObj;

	public Sprite Soldier_image;
	public Sprite AttackDino_image;
	public Sprite Robot_image;
	public Sprite Tanker_image;
	public Sprite Drone_image;
	public Sprite statue1_image;

	void Awake ()
	{
		mee = this;
		// Static, so a level reloaded after playing would otherwise start with enemies active.
		gameStarted = false;
	}

	void Start ()
	{
		// AssignTask needs every Awake of the scene done (this page, the clock, the HUD, PlayArea),
		// so it starts here.
		CityTaskScript.myScript.TaskIn();
	}

	/// <summary>
	/// Called by CityTaskScript.AssignTask once MyLevelMissionSprite holds the level's icons, in
	/// the order of the HUD rows it ticks. Labels come from the menu's mission texts where the
	/// menu filled them; otherwise the row keeps its own.
	/// </summary>
	public void TasksinLevel (int level)
	{
		FillRows(MissionsObj);
		FillRows(GamePlayScript.mee.MissionsObj_ui);
	}

	void FillRows (GameObject[] rows)
	{
		for (int i = 0; i < rows.Length; i++)
		{
			if (i < MyLevelMissionSprite.Count)
			{
				rows[i].SetActive(true);
				rows[i].transform.GetChild(0).GetComponent<Image>().sprite = MyLevelMissionSprite[i];
				if (i < MenuScript.TaskTextt.Length && !string.IsNullOrEmpty(MenuScript.TaskTextt[i]))
				{
					rows[i].transform.GetChild(1).GetComponent<Text>().text = MenuScript.TaskTextt[i];
				}
			}
			else
			{
				rows[i].SetActive(false);
			}
		}
	}

	/// <summary>
	/// The page's Play button.
	/// </summary>
	public void PlayGame ()
	{
		gameStarted = true;
		gameObject.SetActive(false);
		PlayArea.mYScript.removeMissionOut();
	}
}

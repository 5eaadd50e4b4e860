using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The enemy robot (prefabs Robot_1 to Robot_6). Bullets take its health; the bar over it
/// shrinks with the health left, and at 0 it dies once: it scores, counts toward the level's
/// robot target and is hidden 3 s later.
/// </summary>
public class Robot_AI : MonoBehaviour {

	public GameObject HealthObj;
	public float MainHealth = 100f;
	[HideInInspector]
	public float personHealth = 100f;

	private bool IsKilled;

	void Awake ()
	{
		personHealth = MainHealth;
	}

	public void RecieveDamage (int damage)
	{
		if (IsKilled)
		{
			return;
		}
		personHealth -= damage;

		// The bar width is the remaining fraction, as on the soldier: 25 of 100 gives 0.25.
		HealthObj.transform.localScale = new Vector3(personHealth / MainHealth, 0.9f, 0.9f);

		if (HealthObj.transform.localScale.x <= 0)
		{
			Call_Death();
		}
	}

	void Call_Death ()
	{
		IsKilled = true;
		gameObject.tag = "SecondHit";

		DinoCollider.Count_Robots++;
		DinoCollider.myScript.ScoreInGame += 50;
		Text_Up.myScript.TextUpClone2(50, transform.position);

		// Progress counts only up to the level's robot target.
		if (CityTaskScript.myScript.Count_Robots > 0 && DinoCollider.Count_Robots <= CityTaskScript.myScript.Count_Robots)
		{
			CityTaskScript.myScript.TargetCountDone++;
			// Levels 7, 11 and 14 count robots without a HUD row for them: nothing to tick.
			if (CityTaskScript.myScript.TickObj_Robots != null)
			{
				DinoCollider.myScript.CheckDataObj(CityTaskScript.myScript.TickObj_Robots, CityTaskScript.myScript.TickObj_Robots.transform.GetChild(1).GetComponent<Text>(), DinoCollider.Count_Robots, CityTaskScript.myScript.Count_Robots, DinoCollider.myScript.RobotData);
			}
		}

		// The bar's parent holds the bar, as on the soldier.
		HealthObj.transform.parent.gameObject.SetActive(false);
		DinoCollider.myScript.TargetCheck();

		Invoke("DestroyRobot", 3.0f);
	}

	void DestroyRobot ()
	{
		// Hidden rather than destroyed, like the soldier.
		gameObject.SetActive(false);
	}
}

using UnityEngine;

/// <summary>
/// The level clock. CityTaskScript sets the seconds left; the clock counts down in scaled time
/// once play has started and shows the time left as "MM : SS" in PlayArea's Text_Time.
/// </summary>
public class GameTimerHandler : MonoBehaviour {

	public static GameTimerHandler myScript;

	public float mf_LevelCompleteTimer;
	public bool Is_LevelFail = false;
	// Set by PlayArea.makeFailForce once the health fail popup is up.
	public bool Is_Temp1 = false;

	// Seconds a watched video adds after the time ran out.
	float mf_VideoTime = 30f;

	void Awake ()
	{
		myScript = this;
	}

	void Update ()
	{
		// The clock stands while the level is failed (time or health) or complete, and before
		// the mission page's Play.
		if (PlayArea.mYScript.Is_GameStarted && !Is_LevelFail && !DinoCollider.Is_LeveComplete && !PlayArea.mYScript.LevelCompletePage.activeSelf)
		{
			mf_LevelCompleteTimer -= Time.deltaTime;
			if (mf_LevelCompleteTimer <= 0)
			{
				mf_LevelCompleteTimer = 0;
				TimesUp();
			}
		}
		ShowTime();
	}

	void ShowTime ()
	{
		// Rounded up, so 70 s shows "01 : 10" until a whole second has gone, and 0 only at the end.
		int _secondsLeft = Mathf.CeilToInt(mf_LevelCompleteTimer);
		int min = _secondsLeft / 60;
		int sec = _secondsLeft % 60;
		PlayArea.mYScript.Text_Time.text = min.ToString("00") + " : " + sec.ToString("00");
	}

	/// <summary>
	/// Runs once when the time runs out, since Is_LevelFail then stops the clock. With
	/// _isHeathEffected false, LevelFailIn offers a video for more time.
	/// </summary>
	void TimesUp ()
	{
		Is_LevelFail = true;
		PlayArea.mYScript.TimesUpIn();
		PlayArea.mYScript.LevelFailIn();
	}

	/// <summary>
	/// The video's reward for a time fail: play goes on with 30 more seconds and the continue
	/// popup closes, as DinoController.Call_VideoSuccessEvent does for health.
	/// </summary>
	public void watchVideoContinue ()
	{
		Is_LevelFail = false;
		mf_LevelCompleteTimer += mf_VideoTime;
		ShowTime();
		PlayArea.mYScript.PopUpLevelFail.transform.parent.gameObject.SetActive(false);
	}
}

/*
 * Runs the in-level interface: pause, retry and home navigation, the mission-complete,
 * level-complete and level-fail pop-ups, and the rewarded-video continue. Awake publishes the
 * instance in mYScript so other scripts and these handlers reach the live one. Completion and
 * failure each run in two steps: an "In" method idles the dinosaur and plays a sound, then Invoke
 * opens the page after a delay. _isHeathEffected is set by makeFailForce and read by the fail text
 * and the resume paths, so it chooses between a health refill and extra time. Unlock progress and
 * the unlock-button visibility are read from PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
public class PlayArea : MonoBehaviour {
    public GUIText Text_Time;
    public Text Text_Score, Text_TargetCount;
    public GUIText Text_TargetDone;
    public GUITexture Missions_btn;
    bool Is_Btn_Retry_LF;
    bool Is_Btn_Home_LF;
    bool Is_Btn_Mg_LF;
    public GameObject MissionsTask;
    /// <summary>
    /// Set in Awake, so a newly loaded scene's instance replaces the old one before any Start runs.
    /// </summary>
    public static PlayArea mYScript = null;
    public bool Is_GameStarted = false;
    public GameObject Sound_TimeUp;
    public GameObject Sound_LevelComp, Sound_LevelComp2, Sound_LevelFail, Sound_LevelFail2;
    public AudioSource Sound_Blast1, Sound_Blast2, Sound_tankShoot, Sound_tankmove, Sound_Human, Sound_Button;
    /// <summary>
    /// Holds the integer GameMode pref. The value 1 is the mode that shows no target counters.
    /// </summary>
    float gameMode;
    public static bool IsIn_missionComplete = false;
    /// <summary>
    /// Guards LevelCompleteIn. Nothing shown resets it, so the completion sequence runs at most
    /// once per loaded instance.
    /// </summary>
    bool _isLC = false;
    public GameObject PopUpLevelFail, PopUpLevel2Fail;
    public GameObject LevelCompletePage, LevelFailPage, PausePage, MissionCompletePage;

    void Awake()
    {
        mYScript = this;
    }
    void Start()
    {
        IsIn_missionComplete = false;
        gameMode = PlayerPrefs.GetInt(MyGameprefs.GameMode);
        // In mode 1 both target texts are blanked at start.
        if (gameMode == 1)
        {
            Text_TargetCount.text = string.Empty;
            Text_TargetDone.text = string.Empty;
        }
        if (AdManager.instance)
        {
            // The in-game page passes the current level and a fixed 0 where the completion and
            // failure pages pass the stored coins.
            AdManager.instance.RunActions(AdManager.PageType.InGame, PlayerPrefs.GetInt(MyGameprefs.Current1Level),0);
        }
        Check_BtnVis();
    }

    /// <summary>
    /// Forwards mouse press and release to the button handlers. In mode 1 it also blanks the target
    /// count on every call.
    /// </summary>
    void UpdateB()
    {
        if (Input.GetMouseButtonDown(0))
        {
            ButtonEventDown(Input.mousePosition);
        }

        if (Input.GetMouseButtonUp(0))
        {
            ButtonEventUp(Input.mousePosition);
        }
        if (gameMode != 1)
        {
        }
        else
        {
            Text_TargetCount.text = string.Empty;
        }
    }

    public void PauseClick()
    {
        mYScript.Sound_Button.Play();
        // The pause page is shown first, then TimeOff freezes scaled time.
        PauseIn();
        TimeOff();
    }

    public void RetryLevel()
    {
        mYScript.Sound_Button.Play();
        // Time.timeScale is global and survives scene loads, so it is set back to 1 before
        // leaving. Without this, a paused game would open the next scene frozen.
        Time.timeScale = 1.0F;
        Loading_RS.levelName = Application.loadedLevelName;
        Application.LoadLevel("Loading");
    }

    public void HomePage()
    {
        // Resets the time scale for the same reason as RetryLevel.
        Time.timeScale = 1.0F;
        mYScript.Sound_Button.Play();
        MenuScript.ComingForLevels = true;
        Loading_RS.levelName = "Menu";
        Application.LoadLevel("Loading");
    }

    public void MoreGamesShow()
    {
    }


    void ButtonEventDown(Vector3 Pos)
    {
    }



    public void removeMissionOut()
    {
        // Marks the game as started. Only the main game scene has a CityTaskScript task panel to
        // dismiss.
        Is_GameStarted = true;
        if (Application.loadedLevelName == MenuScript.MainGameScene)
        {
            MissionsTask.GetComponent<CityTaskScript>().TaskOut();
        }

    }
    void ButtonEventUp(Vector3 Pos)
    {
        // A release clears every button-held flag, whether or not the pointer is over a button.
        Is_Btn_Retry_LF = false;
        Is_Btn_Home_LF = false;
        Is_Btn_Retry_Lc = false;
        Is_Btn_Home_Lc = false;
    }

    void PauseIn()
    {
        PausePage.SetActive(true);
    }

    void PauseOut()
    {
        // Undoes PauseClick: it restores normal time and hides the pause page.
        Time.timeScale = 1.0f;
        mYScript.Sound_Button.Play();
        PausePage.SetActive(false);
    }

    void TimeOff()
    {
        Time.timeScale = 0.0f;
    }

    public void MissionCompleteIn()
    {
        Sound_LevelComp.GetComponent<AudioSource>().Play();
        // Only the main scene's DinoController is idled here. The other scene's controller is left
        // as it is.
        if (Application.loadedLevelName == MenuScript.MainGameScene)
        {
            DinoController.myScript.MakeIdle();
        }

        // display complete for a while before the pop up
        Invoke("MissionUpPopup", 1f);

    }
    public void MissionUpPopup()
    {
        Sound_LevelComp2.GetComponent<AudioSource>().Play();
        // Clears the collider's completion flag before the page opens.
        DinoCollider.Is_LeveComplete = false;
        MissionCompletePage.SetActive(true);
        // The ad call runs 0.1 s after the page is activated, not in the same frame.
        Invoke("levelConpleteAdd", 0.1f);
    }

    public void CloseMissionCompletpage()
    {
        mYScript.Sound_Button.Play();
        // Clearing the static flag here lets a later mission show its page again.
        IsIn_missionComplete = false;
        MissionCompletePage.SetActive(false);
    }

    public void LevelCompleteIn()
    {
        // A second call, for example from a repeated trigger, does nothing because _isLC is
        // already true.
        if (!_isLC)
        {
            _isLC = true;
            DinoController.myScript.MakeIdle();
            // The first sound plays at once. The page follows 2 s later in scaled time, so it
            // waits while time is frozen.
            Invoke("LevelUpPopup", 2f);
            Sound_LevelComp.GetComponent<AudioSource>().Play();
        }
    }
    public void LevelUpPopup()
    {
        Sound_LevelComp2.GetComponent<AudioSource>().Play();
        DinoCollider.Is_LeveComplete = false;
        LevelCompletePage.SetActive(true);
        Check_BtnVis();
        // The page is shown and the buttons are rechecked before the unlock step raises
        // UnLckLevels1. The hide-all-levels check therefore sees the value from before this
        // completion.
        CheckUnLocks();
        if (AdManager.instance)
        {
            AdManager.instance.RunActions(AdManager.PageType.LC, PlayerPrefs.GetInt(MyGameprefs.Current1Level), PlayerPrefs.GetInt(MyGameprefs.Coinns));
        }
    }

    /// <summary>
    /// The mission complete page's interstitial, invoked by name from MissionUpPopup.
    /// </summary>
    public void levelConpleteAdd()
    {
        if (AdManager.instance)
        {
            AdManager.instance.RunActions(AdManager.PageType.LC, PlayerPrefs.GetInt(MyGameprefs.Current1Level), PlayerPrefs.GetInt(MyGameprefs.Coinns));
        }
    }

    public bool _isHeathEffected = false;
    public void makeFailForce()
    {
        Debug.Log("----- Health BAsed");
        // The flags are set before LevelFailIn so the pop-up already reads "Health". Is_Temp1 is
        // set only after the pop-up is shown.
        GameTimerHandler.myScript.Is_LevelFail = true;
        _isHeathEffected = true;
        LevelFailIn();
        GameTimerHandler.myScript.Is_Temp1 = true;
    }

    /// <summary>
    /// Follows the same route as a successful rewarded video, but shows no ad.
    /// </summary>
    public void DummyResume()
    {
        if (_isHeathEffected)
        {
            DinoController.myScript.Call_VideoSuccessEvent();
            _isHeathEffected = false;
        }
        else
        {
            GameTimerHandler.myScript.watchVideoContinue();
        }
    }

    public void ResumeGamePlay()
    {
        // Only a true result resumes the game. A false result leaves the fail pop-up open and
        // _isHeathEffected unchanged.
        AdManager.instance.ShowRewardVideoWithCallback((result) => {

            if (result)
            {
                if (_isHeathEffected)
                {
                    DinoController.myScript.Call_VideoSuccessEvent();
                    _isHeathEffected = false;
                }
                else
                {
                    GameTimerHandler.myScript.watchVideoContinue();
                }
            }

        });
    }
    public void LevelFailIn()
    {
        Sound_LevelFail.GetComponent<AudioSource>().Play();
        // The main scene idles DinoController. Any other scene idles DinoCtrl_F.
        if (Application.loadedLevelName == MenuScript.MainGameScene)
        {
            DinoController.myScript.MakeIdle();
        }
        else
        {
            DinoCtrl_F.myScript.MakeIdle();
        }
        // The parent of PopUpLevelFail is the object switched on, and later off in LevelFailPopUp.
        PopUpLevelFail.transform.parent.gameObject.SetActive(true);

        PopUpLevel2Fail.SetActive(true);
        // A health-based failure offers health, and any other failure offers time.
        if (_isHeathEffected)
        {
            Failmsg_txt.text = "Watch Video to Get Health";
        }
        else
        {
            Failmsg_txt.text = "Watch Video to Get Time";
        }
    }

    public static string FailMsg;
    public Text Failmsg_txt;

    public void LevelFailPopUp()
    {
        Sound_LevelFail2.GetComponent<AudioSource>().Play();
        // Swaps the video-offer pop-up for the final fail page.
        PopUpLevelFail.transform.parent.gameObject.SetActive(false);
        LevelFailPage.SetActive(true);
        Check_BtnVis();
        if (AdManager.instance)
        {
            AdManager.instance.RunActions(AdManager.PageType.LF, PlayerPrefs.GetInt(MyGameprefs.Current1Level), PlayerPrefs.GetInt(MyGameprefs.Coinns));
        }
    }

    public void TimesUpIn()
    {
        Sound_TimeUp.GetComponent<AudioSource>().Play();
    }

    public void CloseTimePop()
    {
        mYScript.Sound_Button.Play();
        // The fail page opens 1 s after the button sound, in scaled time.
        Invoke("LevelFailPopUp", 1f);
    }

    void CheckUnLocks()
    {
        if (Application.loadedLevelName == MenuScript.MainGameScene)
        {
            // For example, with CurrentLevel 3 and UnLckLevels1 3, UnLckLevels1 becomes
            // Current1Level + 1. From level 15 up nothing changes.
            if (CityTaskScript.myScript.CurrentLevel == PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1) && CityTaskScript.myScript.CurrentLevel < 15)
            {
                PlayerPrefs.SetInt(MyGameprefs.UnLckLevels1, PlayerPrefs.GetInt(MyGameprefs.Current1Level) + 1);
                print(" " + CityTaskScript.myScript.CurrentLevel);
            }
        }

        // second scenario
        else
        {
            // The second scenario has no level cap and uses the UnLckLevels2 and Current2Level
            // keys.
            if (ForestTaskScript.myScript.CurrentLevel == PlayerPrefs.GetInt(MyGameprefs.UnLckLevels2))
            {
                PlayerPrefs.SetInt(MyGameprefs.UnLckLevels2, PlayerPrefs.GetInt(MyGameprefs.Current2Level) + 1);
                print(" " + ForestTaskScript.myScript.CurrentLevel);
            }
        }
    }

    public GameObject mg_BloodEffect;
    public void Call_BloodEffect()
    {
        // Starts the FadeInOut coroutine with 0.1 on this behaviour, so it stops if this object is
        // disabled.
        StartCoroutine(mg_BloodEffect.GetComponent<FadeInOut>().Call_Fade(0.1f));
    }

    public void Call_FBShare()
    {
        if (AdManager.instance)
        {
            AdManager.instance.FacebookShare(0);
        }
    }
    /// <summary>
    /// Both start true. ButtonEventUp sets them false on the first release.
    /// </summary>
    public bool Is_Btn_Retry_Lc = true;
    public bool Is_Btn_Home_Lc = true;
    public GameObject mg_BtnUnlockAllUpgrades;
    public GameObject mg_BtnUnlockAllLevels;

    public void Check_BtnVis()
    {
        // Once 15 or more levels are unlocked, the unlock-all-levels button is hidden. It is never
        // re-shown here.
        if (PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1) >= 15)
        {
            mg_BtnUnlockAllLevels.SetActive(false);
        }
        bool All_Dinos = true;
        // Checks keys dino0 to dino14 and stops at the first one whose value is not exactly
        // "true". The upgrades button is hidden only when all 15 match.
        for (int i = 0; i < 15; i++)
        {
            if (PlayerPrefs.GetString("dino" + i) != "true")
            {
                All_Dinos = false;
                break;
            }
        }
        if (All_Dinos == true)
        {
            mg_BtnUnlockAllUpgrades.SetActive(false);
            Debug.Log("---- Disable All Upgrade Btn");
        }

    }
}

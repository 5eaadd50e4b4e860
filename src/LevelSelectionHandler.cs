/*
 * Drives the level-select screen. On enable it shows the stored coin total. It writes a reward of
 * 850 per level number, sets each unlocked level's image to opaque white and scrolls toward the
 * highest unlocked level. Selecting a level within the unlocked count stores it as the current
 * level and calls MenuScript's theme check. Selecting a locked one requests purchase item 2 from
 * AdManager. UnlockAllLevels sets the count to 15 and refreshes the display.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectionHandler : MonoBehaviour
{
    public static LevelSelectionHandler _instance;
    public GameObject mg_LvlObj;
    public List<GameObject> mlist_Levels;
    public List<Text> Text_LvlNum;
    public List<Text> Text_Rewards;
    public List<Image> mlist_Lvlimg;
    public Sprite[] spr_LockStatus;
    public Scrollbar _ScrollBar;
    public Text Text_TotalCoins;

    void Awake()
    {
        _instance = this;
    }
    void OnEnable()
    {
        UpdateCoins();
        if (AdManager.instance)
        {
            AdManager.instance.RunActions(AdManager.PageType.LvlSelection, 1, 0);
        }
    }

    void UpdateCoins()
    {
        Text_TotalCoins.text = "" + PlayerPrefs.GetInt(MyGameprefs.Coinns);
    }
    void Start ()
    {
        for (int i = 0; i < mg_LvlObj.transform.childCount; i++)
        {
            // Level i+1 rewards (i+1)*850; for example, the third child shows 2550.
            Text_Rewards[i].text = "" + (i+1) * 850;
        }
        Check_Locks();
    }

    public void Check_Locks()
    {
        for (int i = 0; i < PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1); i++)
        {
            mlist_Lvlimg[i].color = new Color(1, 1, 1, 1);
        }
        if (PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1) > 3)
        {
            // Maps the unlocked count onto the scrollbar's 0–1 range over 15 levels; for example,
            // 6 unlocked levels give 0.4.
            _ScrollBar.value = PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1) / 15f;
        }
    }
    public void Select_Level(int _lvl)
    {
        if (_lvl <= PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1))
        {
            PlayerPrefs.SetInt(MyGameprefs.Current1Level, _lvl);
            Debug.Log("----- Selected Lvl :::: " + PlayerPrefs.GetInt(MyGameprefs.Current1Level));
            MenuScript.myScript.CheckTheme();
        }
        else
        {
            Debug.Log("---- Locked Level Call Inapp");
            if (AdManager.instance)
            {
                AdManager.instance.BuyItem(2, true, null);
            }
        }
       
    }
    public void UnlockAllLevels()
    {
        PlayerPrefs.SetInt(MyGameprefs.UnLckLevels1, 15);
        Check_Locks();
        MenuScript.myScript.Check_BtnVis();
    }
   
}

/*
 * Plays the level-complete screen's entrance animation, then pays out the level reward each time
 * the screen is enabled. Five groups of UI objects slide or scale in from offsets on staggered
 * iTween delays, so they arrive one after another. The reward is computed from
 * CityTaskScript.myScript.CurrentLevel and the static DinoCollider.DamageScore, added to the coin
 * total kept in PlayerPrefs, and shown in the text fields. ButtonClicks picks the next scene from
 * the clicked object's name.
 */
using UnityEngine;
using UnityEngine.UI;

public class Levelcompletepage : MonoBehaviour
{
    public GameObject[] movefrom_obj, fromLeft_obj, scalefrom_obj, fromRight_obj, fromDown_obj;
    public Text CoinsTxt;
    public static Levelcompletepage mee;

    public Text LevelScore, Coinsearned, RewardCoins;

    int TotalEarned;

    private float slideDistance = 500;

    private void OnEnable()
    {
        // Reassigned on every enable, so Levelcompletepage.mee always points at the most recently
        // enabled page.
        mee = this;
         
        float delay = 0.1f;
        foreach (GameObject _obj in movefrom_obj)
        {
            if (_obj != null)
            {
                // MoveFrom places the object slideDistance above its current spot and animates it
                // back down, so the laid-out position is where it ends up.
                iTween.MoveFrom(_obj, iTween.Hash("y", _obj.transform.position.y + slideDistance, "time", 0.5f, "delay", delay));
            }
            // The delay advances even for an empty slot, so each slot keeps a fixed 0.05 s offset
            // from the one before it.
            delay += 0.05f;
        }

        foreach (GameObject _obj in scalefrom_obj)
        {
            // The scale group carries on from where the top group's delay ended. For example,
            // three top objects give delays 0.1, 0.15 and 0.2, so the first scaled object starts
            // at 0.25.
            iTween.ScaleFrom(_obj, iTween.Hash("Scale", Vector3.zero, "time", 0.5f, "delay", delay));
            delay += 0.05f;
        }

        delay = 0.8f;
        foreach (GameObject _obj in fromLeft_obj)
        {
            if (_obj != null)
            {
                iTween.MoveFrom(_obj, iTween.Hash("x", _obj.transform.position.x - slideDistance, "time", 0.5f, "delay", delay));
            }
            delay += 0.05f;
        }

        delay = 1;
        foreach (GameObject _obj in fromDown_obj)
        {
            if (_obj != null)
            {
                iTween.MoveFrom(_obj, iTween.Hash("y", _obj.transform.position.y - slideDistance, "time", 0.5f, "delay", delay));
            }
            delay += 0.1f;
        }

        delay = 1;
        foreach (GameObject _obj in fromRight_obj)
        {
            if (_obj != null)
            {
                iTween.MoveFrom(_obj, iTween.Hash("x", _obj.transform.position.x + 1000, "time", 0.5f, "delay", delay));
            }
            delay += 0.2f;
        }

        // The flag is cleared before the payout, and the payout reads DamageScore before resetting
        // it.
        DinoCollider.Is_LeveComplete = false;
        CheckCompleteStart();
    }

    void CheckCompleteStart()
    {
        int _setCoins = PlayerPrefs.GetInt(MyGameprefs.Coinns);

        int BaseCoins = CityTaskScript.myScript.CurrentLevel * 850; 
        // Half the damage score, rounded to an int. With level 3 and DamageScore 120, the base is
        // 2550 and this is 60, so 2610 is earned.
        int EnemyKilledCoins =  (Mathf.RoundToInt(DinoCollider.DamageScore * 0.5f));

        TotalEarned =(BaseCoins+ EnemyKilledCoins);

       

        LevelScore.text = string.Empty + BaseCoins;
        RewardCoins.text = string.Empty +  TotalEarned;
        Coinsearned.text = string.Empty + EnemyKilledCoins;
        _setCoins += TotalEarned;
        
        PlayerPrefs.SetInt(MyGameprefs.Coinns, _setCoins);
        // Clearing the score here stops this level's damage from being paid again after the next
        // level.
        DinoCollider.DamageScore = 0;
        CoinsTxt.text = string.Empty + PlayerPrefs.GetInt(MyGameprefs.Coinns);
    }


    public void updateRewardTxt()
    {
        CoinsTxt.text = string.Empty + PlayerPrefs.GetInt(MyGameprefs.Coinns);
    }
    public void ButtonClicks(GameObject _obj)
    {
        Debug.Log(_obj.name); 
        if (_obj.name == "Nextlevel")
        {
            // From level 15 up, the current scene is reloaded directly. Below that, the Loading
            // scene is opened. Both paths set the menu as the target and flag ComingForLevels.
            if (CityTaskScript.myScript.CurrentLevel >= 15)
			{
                MenuScript.ComingForLevels = true;
                PlayArea.mYScript.Sound_Button.Play();
                Loading_RS.levelName = "Menu";
                Application.LoadLevel(Application.loadedLevel);
            }
            else
            {
                PlayArea.mYScript.Sound_Button.Play();
                MenuScript.ComingForLevels = true;
                Loading_RS.levelName = "Menu";
                Application.LoadLevel("Loading");
            }

        }


       
        // Same menu route as Nextlevel, but no button sound is played.
        if (_obj.name == "charaselect")
        {
            MenuScript.ComingForLevels = true;
            Loading_RS.levelName = "Menu";
            Application.LoadLevel("Loading");
        }
    }
    void Update()
    {

    }
}

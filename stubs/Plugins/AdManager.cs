// Stand-in for the ads, in-app store and social services package: it notes what it would show or
// open, and its store answers unpaid unless a test has switched Paid on.
using System;
using UnityEngine;

public class AdManager : MonoBehaviour
{
	public enum PageType { Menu, LvlSelection, Upgrade, InGame, LC, LF }

	public static AdManager instance;
	// The store's answer: false (unpaid) unless a test sets it.
	public static bool Paid;
	// Store items: 0 no ads, 1 all dinos, 2 all levels, 3 everything (all dinos and all levels).
	const string NoAdsKey = "noads";

	void Awake()
	{
		instance = this;
	}

	public void RunActions(PageType page, int level, int coins = 0)
	{
		if (PlayerPrefs.GetInt(NoAdsKey) == 1)
		{
			Debug.Log("AdManager: no interstitial on page " + page + " (ads removed)");
			return;
		}
		Debug.Log("AdManager: interstitial for page " + page + ", level " + level + ", coins " + coins);
	}

	public void BuyItem(int item, bool fromLevels = false, Action<bool> done = null)
	{
		Debug.Log("AdManager: purchase request for item " + item + (Paid ? ": paid" : ": unpaid"));
		if (!Paid)
		{
			if (done != null) done(false);
			return;
		}
		if (item == 0 || item == 3)
		{
			PlayerPrefs.SetInt(NoAdsKey, 1);
		}
		if (item == 1 || item == 3)
		{
			GrantAllDinos();
		}
		if (item == 2 || item == 3)
		{
			GrantAllLevels();
		}
		if (done != null) done(true);
	}

	static void GrantAllDinos()
	{
		if (UpgardePage.mee)
		{
			UpgardePage.mee.UnlockAllDinos();
			return;
		}
		for (int i = 0; i < 15; i++)
		{
			PlayerPrefs.SetString("dino" + i, "true");
		}
		if (MenuScript.myScript) MenuScript.myScript.Check_BtnVis();
	}

	static void GrantAllLevels()
	{
		if (LevelSelectionHandler._instance)
		{
			LevelSelectionHandler._instance.UnlockAllLevels();
			return;
		}
		PlayerPrefs.SetInt(MyGameprefs.UnLckLevels1, 15);
		if (MenuScript.myScript) MenuScript.myScript.Check_BtnVis();
	}

	public void ShowRewardVideoWithCallback(Action<bool> done)
	{
		Debug.Log("AdManager: reward video played to the end");
		if (done != null) done(true);
	}

	public void ShowMoreGames()
	{
		Debug.Log("AdManager: opens the more games page");
	}

	public void ShowLeaderBoards()
	{
		Debug.Log("AdManager: opens the leaderboards");
	}

	public void ShowAchievements()
	{
		Debug.Log("AdManager: opens the achievements");
	}

	public void FacebookShare(int kind)
	{
		Debug.Log("AdManager: opens the Facebook share (" + kind + ")");
	}

	public void YoutubeSubscribe(int coins)
	{
		Debug.Log("AdManager: opens the YouTube channel to subscribe; reward " + coins + " coins");
		PlayerPrefs.SetInt(MyGameprefs.Coinns, PlayerPrefs.GetInt(MyGameprefs.Coinns) + coins);
	}
}

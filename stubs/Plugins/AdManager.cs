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

	void Awake()
	{
		instance = this;
	}

	public void RunActions(PageType page, int level, int coins = 0)
	{
		Debug.Log("AdManager: interstitial for page " + page + ", level " + level + ", coins " + coins);
	}

	// Paid, item 1 is all dinos and item 2 all levels.
	public void BuyItem(int item, bool fromLevels = false, Action<bool> done = null)
	{
		Debug.Log("AdManager: purchase request for item " + item + (Paid ? ": paid" : ": unpaid"));
		if (Paid && item == 1)
		{
			UpgardePage.mee.UnlockAllDinos();
		}
		if (Paid && item == 2)
		{
			LevelSelectionHandler._instance.UnlockAllLevels();
		}
		if (done != null) done(Paid);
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

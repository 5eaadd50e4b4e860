/*
 * Checks the main menu by playing a player's commands through Play and then reading PlayerPrefs,
 * scene objects found by name, statics on MenuScript, LevelSelectionPage and AdManager, and the
 * printed output. Run starts a fresh game and More continues it, so later commands see what
 * earlier ones left. Tests that need saved progress start with an empty Run, write PlayerPrefs,
 * then send "load Menu" so the menu reads the new values. Snapshots are printed after each
 * "screen" command, and the output is split on a command marker to inspect one of them.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The menu's jobs, played from the start with a player's commands.
public class MenuTests
{
	// Menu buttons ignore clicks within 0.7 s of the last one, so a player waits between them.
	const string W = "wait 1.2\n";

	/// <summary>
	/// Resets two static flags before starting, because statics outlive a test; a Paid left true
	/// would make the store tests see paid purchases instead of "unpaid" requests.
	/// </summary>
	static string Run(string commands)
	{
		MenuScript.ComingForLevels = false;
		AdManager.Paid = false;
		return Play.Run(commands);
	}

	// Goes on playing the same run.
	static string More(string commands) { return Play.More(commands); }

	/// <summary>
	/// GameObject.Find only returns active objects, so a null here means the object is hidden or
	/// absent, not only destroyed.
	/// </summary>
	static GameObject Find(string name) { return GameObject.Find(name); }
	/// <summary>
	/// Throws if the object is not active or has no Text component.
	/// </summary>
	static string Text(string name) { return Find(name).GetComponent<Text>().text; }

	[Fact]
	public void OpeningSavesDefaultsShowsTheMenuAndOpensTheShutter()
	{
		// Splitting on "> screen" gives the text before the first snapshot at index 0, the
		// snapshot at 0.6 s at index 1 and the one at 1.5 s at index 2.
		string o = Run("wait 0.6\nscreen\nwait 0.9\nscreen");
		Assert.Equal(0, PlayerPrefs.GetInt("GameMode"));
		Assert.Equal(1, PlayerPrefs.GetInt("GameTheme"));
		Assert.Equal(1, PlayerPrefs.GetInt("UnLckLevels1"));
		Assert.Equal(1, PlayerPrefs.GetInt("UnLckLevels2"));
		Assert.All(Enumerable.Range(1, 15), i => Assert.Equal("false", PlayerPrefs.GetString("dino" + i)));
		// Each piece starts right after a "screen" command, so it holds that snapshot and anything
		// printed before the next one.
		var screens = o.Split("> screen");
		Assert.DoesNotContain("Shutter", screens[1]);
		Assert.Contains("image Shutter: fill 0.00", screens[2]);
		Assert.Contains("text coinns: 0", screens[2]);
		Assert.Contains("text SoundLabel: Sound on", screens[2]);
		Assert.Contains("button Rate_btn", screens[2]);
		Assert.Contains("AdManager: interstitial for page Menu", o);
		Assert.Equal(Vector3.zero, Find("MenuPlay").transform.position);
		Assert.Null(Find("Upgrade_Ui"));
	}

	[Fact]
	public void ReopeningKeepsSavedProgressShowsCoinsAndHidesRateWhenRated()
	{
		// An empty Run writes the defaults first, so the values set next overwrite them rather
		// than being replaced on the next load.
		Run("");
		PlayerPrefs.SetInt("UnLckLevels1", 5);
		PlayerPrefs.SetInt("totalMoney", 4200);
		PlayerPrefs.SetString("rated", "true");
		PlayerPrefs.SetString("dino3", "true");
		string o = More("load Menu\nwait 1\nscreen");
		Assert.Contains("text coinns: 4200", o);
		Assert.DoesNotContain("Rate_btn", o);
		Assert.Equal(5, PlayerPrefs.GetInt("UnLckLevels1"));
		Assert.Equal("true", PlayerPrefs.GetString("dino3"));
		// The level pager starts at the highest unlocked level, here 5.
		Assert.Equal(5, LevelSelectionPage.CurrentLevel);
	}

	[Fact]
	public void PagesOpenAndGoBackThroughTheStackIgnoringQuickClicks()
	{
		// This Back_btn comes within 0.7 s of set_btn, so it is ignored and Settings_Ui stays
		// open.
		Run(W + "click set_btn\nclick Back_btn");
		Assert.NotNull(Find("Settings_Ui"));
		More(W + "click Back_btn\n" + W + "click Store_btn\n" + W);
		Assert.NotNull(Find("Store_Ui"));
		Assert.Null(Find("Menu_Ui"));
		// Exactly one store button carries an iTween component, the highlighted one.
		Assert.Single(MenuScript.myScript.Store_Ui.GetComponent<StoreBtnHighlight>().mlist_Btns, b => b.GetComponent<iTween>() != null);
		// MenuPlay opens the upgrade page together with the no-cash popup; CloseNoCash then hides
		// only the popup.
		More("click Back_btn\n" + W + "click MenuPlay\n" + W);
		Assert.NotNull(Find("Upgrade_Ui"));
		Assert.NotNull(Find("NoCashPop"));
		More("click CloseNoCash\n" + W);
		Assert.Null(Find("NoCashPop"));
		Assert.NotNull(Find("Upgrade_Ui"));
		// From the no-cash popup the store opens without pushing the popup.
		More("load Menu\n" + W + "click MenuPlay\n" + W + "click Store_btn\n" + W);
		Assert.NotNull(Find("Store_Ui"));
		Assert.Null(Find("NoCashPop"));
		// Only one page sits on the back stack, since the popup was not pushed.
		Assert.Single(MenuScript.myScript.lastPage_opened);
		// Going back past the last page throws in the click; it is logged and play goes on.
		Program.Run(new StringReader("click Back_btn\n" + W + "click Back_btn\n" + W));
		Assert.IsType<ArgumentOutOfRangeException>(Assert.Single(Engine.Errors));
	}

	[Fact]
	public void ChoosingADinoShowsItsNamePriceButtonsAndModel()
	{
		// Everything before the first "> click NextDino" marker is the snapshot of the first dino,
		// where PrevDino cannot be pressed.
		string o = Run(W + "click MenuPlay\n" + W + "screen\nclick NextDino\n" + W + "click NextDino\n" + W + "screen");
		Assert.Contains("button PrevDino (not pressable)", o.Split("> click NextDino")[0]);
		Assert.Equal("Triceratops", Text("DinoName"));
		Assert.Equal("2000", Text("DinoPrice"));
		Assert.NotNull(Find("DinoBuy"));
		Assert.Null(Find("DinoPlay"));
		// Two NextDino clicks move from dino 0 to dino 2, so only the Dino2 model is active.
		Assert.NotNull(Find("Dino2"));
		Assert.Null(Find("Dino0"));
		// Waits of 0.8 s clear the 0.7 s click guard; 12 more clicks move from dino 2 to 14, the
		// last, where NextDino is disabled.
		More(string.Concat(Enumerable.Repeat("click NextDino\nwait 0.8\n", 12)));
		Assert.Equal("Iguanodon", Text("DinoName"));
		Assert.False(Find("NextDino").GetComponent<Button>().interactable);
		More("click PrevDino\n" + W);
		Assert.Equal("Baryonyx", Text("DinoName"));
	}

	[Fact]
	public void DraggingTurnsThePreviewAndScrollsTheListOnceThePopupIsClosed()
	{
		// The first drag starts at screen centre and turns the preview; the second, at x 100,
		// happens while the popup is open and leaves the list in place.
		Run(W + "click MenuPlay\n" + W + "mouse 640 360 down\nmouse 700 380\nmouse 700 380 up\nmouse 100 300 down\nmouse 100 350\nmouse 100 350 up");
		// Compared to two decimal places.
		Assert.Equal(32, Find("DinoPreview").transform.eulerAngles.y, 2);
		Assert.Equal(0, Find("UpgradeList").transform.position.y);
		// After a drag, holding and letting go of the swipe button leaves the preview still.
		var drag = Find("DinoPreview").GetComponent<MouseDragFun>();
		// Holding and releasing the swipe button after a drag must not let a later mouse move turn
		// the preview.
		drag.SwipeEnabler();
		drag.SwipeDisable();
		More("mouse 800 400");
		Assert.Equal(32, Find("DinoPreview").transform.eulerAngles.y, 2);
		// With its page off the origin, the indicator keeps its place across.
		Find("UpgradeScroller").transform.parent.position = new Vector3(1, 0, 0);
		More("click ClosePop\nmouse 100 300 down\nmouse 100 350\nmouse 100 350 up");
		Assert.True(Find("UpgradeList").transform.position.y > 0.4f);
		Assert.Equal(1, Find("UpgradeScroller").transform.position.x, 3);
	}

	[Fact]
	public void BuyingWithEnoughCoinsUnlocksAndWithTooFewAsksTheStore()
	{
		// Subscribe grants 1000 coins and the first dino after NextDino costs 1000, so the
		// purchase leaves 1000 - 1000 = 0.
		string o = Run(W + "click Store_btn\n" + W + "click Subscribe\nclick Back_btn\n" + W + "click MenuPlay\n" + W
			+ "click NextDino\n" + W + "click DinoBuy\n" + W);
		Assert.Equal("true", PlayerPrefs.GetString("dino1"));
		Assert.Equal(0, PlayerPrefs.GetInt("totalMoney"));
		Assert.Equal("0", Text("coinns"));
		Assert.NotNull(Find("DinoPlay"));
		Assert.Null(Find("DinoBuy"));
		// The next dino costs 2000 against 0 coins, so the buy becomes a store request for item 1
		// and nothing unlocks.
		o = More("click NextDino\n" + W + "click DinoBuy\n" + W);
		Assert.Contains("purchase request for item 1: unpaid", o);
		Assert.Equal("false", PlayerPrefs.GetString("dino2"));
		Assert.NotNull(Find("DinoBuy"));
	}

	[Fact]
	public void PlayingADinoSavesItAndOpensTheLevels()
	{
		string o = Run(W + "click MenuPlay\n" + W + "click DinoPlay\n" + W + "screen");
		Assert.True(PlayerPrefs.HasKey("SelectedDino"));
		Assert.Contains("text Reward3: 2550", o);
		Assert.Contains("text Target1: Kill 2 Soldiers", o);
		// With one level unlocked, only Level1 is drawn fully opaque.
		Assert.Single(Enumerable.Range(1, 15), n => Find("Level" + n).GetComponent<Image>().color.a == 1);
		Assert.Equal(0, MenuScript.myScript.LevelSelection_Ui.GetComponentInChildren<Scrollbar>().value);
		// After NextDino, ls_selection stores the shown dino's index, 1, as SelectedDino.
		More("click Back_btn\n" + W + "click NextDino\n" + W + "click ls_selection\n" + W);
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedDino"));
		Assert.NotNull(Find("LevelSelection_Ui"));
	}

	[Fact]
	public void PastThreeUnlockedTheListScrollsAndOnlyTheHighestShowsTargets()
	{
		Run("");
		PlayerPrefs.SetInt("UnLckLevels1", 6);
		string o = More("load Menu\n" + W + "click MenuPlay\n" + W + "click DinoPlay\n" + W + "screen");
		// With six levels unlocked the level list scrolls, and only the highest one, level 6,
		// shows its targets.
		Assert.Equal(0.4f, MenuScript.myScript.LevelSelection_Ui.GetComponentInChildren<Scrollbar>().value, 3);
		Assert.Equal(6, Enumerable.Range(1, 15).Count(n => Find("Level" + n).GetComponent<Image>().color.a == 1));
		Assert.Contains("text Target3: Kill 1 Attack Dino", o);
		Assert.DoesNotContain("Kill 2 Soldiers", o);
		Assert.DoesNotContain("Target4", o);
	}

	[Fact]
	public void AnUnlockedLevelLoadsThroughLoadingALockedOneAsksTheStore()
	{
		// Level3 is locked with one level unlocked, so it raises a store request; Level1 is open
		// and loads through the Loading scene.
		string o = Run(W + "click MenuPlay\n" + W + "click DinoPlay\n" + W + "click Level3\nclick Level1\nwait 0.2");
		Assert.Contains("purchase request for item 2: unpaid", o);
		Assert.Contains("[scene Loading]", o);
		Assert.Contains("[scene Ingame_BK]", o);
		Assert.Equal(1, PlayerPrefs.GetInt("Current1Level"));
	}

	[Fact]
	public void ThePagerClampsToTheUnlockedLevelsAndFillsTheMissions()
	{
		Run("");
		PlayerPrefs.SetInt("UnLckLevels1", 5);
		// With five levels unlocked, NextLevel moves the pager to 6, but charaselect saves 5, the
		// highest unlocked level.
		string o = More("load Menu\n" + W + "click MenuPlay\n" + W + "click DinoPlay\n" + W + "click NextLevel\n" + W + "click charaselect\nwait 0.2");
		Assert.Equal(6, LevelSelectionPage.CurrentLevel);
		Assert.Equal(5, PlayerPrefs.GetInt("Current1Level"));
		// TaskTextt has four slots; level 5 uses three, so the last stays empty and
		// TotalTasksInlevels is 3.
		Assert.Equal(new[] { "Destroy 1 Drone", "Kill 5 Soldiers", "Destroy 2 Tankers", "" }, MenuScript.TaskTextt);
		Assert.Equal(3, MenuScript.TotalTasksInlevels);
		Assert.Contains("1500", MenuScript.myScript.Levelreward_txt.text);
		Assert.Contains("[scene Ingame_BK]", o);
		// From level 5, prevLevel steps down to 4, which LevelPlay saves.
		More("load Menu\n" + W + "click MenuPlay\n" + W + "click DinoPlay\n" + W + "click prevLevel\n" + W + "click LevelPlay\nwait 0.2");
		Assert.Equal(4, PlayerPrefs.GetInt("Current1Level"));
	}

	[Fact]
	public void TheSoundButtonTogglesTheLabelAndTheVolume()
	{
		string o = Run("click Sound\nscreen");
		Assert.Contains("text SoundLabel: Sound off", o);
		Assert.Equal(0, AudioListener.volume);
		// The sound setting survives reloading the menu, both in the label and in
		// AudioListener.volume.
		More("load Menu\nwait 1");
		Assert.Equal("Sound off", Text("SoundLabel"));
		Assert.Equal(0, AudioListener.volume);
		More("click Sound");
		Assert.Equal("Sound on", Text("SoundLabel"));
		Assert.Equal(1, AudioListener.volume);
	}

	[Fact]
	public void SocialButtonsAndPageInterstitialsReachTheAdsStandIn()
	{
		string o = Run("click MoreGames\n" + W + "click set_btn\nclick Leaderboards\nclick Achievements\n" + W + "click Back_btn\n" + W
			+ "click Store_btn\n" + W + "click Subscribe\nclick Back_btn\n" + W + "click MenuPlay\n" + W + "click DinoPlay\n" + W);
		Assert.Contains("opens the more games page", o);
		Assert.Contains("opens the leaderboards", o);
		Assert.Contains("opens the achievements", o);
		// Subscribe is the one store button that rewards coins without a payment, adding 1000 to
		// totalMoney.
		Assert.Contains("reward 1000 coins", o);
		Assert.Equal(1000, PlayerPrefs.GetInt("totalMoney"));
		Assert.Contains("interstitial for page Upgrade", o);
		Assert.Contains("interstitial for page LvlSelection", o);
	}

	[Fact]
	public void StoreButtonsAskTheStoreAndUnpaidNothingIsUnlocked()
	{
		string o = Run(W + "click Store_btn\n" + W + "click UnlockAllLevels\nclick UnlockAllDinos\nclick UnlockAll\nclick NoAds");
		// Each of the four buttons asks for a different item, 1 to 4, and all stay unpaid while
		// Paid is false.
		Assert.Equal(4, new[] { "1", "2", "3", "4" }.Count(i => o.Contains("purchase request for item " + i + ": unpaid")));
		Assert.Equal(1, PlayerPrefs.GetInt("UnLckLevels1"));
		Assert.Equal("false", PlayerPrefs.GetString("dino1"));
		Assert.NotNull(Find("UnlockAll"));
	}

	[Fact]
	public void PaidPurchasesUnlockAllAndHideTheirButtons()
	{
		Run(W + "click MenuPlay\n" + W + "click DinoPlay\n" + W);
		// Restored in finally so a failure inside More still leaves the next test with Paid false.
		AdManager.Paid = true;
		try { More("click Level9\nclick Back_btn\n" + W + "click UnlockAllDinos\nclick Back_btn\n" + W + "click Store_btn\n" + W + "screen"); }
		finally { AdManager.Paid = false; }
		// Buying through a locked level while Paid is true unlocks all 15 levels.
		Assert.Equal(15, PlayerPrefs.GetInt("UnLckLevels1"));
		// Dinos 0 to 14 are all marked bought.
		Assert.All(Enumerable.Range(0, 15), i => Assert.Equal("true", PlayerPrefs.GetString("dino" + i)));
		Assert.All(new[] { "UnlockAllLevels", "UnlockAllDinos", "UnlockAll", "NoAds" }, n => Assert.Null(Find(n)));
		// Subscribe stays visible after the paid unlocks, unlike the four unlock buttons.
		Assert.NotNull(Find("Subscribe"));
	}
}

// The Menu scene: the menu's pages, the dinosaur preview and its cameras, laid out as a designer would.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using B = Build;

/// <summary>
/// Builds the Menu scene around MenuScript: the main page is shown, and the settings, store,
/// upgrade and level-selection pages start hidden. Most buttons go through Btn to menu.BUttonClick,
/// and purchases go through Buy to ads.BuyItem with an item number. Every coin label is collected
/// as it is made and handed to menu.Text_TotalCoins in the last step, so that step must stay after
/// every Coins call. Each level's mission texts come from the Targets codes, expanded by Target and
/// padded to four rows.
/// </summary>
public static class MenuScene
{
	/// <summary>
	/// Fifteen names, one per preview model Dino0 to Dino14, per upgrade-page entry and per price.
	/// </summary>
	static readonly string[] Dinos = { "T-Rex", "Raptor", "Triceratops", "Stegosaurus", "Spinosaurus", "Ankylosaurus", "Brachiosaurus",
		"Allosaurus", "Carnotaurus", "Parasaurolophus", "Pachycephalosaurus", "Giganotosaurus", "Dilophosaurus", "Baryonyx", "Iguanodon" };
	// The targets CityTaskScript counts in each level, in the order of its icons (S soldiers, A attack dinos,
	// R robots, T tankers, D drones; level 7's robots sit on its first row).
	static readonly string[] Targets = { "S2", "S2 A1", "S4 R1", "T1 R1 S4", "D1 S5 T2", "S6 R3 A1", "R2 S4 T2", "S6 R3 T1",
		"S6 T2 A2 R2", "S4 R5", "D2 S6 R4", "A2 S7 T3 R2", "D1 S8 A2 R4", "D2 S8 R6", "A2 S9 T3 R4" };

	/// <summary>
	/// The first letter picks the noun and the rest is the count. "A2" gives k = 1, so it reads
	/// "Kill 2 Attack Dinos"; "T1" gives k = 3, so it reads "Destroy 1 Tanker". Only soldiers and
	/// attack dinos (k &lt; 2) are killed.
	/// </summary>
	static string Target(string code)
	{
		int n = int.Parse(code.Substring(1));
		int k = "SARTD".IndexOf(code[0]);
		return (k < 2 ? "Kill " : "Destroy ") + n + " " + new[] { "Soldier", "Attack Dino", "Robot", "Tanker", "Drone" }[k] + (n > 1 ? "s" : "");
	}

	public static void Build()
	{
		var ads = B.Add<AdManager>("AdManager");
		var menu = B.Add<MenuScript>("MenuScript");
		var coins = new List<Text>();
		// Pages start hidden unless asked otherwise.
		Transform Page(string name, bool shown = false) => B.Obj(name, null, default(Vector3), shown).transform;
		Text Coins(Transform page) { var t = B.Label("coinns", page); coins.Add(t); return t; }
		Button Btn(string name, Transform page) => B.Button(name, page, menu.BUttonClick);
		// Each closure keeps its own item number.
		GameObject Buy(string name, Transform page, int item) => B.Button(name, page, () => ads.BuyItem(item)).gameObject;

		menu.MbtnSound = B.Sound(menu.gameObject, 0.2f);
		menu.Shuuter = B.Picture("Shutter", null);
		menu.Pos_AtMenu = B.Obj("MenuCamPlace", null, new Vector3(0, 5, -10));
		menu.MyGameCam = B.Obj("MenuCam");
		menu.MyGameCam.AddComponent<Camera>();
		// The upgrade camera sits at the preview's height of -40.5, 20 in front of it, and starts
		// inactive.
		menu.Cam_Upgrade = B.Add<Camera>("UpgradeCam", null, new Vector3(0, -40.5f, -20));
		menu.Cam_Upgrade.tag = "MainCamera";
		menu.Cam_Upgrade.gameObject.SetActive(false);
		// The 3D preview: a box to drag it round by, the 15 models inside.
		var preview = menu.mg_DinoObj = B.Obj("DinoPreview", null, new Vector3(0, -40.5f, 0));
		B.Box(preview, new Vector3(10, 10, 10));
		// Only Dino0 starts shown.
		menu.Dinosaurs = Enumerable.Range(0, 15).Select(i => B.Obj("Dino" + i, preview.transform, default(Vector3), i == 0)).ToArray();

		var main = Page("Menu_Ui", true);
		menu.Menu_Ui = main.gameObject;
		var mp = main.gameObject.AddComponent<Menupage>();
		mp.CoinsTxt = Coins(main);
		var sound = B.Add<Sound_RS>("Sound", main);
		sound.mytxt = B.Label("SoundLabel", sound.transform, "Sound on");
		sound.gameObject.AddComponent<Button>().onClick.AddListener(sound.BtnClick);
		mp.rateBtn = B.Add<Button>("Rate_btn", main).gameObject;
		mp.movefrom_obj = new[] { Btn("MenuPlay", main).gameObject };
		mp.fromLeft_obj = new[] { Btn("set_btn", main).gameObject, Btn("Store_btn", main).gameObject };
		mp.fromDown_obj = new[] { sound.gameObject, B.Button("MoreGames", main, menu.Call_MG).gameObject, mp.rateBtn };
		// The chained assignment gives both fields one shared empty array.
		mp.fromRight_obj = mp.scalefrom_obj = new GameObject[0];

		var settings = Page("Settings_Ui");
		menu.Settings_Ui = settings.gameObject;
		B.Button("Leaderboards", settings, menu.Call_LB);
		B.Button("Achievements", settings, menu.Call_Ach);
		Btn("Back_btn", settings);

		var shop = Page("Store_Ui");
		menu.Store_Ui = shop.gameObject;
		Coins(shop);
		menu.mg_BtnUnlockAll = Buy("UnlockAll", shop, 3);
		menu.mg_BtnNoAds = Buy("NoAds", shop, 4);
		var tube = B.Add<YoutubeSubscribeHandler>("Subscribe", shop);
		tube.gameObject.AddComponent<Button>();
		tube.RewardCoins = 1000;
		// Slot 0 is the store's button. Slot 1 stays null until the no-cash popup fills it for
		// upgrades and the level page fills it for levels.
		menu.mg_BtnUnlockAllLevels = new[] { Buy("UnlockAllLevels", shop, 2), null };
		menu.mg_BtnUnlockAllUpgrades = new[] { Buy("UnlockAllDinos", shop, 1), null };
		shop.gameObject.AddComponent<StoreBtnHighlight>().mlist_Btns = new List<GameObject> { menu.mg_BtnUnlockAllLevels[0],
			menu.mg_BtnUnlockAllUpgrades[0], menu.mg_BtnUnlockAll, menu.mg_BtnNoAds, tube.gameObject };
		Btn("Back_btn", shop);

		var up = Page("Upgrade_Ui");
		menu.Upgrade_Ui = up.gameObject;
		var page = up.gameObject.AddComponent<UpgardePage>();
		page.CoinsTxt = Coins(up);
		page.DinoName_txt = B.Label("DinoName", up);
		preview.AddComponent<MouseDragFun>().Mytxt = B.Label("DragInfo", up);
		page.DinoNames = Dinos;
		// The prices run from 0 for Dino0 to 14000 for Dino14.
		page.Dino_prices = Enumerable.Range(0, 15).Select(i => i * 1000).ToArray();
		var price = B.Add<Button>("DinoPrice", up);
		page.DinoPrice_txt = price.gameObject.AddComponent<Text>();
		// The order matters: indices 0 and 1 are read just below as the previous and next buttons.
		page.ClickButtons = new[] { Btn("PrevDino", up), Btn("NextDino", up), Btn("DinoBuy", up), Btn("DinoPlay", up), price };
		page.movefrom_obj = new[] { page.DinoName_txt.gameObject };
		page.fromLeft_obj = new[] { page.ClickButtons[0].gameObject };
		page.fromRight_obj = new[] { page.ClickButtons[1].gameObject };
		page.fromDown_obj = page.scalefrom_obj = new GameObject[0];
		Btn("ls_selection", up);
		Btn("Back_btn", up);
		// The page's popup, shown on its first visit: the no-cash offer, with the menu's close and the page's.
		var pop = B.Obj("NoCashPop", up).transform;
		// Both fields hold the same popup object.
		menu.Nocash_Ui = page.UnlockPop_obj = pop.gameObject;
		B.Label("NoCashText", pop, "Need coins? Get them in the store, or unlock every dinosaur");
		Btn("Store_btn", pop);
		menu.mg_BtnUnlockAllUpgrades[1] = Buy("UnlockAllDinos", pop, 1);
		Btn("CloseNoCash", pop);
		B.Button("ClosePop", pop, page.Closepop);
		// The upgrade list scrolls when dragged over its area, unless the popup (its camera) is up.
		var scroll = B.Add<Upgrade_Scroll>("UpgradeListArea", up);
		scroll.TouchTexture = scroll.gameObject.AddComponent<GUITexture>();
		scroll.TouchTexture.screenRect = new Rect(0, 0, 400, 720);
		scroll.DragableObj = B.Obj("UpgradeList", up);
		scroll.ScrollerObj = B.Obj("UpgradeScroller", up, new Vector3(0, 0.3f, 0));
		scroll.SpeedScroll = 10;
		scroll.Minlimit = -5;
		scroll.Maxlimit = 5;
		scroll.Camera_DR = menu.Cam_Upgrade;
		scroll.Camera_Popup = B.Add<Camera>("PopupCam", pop);
		scroll.Is_UpgradePage = true;

		var ls = Page("LevelSelection_Ui");
		menu.LevelSelection_Ui = ls.gameObject;
		var levels = ls.gameObject.AddComponent<LevelSelectionHandler>();
		levels.Text_TotalCoins = Coins(ls);
		levels._ScrollBar = B.Add<Scrollbar>("LevelScrollbar", ls);
		levels.mg_LvlObj = B.Obj("Levels", ls);
		levels.Text_Rewards = new List<Text>();
		levels.mlist_Lvlimg = new List<Image>();
		menu.MissionsInLevel = new MenuScript.Leveldata[15];
		for (int n = 1; n <= 15; n++)
		{
			// The level is copied because n is shared by the whole for loop, and a lambda
			// capturing it would see 16 once the loop ends.
			int level = n;
			var b = B.Button("Level" + n, levels.mg_LvlObj.transform, () => levels.Select_Level(level));
			var lockImage = b.gameObject.AddComponent<Image>();
			// The image is white at 40% opacity.
			lockImage.color = new Color(1, 1, 1, 0.4f);
			levels.mlist_Lvlimg.Add(lockImage);
			levels.Text_Rewards.Add(B.Label("Reward" + n, b.transform));
			// The codes are expanded, three blanks are appended and four are kept. Level 1's "S2"
			// becomes "Kill 2 Soldiers" plus three blanks; a four-code level such as "S6 T2 A2 R2"
			// drops all the blanks.
			var data = Targets[n - 1].Split(' ').Select(Target).Concat(new[] { "", "", "" }).Take(4).ToArray();
			menu.MissionsInLevel[n - 1] = new MenuScript.Leveldata { lvlimage = B.Sprite("level" + n), MissionData = data };
			var details = b.gameObject.AddComponent<LevelDetails>();
			details.mi_CurrentLevel = n;
			details.Text_Targets = Enumerable.Range(1, 4).Select(j => B.Label("Target" + j, B.Obj("Row" + j, b.transform).transform)).ToList();
		}
		menu.mg_BtnUnlockAllLevels[1] = Buy("UnlockAllLevels", ls, 2);
		// The older pager: one level at a time, its picture, and the mission texts filled on play.
		var pager = B.Add<LevelSelectionPage>("LevelPager", ls).transform;
		Btn("prevLevel", pager);
		Btn("NextLevel", pager);
		menu.Level_imge = B.Picture("LevelImage", pager);
		menu.Missions_level = Enumerable.Range(1, 4).Select(j => B.Label("Mission" + j, pager)).ToArray();
		menu.Levelreward_txt = B.Label("LevelReward", pager);
		Btn("LevelPlay", pager);
		Btn("charaselect", ls);
		Btn("Back_btn", ls);
		// This collects the four coin labels, in the order made: main, store, upgrade, level
		// selection.
		menu.Text_TotalCoins = coins.ToArray();
	}
}

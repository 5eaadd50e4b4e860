/// <summary>
/// PlayerPrefs key names shared by the menu and the levels.
/// </summary>
public static class MyGameprefs
{
	public const string Current1Level = "Current1Level";
	public const string Current2Level = "Current2Level";
	public const string GameMode = "GameMode";
	public const string GameTheme = "GameTheme";
	public const string UnLckLevels1 = "UnLckLevels1";
	public const string UnLckLevels2 = "UnLckLevels2";
	public const string SelectedDino = "SelectedDino";
	// The coin balance: the same key the coin pickup (Hit_Rdx) adds to.
	public const string Coinns = "totalMoney";
	public const string LevelScore = "LevelScore";

	// The dino locks are read as "dino" + index elsewhere (UpgardePage, Check_BtnVis), so
	// UnLckDinoN is "dino" + N. Dino 0 has no saved lock and is free.
	public const string UnLckDino1 = "dino1";
	public const string UnLckDino2 = "dino2";
	public const string UnLckDino3 = "dino3";
	public const string UnLckDino4 = "dino4";
	public const string UnLckDino5 = "dino5";
	public const string UnLckDino6 = "dino6";
	public const string UnLckDino7 = "dino7";
	public const string UnLckDino8 = "dino8";
	public const string UnLckDino9 = "dino9";
	public const string UnLckDino10 = "dino10";
	public const string UnLckDino11 = "dino11";
	public const string UnLckDino12 = "dino12";
	public const string UnLckDino13 = "dino13";
	public const string UnLckDino14 = "dino14";
	public const string UnLckDino15 = "dino15";
}

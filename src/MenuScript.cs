/*
 * Drives the main menu scene. It seeds missing PlayerPrefs defaults, picks a quality level and
 * routes named UI buttons through BUttonClick. For most buttons, BUttonClick hides the current
 * page, pushes it onto lastPage_opened and shows the next page. Page changes are covered by a
 * shutter image whose fill is tweened from 0 to 1 and later back to 0 through
 * tweenOnUpdateCallBack. Launching a level stores the chosen level and its mission texts in
 * PlayerPrefs and statics, then loads the game through the Loading scene.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;

public class MenuScript : MonoBehaviour {	
	/// <summary>
	/// Set in Awake so other scripts can reach the active menu instance.
	/// </summary>
	public static MenuScript myScript;
	
	public GameObject MyGameCam;
	public GameObject MyGameCamPivot;
	
	bool Is_Btn_Home_Store,Is_Btn_City_ST,Is_Btn_Forest_ST,Is_Btn_Home_ST,Is_Btn_MG_ST,Is_Btn_Arrow1_ST,Is_Btn_Arrow2_ST;
	
	/// <summary>
	/// Static so it survives a scene load. When true, Start opens level selection instead of the
	/// main menu, then resets it to false.
	/// </summary>
	public static bool ComingForLevels = false;
	
		
	public GameObject[] Btn_Levels;
	bool Is_Btn_Home_SL;
	
	public GameObject[] Btn_LevelsC;
	bool Is_Btn_Home_SLC;
	
	public bool Is_Btn_Home_DS;	
	
	
	
	
	public GameObject Pos_AtDS;
	public GameObject Pos_AtMenu;	

	bool Is_MoveToDs=false;
	bool Is_MoveToMenu=false;	

		
	public GameObject[] Dinosaurs;
	public GameObject Sound_Button;
	public GUITexture  _lockSymbol;
	
	public Image Shuuter;
	
	public GameObject Menu_Ui;
	public GameObject LevelSelection_Ui;
	public GameObject Upgrade_Ui;
	public GameObject Store_Ui;
	public GameObject Nocash_Ui;	
	
	public GameObject Settings_Ui;	
	
	
	/// <summary>
	/// Back-navigation stack: forward moves push the page being hidden, and Back_btn pops the
	/// newest entry and reopens it. It is cleared when a level is launched.
	/// </summary>
	public List<GameObject> lastPage_opened= new List<GameObject>();
	
	public AudioSource MbtnSound;
	
	public UnityEngine.UI.Text[] Text_TotalCoins;
	
	int UnLckLevelCount2,UnLckLevelCount;
	public Texture LockedTexture;
	public Texture[] UnLockedTexture;
	public Texture LockedTexture_F;
	public Texture[] UnLockedTexture_F;

	[System.Serializable]
	public class Leveldata
	{
		public Sprite lvlimage;
		public string[] MissionData;
	}
 
	public static string MainGameScene = "Ingame_BK";
	public static int TotalTasksInlevels = 0;
	/// <summary>
	/// Filled by TasksinLevel with up to four mission lines. Empty missions stay string.Empty and
	/// are not counted in TotalTasksInlevels.
	/// </summary>
	public static string[] TaskTextt = new string[4];

	int DinoCount;
	
	
	/// <summary>
	/// Debounce flag: BUttonClick ignores input while this is false and re-enables it 0.7 s later
	/// through MakeButtonsWork.
	/// </summary>
	bool ClickWork = true;
	
	RaycastHit hit;
	Ray ray;
	
	public Camera Cam_Upgrade;
	public GameObject DinoCam;
	public GameObject mg_DinoObj;
	public UnityEngine.UI.Text[] Missions_level;
	public Leveldata[] MissionsInLevel;
	public Text Levelreward_txt;
	public Image Level_imge;
	
	public GameObject[] mg_BtnUnlockAllLevels;
	public GameObject[] mg_BtnUnlockAllUpgrades;
	public GameObject mg_BtnNoAds;
	public GameObject mg_BtnUnlockAll;	
	public void ButtonSound()
	{
		MbtnSound.Play();
	}
	
	void OnEnable()
	{
		UpdateCoins();
	}
	void Awake()
	{
		myScript = this;
		// Defaults are written only when a key is absent, so saved values are not overwritten on
		// later launches.
		if(!PlayerPrefs.HasKey(MyGameprefs.GameMode))
		{
			PlayerPrefs.SetInt(MyGameprefs.GameMode,0);
		}
		if(!PlayerPrefs.HasKey(MyGameprefs.GameTheme))
		{
			PlayerPrefs.SetInt(MyGameprefs.GameTheme,1);
		}
		if(!PlayerPrefs.HasKey(MyGameprefs.UnLckLevels1))
		{
			PlayerPrefs.SetInt(MyGameprefs.UnLckLevels1,1);
		}
		
		Is_MoveToDs = false;
	}
	
	void UpdateCoins()
	{
		for(int i=0;i<Text_TotalCoins.Length;i++)
		{
			// Concatenating with an empty string turns the int into text; an unset Coinns key
			// reads as 0.
			Text_TotalCoins[i].text = ""+PlayerPrefs.GetInt(MyGameprefs.Coinns);
		}
	}
 	
	void Start()
	{
		UpdateCoins();
	    Check_BtnVis();		
		print(SystemInfo.processorCount+"------- SystemInfo.graphicsMemorySize ::"+SystemInfo.graphicsMemorySize);
		
		// Both upper branches choose level 1, so only devices reporting 260 MB or less drop to
		// level 0. For example, 256 gives 0 and 300 gives 1.
		if(SystemInfo.graphicsMemorySize>512)
		{
			QualitySettings.SetQualityLevel(1,true);
		}
		else if(SystemInfo.graphicsMemorySize>260)
		{
			QualitySettings.SetQualityLevel(1,true);
		}
		else
		{
			QualitySettings.SetQualityLevel(0,true);
		}

		
		if(!PlayerPrefs.HasKey(MyGameprefs.UnLckDino1))
		{
			PlayerPrefs.SetString(MyGameprefs.UnLckDino1,"false");
		}
			
		
		if(!PlayerPrefs.HasKey(MyGameprefs.UnLckDino2))
		{
			PlayerPrefs.SetString(MyGameprefs.UnLckDino2,"false");
		}
	
		
		if(!PlayerPrefs.HasKey(MyGameprefs.UnLckDino3))
		{
			PlayerPrefs.SetString(MyGameprefs.UnLckDino3,"false");
		}
		
		
		if(!PlayerPrefs.HasKey(MyGameprefs.UnLckDino4))
		{
			PlayerPrefs.SetString(MyGameprefs.UnLckDino4,"false");
		}
				
		
		// Keys 6 to 15 are seeded inside this block, so they are written only when UnLckDino5 is
		// missing.
		if(!PlayerPrefs.HasKey(MyGameprefs.UnLckDino5))
		{
			PlayerPrefs.SetString(MyGameprefs.UnLckDino5,"false");
			PlayerPrefs.SetString(MyGameprefs.UnLckDino6,"false");
			PlayerPrefs.SetString(MyGameprefs.UnLckDino7,"false");
			PlayerPrefs.SetString(MyGameprefs.UnLckDino8,"false");
			PlayerPrefs.SetString(MyGameprefs.UnLckDino9,"false");
			PlayerPrefs.SetString(MyGameprefs.UnLckDino10,"false");
			PlayerPrefs.SetString(MyGameprefs.UnLckDino11,"false");
			PlayerPrefs.SetString(MyGameprefs.UnLckDino12,"false");
			PlayerPrefs.SetString(MyGameprefs.UnLckDino13,"false");
			PlayerPrefs.SetString(MyGameprefs.UnLckDino14,"false");
			PlayerPrefs.SetString(MyGameprefs.UnLckDino15,"false");
		}
		
		
		if(!PlayerPrefs.HasKey(MyGameprefs.UnLckLevels1))
		{
			PlayerPrefs.SetInt(MyGameprefs.UnLckLevels1,1);
		}
		
		if(!PlayerPrefs.HasKey(MyGameprefs.UnLckLevels2))
		{
			PlayerPrefs.SetInt(MyGameprefs.UnLckLevels2,1);
		}
		
		
		
		// Opens the shutter: the fill goes from 1 to 0 over 0.5 s after a 0.7 s delay.
		iTween.ValueTo(gameObject,iTween.Hash("from",1,"to",0,"time",0.5f,"delay",0.7f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));		
		
		
		
		LevelCheck();
		DinoCollider.Is_LeveComplete = false;
			if(ComingForLevels)
			{
				OpenLevelSelection();
			}
			else
			{
				MenuIn ();
			}			
			ComingForLevels = false;
	}
	
	void Update()
	{
		UpdateCoins();
	}
	
	void LevelCheck()
	{
		UnLckLevelCount = PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1);
		// Level selection starts at the highest unlocked level; Awake guarantees this key holds at
		// least 1.
		LevelSelectionPage.CurrentLevel = UnLckLevelCount;	
	}
	
	
	/// <summary>
	/// Hit-tests a screen position against the level buttons. The button at index i responds only
	/// when the unlocked count exceeds i, so with 3 unlocked, indices 0 to 2 respond and the stored
	/// level is i+1. The loops read 21 entries of Btn_LevelsC and 10 of Btn_Levels, so those arrays
	/// need at least that many.
	/// </summary>
	void ButtonEventDown(Vector3 Pos)
	{
		for(int i=0;i<21;i++)
		{	
			if(  Btn_LevelsC[i].GetComponent<GUITexture>().GetScreenRect().Contains(Pos) && UnLckLevelCount > i)
	   	    {
				PlayerPrefs.SetInt(MyGameprefs.GameTheme,1);
				Sound_Button.GetComponent<AudioSource>().Play();
				print("This is level Button Down");
				PlayerPrefs.SetInt(MyGameprefs.Current1Level,i+1);
				DinoSelIn();
				SelectLevelCOut();
	   	    }       
		}	
		
		for(int i=0;i<10;i++)
		{
	   	    if(  Btn_Levels[i].GetComponent<GUITexture>().GetScreenRect().Contains(Pos) && UnLckLevelCount2 > i)
	   	    {		
				Sound_Button.GetComponent<AudioSource>().Play();			
				print("This is level Button Down");
				PlayerPrefs.SetInt(MyGameprefs.Current2Level,i+1);
				DinoSelIn();
				SelectLevelOut();
	   	    }       
		}	
	}

	
	/// <summary>
	/// Stores the target scene name in Loading_RS.levelName before loading the Loading scene.
	/// </summary>
	public void CheckTheme()
	{
		Debug.Log("Theme....... "+PlayerPrefs.GetInt(MyGameprefs.GameTheme) );
		PlayerPrefs.SetInt(MyGameprefs.GameTheme,1);
		if(PlayerPrefs.GetInt(MyGameprefs.GameTheme)==1)
		{
			Loading_RS.levelName = MainGameScene;
			Application.LoadLevel("Loading");
		}
		else
		{
			Loading_RS.levelName = "Forest_Final";
			Application.LoadLevel("Loading");
		}
	}	
	
	
	void MakeButtonsWork()
	{
		ClickWork = true;
	}
	
	public void OpenLevelSelection()
	{
		iTween.ValueTo(gameObject,iTween.Hash("from",0,"to",1,"time",0.5f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));
		Menu_Ui.gameObject.SetActive(false);
		lastPage_opened.Add(Menu_Ui);
		DinoSelIn();		
	}
	
	/// <summary>
	/// Dispatches on the clicked object's name. The checks are separate ifs, not else-ifs. Most
	/// branches close the shutter (fill 0 to 1) and hide the button's parent page before the next
	/// page's In method reopens it.
	/// </summary>
	public void BUttonClick(GameObject _Obj)
	{
	   if(!ClickWork)
	   {
		 return; 
	   }	
		ClickWork = false;
		Invoke("MakeButtonsWork",0.7f);
		
		
		ButtonSound();
		
		if(_Obj.name=="MenuPlay")
		{
			iTween.ValueTo(gameObject,iTween.Hash("from",0,"to",1,"time",0.5f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));
			
			
			_Obj.transform.parent.gameObject.SetActive(false);
			// Pushing the hidden parent lets Back_btn restore it later.
			lastPage_opened.Add(_Obj.transform.parent.gameObject);

			DinoSelIn();
		}
		
		if(_Obj.name=="set_btn")
		{
			iTween.ValueTo(gameObject,iTween.Hash("from",0,"to",1,"time",0.5f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));
			
			
			// Settings closes and reopens the shutter here because no In method runs for this
			// page.
			iTween.ValueTo(gameObject,iTween.Hash("from",1,"to",0,"time",0.5f,"delay",0.7f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));			
			
			
			
			
			_Obj.transform.parent.gameObject.SetActive(false);
			
			lastPage_opened.Add(_Obj.transform.parent.gameObject);
			Settings_Ui.SetActive(true);
		}
		
		if(_Obj.name=="LevelPlay" || _Obj.name=="charaselect")
		{
			iTween.ValueTo(gameObject,iTween.Hash("from",0,"to",1,"time",0.5f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));
			if(_Obj.name=="charaselect")
			{
				_Obj.transform.parent.gameObject.SetActive(false);
			}
			lastPage_opened.Add(_Obj.transform.parent.gameObject);
			
			
				// Clamps the chosen level to the unlocked count. With 5 unlocked and CurrentLevel
				// 7, Current1Level becomes 5; with CurrentLevel 3 it stays 3.
				if(PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1) >= LevelSelectionPage.CurrentLevel)
				{
					PlayerPrefs.SetInt(MyGameprefs.Current1Level,LevelSelectionPage.CurrentLevel);
				}
				else
				{
					PlayerPrefs.SetInt(MyGameprefs.Current1Level,PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1));
				}
				
				TasksinLevel(PlayerPrefs.GetInt(MyGameprefs.Current1Level));
			
			print(PlayerPrefs.GetInt(MyGameprefs.Current1Level) + " This is level Button Down "+ LevelSelectionPage.CurrentLevel);
			// History is dropped because the scene is about to be replaced.
			lastPage_opened.Clear();
			CheckTheme();
		}	
		
		
		
		if(_Obj.name=="Back_btn")
		{
			Debug.Log("last page "+lastPage_opened.Count);
			iTween.ValueTo(gameObject,iTween.Hash("from",0,"to",1,"time",0.5f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));
			_Obj.transform.parent.gameObject.SetActive(false);
			GameObject last_openedObj = null;
			// The loop leaves last_openedObj at the final list entry, the most recently pushed
			// page. The list must be non-empty here, since RemoveAt(Count-1) on an empty list
			// throws.
			for(int i=0;i<lastPage_opened.Count;i++)
			{
				last_openedObj = lastPage_opened[i];
			}
			lastPage_opened.RemoveAt(lastPage_opened.Count-1);
			
			// Each known page is reopened through its own In method, which also uncovers the
			// shutter.
			if(last_openedObj==Menu_Ui)
			{
				Settings_Ui.SetActive(false);
				MenuIn();
			}
			if(last_openedObj==LevelSelection_Ui)
		    {
				SelectLevelCIn();
			}
			if(last_openedObj==Upgrade_Ui)
			{
				DinoSelIn();
			}
			if(last_openedObj==Store_Ui)
			{
				StoreIn();
			}			
			Debug.Log("count "+lastPage_opened.Count+" < :: ");
		}
		

		
		if(_Obj.name=="Store_btn")
		{
			iTween.ValueTo(gameObject,iTween.Hash("from",0,"to",1,"time",0.5f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));
			_Obj.transform.parent.gameObject.SetActive(false);

			// From the no-cash popup, the popup itself is not pushed. Instead the page under it,
			// the newest stack entry, is hidden, so Back later returns to that page.
			if(_Obj.transform.parent.name!= "NoCashPop")
			{
				lastPage_opened.Add(_Obj.transform.parent.gameObject);
			}
			else
			{
				Debug.Log(lastPage_opened.Count+" count ");
				lastPage_opened[lastPage_opened.Count-1].gameObject.SetActive(false);
			}
			
			StoreIn();
		}
		
		
		if(_Obj.name=="DinoPlay" || _Obj.name=="ls_selection")
		{
			iTween.ValueTo(gameObject,iTween.Hash("from",0,"to",1,"time",0.5f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));
			_Obj.transform.parent.gameObject.SetActive(false);
			// UpgardePage applies the character choice before level selection opens.
			UpgardePage.mee.charSelect();
			lastPage_opened.Add(_Obj.transform.parent.gameObject);
			SelectLevelCIn();
		}
		
		if(_Obj.name=="DinoBuy")
		{
			UpgardePage.mee.checkBuy();			
		}
		
		if(_Obj.name=="CloseNoCash")
		{
			Nocash_Ui.SetActive(false);			
		}
		
		if(_Obj.name=="prevLevel")
		{
			LevelSelectionPage.mee.PrevLevel();
		}
		
		if(_Obj.name=="NextLevel")
		{
			LevelSelectionPage.mee.NextLevel();
		}
		
		
		if(_Obj.name=="PrevDino")
		{
			UpgardePage.mee.PrevDino();
		}

		if(_Obj.name=="NextDino")
		{
			UpgardePage.mee.NextDino();
		}
	}
	
			
	
	/// <summary>
	/// iTween calls this by name through "onupdate" with each interpolated value; 1 fully draws the
	/// Shuuter image over the screen and 0 hides it.
	/// </summary>
	void tweenOnUpdateCallBack(float newValue)
	{
		Shuuter.fillAmount = newValue;
	}
	
	#region MENU
	
	void MenuIn()
	{		
		Cam_Upgrade.gameObject.SetActive(false);
		MyGameCam.gameObject.transform.position = Pos_AtMenu.transform.position;
		MyGameCam.gameObject.transform.rotation = Pos_AtMenu.transform.rotation;
		// The camera is snapped to the menu anchor, then MoveFrom starts it 10 units back on z, so
		// it glides forward to the anchor in 1 s.
		iTween.MoveFrom(MyGameCam.gameObject,iTween.Hash("z",Pos_AtMenu.transform.position.z-10f,"easetype",iTween.EaseType.linear,"time",1));
		iTween.ValueTo(gameObject,iTween.Hash("from",1,"to",0,"time",0.5f,"delay",0.7f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));
	    
      Menu_Ui.SetActive(true);	
	  // Ad actions run only when an AdManager instance exists.
	  if(AdManager.instance)
	  {	
	      AdManager.instance.RunActions(AdManager.PageType.Menu,1,0);	  	 
	  }
	}
	
	void SetIn()
	{
		
	}	
	void StoreIn()
	{
		Cam_Upgrade.gameObject.SetActive(false);
		Store_Ui.SetActive(true);
		iTween.ValueTo(gameObject,iTween.Hash("from",1,"to",0,"time",0.5f,"delay",0.7f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));
	}
	
	void StoreOut()
	{
		
			
	}
	
	#endregion
	
	#region SELECT_MODE
	
	void SelectModeIN()
	{
		
	}
	void SMBtnsAnimIn()
	{	
		
	}
	
	void SelectModeOut()
	{
		
		
	}
	
	void SMBtnsAnimOut()
	{
		
	}

	#endregion
	
	#region SELECT_THEME
	
	void SelectThemeIN()
	{
		
	}	
	void STBtnsAnimIn()
	{
		
	}
	
	void STBtnsAnimOut()
	{
		

	}
	
	void SelectThemeOUT()
	{
		


	}
	
	
	#endregion
	
	#region SELECT_LEVEL
	
	
	void SelectLevelIn()
	{
		
	}
	
	void ActiveScroll()
	{
		LevelScroll.myScript.Is_LevelSel = true;
	}
	
	void SelectLevelOut()
	{
		
	}
	
	void DeActiveScroll()
	{
			LevelScroll.myScript.Is_LevelSel = false;		
	}
	
	/// <summary>
	/// Hides the upgrade camera, shows level selection and uncovers the shutter after 0.7 s.
	/// </summary>
	void SelectLevelCIn()
	{
		Cam_Upgrade.gameObject.SetActive(false);
		iTween.ValueTo(gameObject,iTween.Hash("from",1,"to",0,"time",0.5f,"delay",0.7f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));
		LevelSelection_Ui.SetActive(true);
	}
	
	void ActiveScroll2()
	{
		
	}
	
	void SelectLevelCOut()
	{
		
	}
	
	void DeActiveScroll2()
	{
			LevelScroll2.myScript.Is_LevelSel2 = false;		
	}
	
	
	/// <summary>
	/// Opens the dinosaur/upgrade page. Its In method enables Cam_Upgrade, which MenuIn, StoreIn
	/// and SelectLevelCIn disable.
	/// </summary>
	void DinoSelIn()
	{
		Cam_Upgrade.gameObject.SetActive(true);
		iTween.ValueTo(gameObject,iTween.Hash("from",1,"to",0,"time",0.5f,"delay",0.7f,"onupdatetarget",gameObject,"onupdate","tweenOnUpdateCallBack","easetype",iTween.EaseType.easeOutQuad));
		Upgrade_Ui.SetActive(true);
		Is_MoveToDs = true;
		Is_MoveToMenu =false;
	}
	
	void DSBtnsAnimIn()
	{
		
	}
	
	void DinoSelOut()
	{
	
	}
	
	void DSBtnsAnimOut()
	{
		
	}
	
	
	
	#endregion
	
	/// <summary>
	/// Schedules a swap animation: the model drops to y -90 over 0.35 s, then rises to -40.5. At
	/// 0.35 s DisableDino hides all 15 models, and at 0.37 s the EnableDino calls, one per other
	/// index, show only the selected one. This way the swap happens while the model is down.
	/// Dinosaurs needs 15 entries.
	/// </summary>
	public void DinoSelection(int count)
	{
		DinoCount = count;
		
		for(int i=0; i<=14; i++)
		{
			if(i == DinoCount){
				
				iTween.MoveTo(mg_DinoObj.gameObject, iTween.Hash("y", -90, "time", 0.35f, "easetype", iTween.EaseType.linear));				

				iTween.MoveTo(mg_DinoObj.gameObject, iTween.Hash("y", -40.5f, "delay", 0.35f, "time", 0.25f, "easetype", iTween.EaseType.linear));				
				
				Invoke("DisableDino", 0.35f);					
			}
			else{
				Invoke("EnableDino", 0.37f);								
			}
		}
			
	}
	
	void EnableDino()
	{
		Dinosaurs[DinoCount].gameObject.SetActive(true);
	}
	
	void DisableDino()
	{
		for(int i=0; i<=14; i++)
		{
			Dinosaurs[i].gameObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// Shows only Dinosaurs[DinoCount] at once and sets the lock icon from that dinosaur's
	/// UnLckDino key. Counts above 4 leave the icon as it was.
	/// </summary>
	void DinoSelection1()
	{
		for(int i=0; i<=14; i++)
		{
			if(i == DinoCount){
				Dinosaurs[DinoCount].gameObject.SetActive(true);			
			}
			else{
				Dinosaurs[i].gameObject.SetActive(false);
			}
		}
		if(DinoCount==0)
		{
			_lockSymbol.GetComponent<GUITexture>().enabled = false;
		}
		
		if(DinoCount==1)
		{
			if(PlayerPrefs.GetString(MyGameprefs.UnLckDino2)=="false")
			{
				_lockSymbol.GetComponent<GUITexture>().enabled = true;	
			}
			else
			{
				_lockSymbol.GetComponent<GUITexture>().enabled = false;	
			}
		}
		if(DinoCount==2)
		{
			if(PlayerPrefs.GetString(MyGameprefs.UnLckDino3)=="false")
			{
				_lockSymbol.GetComponent<GUITexture>().enabled = true;	
			}
			else
			{
				_lockSymbol.GetComponent<GUITexture>().enabled = false;	
			}
		}
		if(DinoCount==3)
		{
			if(PlayerPrefs.GetString(MyGameprefs.UnLckDino4)=="false")
			{
				_lockSymbol.GetComponent<GUITexture>().enabled = true;	
			}
			else
			{
				_lockSymbol.GetComponent<GUITexture>().enabled = false;	
			}
		}
		if(DinoCount==4)
		{
			if(PlayerPrefs.GetString(MyGameprefs.UnLckDino5)=="false")
			{
				_lockSymbol.GetComponent<GUITexture>().enabled = true;	
			}
			else
			{
				_lockSymbol.GetComponent<GUITexture>().enabled = false;	
			}
		}
	}
	
	
	
	
	//----------------------
	
	void TasksinLevel(int level)
	{
		print("aaa");
		// level is 1-based and indexes MissionsInLevel[level-1]; each entry needs at least four
		// MissionData strings.
		TotalTasksInlevels=0;
		for(int j=0;j<4;j++)
	   	{
			Missions_level[j].text = myScript.MissionsInLevel[level-1].MissionData[j];	
			
			if(Missions_level[j].text == string.Empty)
			{
				TaskTextt[j] = string.Empty;
			}
			else
			{
				TaskTextt[j] = Missions_level[j].text;
				TotalTasksInlevels++;
			}
		}
		// The reward is 300 coins per level number, so level 3 shows 900 coins.
		Levelreward_txt.text = "Level Reward <color=#FF0000FF> "+ level*300+"</color> coins";
	}
	
	
	public void Call_MG()
	{
		if(AdManager.instance)
		{	
			AdManager.instance.ShowMoreGames();
		}
	}
	public void Call_LB()
	{
		if(AdManager.instance)
		{	
			AdManager.instance.ShowLeaderBoards();
		}
	}
	
	public void Call_Ach()
	{
		if(AdManager.instance)
		{	
			AdManager.instance.ShowAchievements();
		}
	}
	
	/// <summary>
	/// Hides purchase buttons that no longer apply. Unlock-all-levels and no-ads are hidden once 15
	/// levels are unlocked. Unlock-all-upgrades and no-ads are hidden when keys dino0 to dino14 all
	/// equal "true". Unlock-all is hidden only when both conditions hold.
	/// </summary>
	public void Check_BtnVis()
	{
		if(PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1)>=15)
		{
			for(int i=0;i<mg_BtnUnlockAllLevels.Length;i++)
			{
				mg_BtnUnlockAllLevels[i].SetActive(false);
			}			
			mg_BtnNoAds.SetActive(false);
		}
		
		bool IsAllUnlock = true;
		for(int i=0;i<15;i++)
		{
			// A missing key reads as an empty string and so counts as locked.
			if(PlayerPrefs.GetString("dino"+i) != "true")
			{
				IsAllUnlock = false;
				break;
			}
		}
		
		if(IsAllUnlock)
		{			
			for(int i=0;i<mg_BtnUnlockAllUpgrades.Length;i++)
			{
				mg_BtnUnlockAllUpgrades[i].SetActive(false);
			}		
			Debug.Log("---- Disable All Upgrade Btn");
			mg_BtnNoAds.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt(MyGameprefs.UnLckLevels1)>=15 && IsAllUnlock)
		{
			mg_BtnUnlockAll.SetActive(false);
		}
	}
}

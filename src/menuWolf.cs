/*
 * Runs a main menu made of screen-space GUITextures over a 3D scene where the player picks a wolf.
 * Start scales every texture from its size on a 1280x800 layout. It then either plays the menu
 * intro or, when the saved "ComeFrom" string is "Level", goes straight to the wolf page. Each
 * frame, Update polls clicks on the texture buttons, raycasts for clicks on wolf models, and eases
 * this object toward whichever marker camPos holds. Every page change pairs a Hide call with a
 * Coming call to tween textures out of and into view, and usually swaps camPos too. Picking a
 * level saves it to PlayerPrefs and opens the wolf page; picking a wolf saves its number and loads
 * the "loading" scene.
 */
using UnityEngine;

public class menuWolf : MonoBehaviour {

	/// <summary>
	/// Wolf models shown one at a time on the wolf page. Start and CheckIndex address elements 0
	/// through 4, so the array needs at least five entries.
	/// </summary>
	public GameObject[] UpGradeWolfs;

	/// <summary>
	/// Main menu textures. GUITexture transform positions are viewport fractions from 0 to 1, so
	/// tween targets such as -1 or 5 used in the Hide methods park a texture out of view.
	/// </summary>
	public GUITexture MenuTit;
	public GUITexture PlayM;
	public GUITexture SettingsM;
	public GUITexture MoreGamesM;
	public GUITexture LeaderM;
	public GUITexture AchvM;
	public GUITexture DownBar;
	public GUITexture StoreM;

	/// <summary>
	/// Level selection page textures, brought in by LevelSelectionComing and removed by
	/// LevelSelectionHide.
	/// </summary>
	public GUITexture TitleLS;	
	public GUITexture HomeLS;
	public GUITexture MoreGamesLS;	
	public GUITexture BgLs;
		
	
	/// <summary>
	/// Level buttons placed by LevelSelectionComing. ButtonEvent reacts to clicks on Level1 through
	/// Level10.
	/// </summary>
	public GUITexture Level1;
	public GUITexture Level2;
	public GUITexture Level3;
	public GUITexture Level4;
	public GUITexture Level5;
	public GUITexture Level6;
	public GUITexture Level7;
	public GUITexture Level8;
	public GUITexture Level9;
	public GUITexture Level10;
	public GUITexture Level11;
	public GUITexture Level12;
	public GUITexture Level13;
	public GUITexture Level14;
	public GUITexture Level15;
		
	/// <summary>
	/// Store page textures, moved by StorePageComing and StorePageHide.
	/// </summary>
	public GUITexture StoreTitle;
	public GUITexture HomeStore;
	public GUITexture Lvllock;
	public GUITexture Wolflock;
	public GUITexture Noads;
	public GUITexture buy1;
	public GUITexture buy2;
	public GUITexture buy3;
	public GUITexture MgamesStore;
	public GUITexture DownBarStor;
	
	/// <summary>
	/// Settings page textures, moved by SettingPageComing and SettingPageHide.
	/// </summary>
	public GUITexture IgeSett;
	public GUITexture SetTit;
	public GUITexture GameTitSett;
	public GUITexture SoundSett;
	public GUITexture StoreSett;
	public GUITexture MgamesSett;
	public GUITexture HomeSett;
	public GUITexture DownBarSett;	

	/// <summary>
	/// Wolf page controls, moved by Upgrade and UpgradeHide.
	/// </summary>
	public GUITexture UpgradeTitle;
	public GUITexture Ug_Next;
	public GUITexture Ug_Previous;
	public GUITexture HomeUg;
		
	/// <summary>
	/// Reference layout size that GuiTextureSizer scales against, so a texture keeps the same
	/// fraction of the screen at any resolution.
	/// </summary>
	private float buildTexPageWidth = 1280;
	private float buildTexPageHeight = 800;
	/// <summary>
	/// Level number of the last level button clicked. It is static, so its value belongs to the
	/// class rather than to one instance.
	/// </summary>
	public static int SelectedLvlCount;

	/// <summary>
	/// Camera markers. camPos points at one of them, and HandCameraForWolf eases this object toward
	/// it each frame.
	/// </summary>
	public GameObject startCamPos;
	public GameObject menuCamPos;
	public GameObject settCamPos;
	/// <summary>
	/// Current camera target. Start sets it before the first Update reads it; button handlers and
	/// CheckIndex reassign it.
	/// </summary>
	private GameObject camPos;

	public GameObject wolfPos1;
	public GameObject wolfPos2;
	public GameObject wolfPos3;
	public GameObject wolfPos4;
	public GameObject wolfPos5;
	
	/// <summary>
	/// One-based position on the wolf page. Upgrade sets it to 1, and the Next and Previous buttons
	/// keep it within 1 to 5. It is 0 until Upgrade first runs, and CheckIndex does nothing for any
	/// value outside 1 to 5.
	/// </summary>
	private int currentIndex;
	
	/// <summary>
	/// Camera markers for wolf page positions 1 to 5, chosen by CheckIndex.
	/// </summary>
	public GameObject index1CamPos;
	public GameObject index2CamPos;
	public GameObject index3CamPos;
	public GameObject index4CamPos;
	public GameObject index5CamPos;
	
	/// <summary>
	/// Reused by WolfClick each frame to hold the mouse ray and what it hit.
	/// </summary>
	private RaycastHit hit = new RaycastHit();
	private Ray ray = new Ray();
	/// <summary>
	/// Name of the last wolf picked ("WOLF1" to "WOLF5"), set together with the "WolfNo"
	/// PlayerPrefs key.
	/// </summary>
	public static string selectedwolf = "";
	
		
	/// <summary>
	/// Sets pixelInset with its origin at 0,0, so the texture's lower-left corner sits at its
	/// transform position. Width and height are scaled on their own axes, so a screen that is not
	/// 16:10 stretches the texture. Example: 101x98 on a 1920x1080 screen gives 1920*101/1280 =
	/// 151.5 by 1080*98/800 = 132.3 pixels.
	/// </summary>
	private void GuiTextureSizer ( GUITexture guitextureName , float textureWidth , float textureHeight )	
	{
		Debug.Log(guitextureName);
		guitextureName.pixelInset = new Rect (0, 0, Screen.width * (textureWidth / buildTexPageWidth), Screen.height * (textureHeight / buildTexPageHeight));
	}	
	// Use this for initialization
	void Start () {
		
		// Must be set before the first Update, because HandCameraForWolf reads camPos every frame.
		camPos = startCamPos;
		
		// Arguments are each texture's width and height in pixels on the 1280x800 layout.
		GuiTextureSizer(MenuTit,900,323);		
		GuiTextureSizer(PlayM,100,100);		
		GuiTextureSizer(SettingsM,101,98);
		GuiTextureSizer(MoreGamesM,101,98);
		GuiTextureSizer(LeaderM,101,98);
		GuiTextureSizer(AchvM,101,98);
		GuiTextureSizer(DownBar,1280,100);
		GuiTextureSizer(StoreM,101,98);
		
		
		GuiTextureSizer(TitleLS,378,81);
		GuiTextureSizer(HomeLS,101,98);
		GuiTextureSizer(MoreGamesLS,101,98);
		
		GuiTextureSizer(BgLs,1015,516);
		
		
		GuiTextureSizer(Level1,94,96);
		GuiTextureSizer(Level2,94,96);
		GuiTextureSizer(Level3,94,96);
		GuiTextureSizer(Level4,94,96);
		GuiTextureSizer(Level5,94,96);
		GuiTextureSizer(Level6,94,96);
		GuiTextureSizer(Level7,94,96);
		GuiTextureSizer(Level8,94,96);
		GuiTextureSizer(Level9,94,96);
		GuiTextureSizer(Level10,94,96);
		GuiTextureSizer(Level11,94,96);
		GuiTextureSizer(Level12,94,96);
		GuiTextureSizer(Level13,94,96);
		GuiTextureSizer(Level14,94,96);
		GuiTextureSizer(Level15,94,96);
		
		GuiTextureSizer(StoreTitle,378,81);
		GuiTextureSizer(MgamesStore,101,98);
		GuiTextureSizer(HomeStore,101,98);
		GuiTextureSizer(Lvllock,264,521);
		GuiTextureSizer(Wolflock,283,515);
		GuiTextureSizer(Noads,263,515);
		GuiTextureSizer(buy1,122,63);
		GuiTextureSizer(buy2,122,63);
		GuiTextureSizer(buy3,122,63);
		GuiTextureSizer(DownBarStor,1280,100);
		
		GuiTextureSizer(SetTit,378,81);
		
		GuiTextureSizer(IgeSett,1015,516);
		GuiTextureSizer(GameTitSett,94,96);
		GuiTextureSizer(StoreSett,94,96);
		GuiTextureSizer(MgamesSett,94,96);
		GuiTextureSizer(SoundSett,101,98);
		GuiTextureSizer(HomeSett,101,98);
		GuiTextureSizer(DownBarSett,1280,100);
		
		
		GuiTextureSizer(UpgradeTitle,371,81);
		
		GuiTextureSizer(Ug_Next,63,63);
		GuiTextureSizer(Ug_Previous,63,63);
		GuiTextureSizer(HomeUg,101,98);
		
		// Every wolf starts switched off. On return from a level, Upgrade -> CheckIndex below then
		// switches wolf 1 on, so the wolf page opens showing it.
		UpGradeWolfs[0].gameObject.SetActive(false);
		UpGradeWolfs[1].gameObject.SetActive(false);
		UpGradeWolfs[2].gameObject.SetActive(false);
		UpGradeWolfs[3].gameObject.SetActive(false);
		UpGradeWolfs[4].gameObject.SetActive(false);		
		
		// Any value other than "Level", including an unset key, plays the menu intro.
		if(PlayerPrefs.GetString("ComeFrom") != "Level")
		{
			// Intro tweens start 1.7 to 2 seconds in and last 2 seconds. The bottom row lands at y
			// 0.06, with Play at the far right.
			iTween.MoveTo(MenuTit.gameObject,iTween.Hash("x",0.35f,"y",0.58f,"z",1,"islocal",true,"time",2,"delay",1.7f,"easetype",iTween.EaseType.easeInOutQuad));				
			iTween.MoveTo(DownBar.gameObject,iTween.Hash("x",0,"y",0,"z",1,"islocal",true,"time",2,"delay",1.8f,"easetype",iTween.EaseType.easeInOutQuad));		
			
			iTween.MoveTo(SettingsM.gameObject,iTween.Hash("x",0.35f,"y",0.06f,"z",2,"islocal",true,"time",2,"delay",1.9f,"easetype",iTween.EaseType.easeInOutQuad));
			iTween.MoveTo(StoreM.gameObject,iTween.Hash("x",0.13f,"y",0.06f,"z",2,"islocal",true,"time",2,"delay",1.9f,"easetype",iTween.EaseType.easeInOutQuad));
			iTween.MoveTo(MoreGamesM.gameObject,iTween.Hash("x",0.572f,"y",0.06f,"z",2,"islocal",true,"time",2,"delay",1.9f,"easetype",iTween.EaseType.easeInOutQuad));
			iTween.MoveTo(PlayM.gameObject,iTween.Hash("x",0.79f,"y",0.06f,"z",2,"islocal",true,"time",2,"delay",1.9f,"easetype",iTween.EaseType.easeInOutQuad));
			iTween.MoveTo(AchvM.gameObject,iTween.Hash("x",0.03f,"y",0.84f,"z",2,"islocal",true,"time",2,"delay",2,"easetype",iTween.EaseType.easeInOutQuad));
			iTween.MoveTo(LeaderM.gameObject,iTween.Hash("x",0.13f,"y",0.84f,"z",2,"islocal",true,"time",2,"delay",2,"easetype",iTween.EaseType.easeInOutQuad));
			// PlayUp runs at 2.2 seconds and adds its own 2 second delay, so its moves begin about
			// 4.2 seconds after Start. That is after these tweens finish: a delay of 1.9 plus a
			// time of 2 ends at 3.9 seconds.
			Invoke("PlayUp",2.2f);
		}
		else
		{
			// Returning from a level skips the intro. Upgrade's CheckIndex call moves camPos from
			// startCamPos to index1CamPos.
			MenuHide();
			Upgrade();
		}
		
			
	}
	
	/// <summary>
	/// Second step of the intro. It lifts Play to the centre at y 0.35 and spreads Store, Settings
	/// and MoreGames along the bottom. These x targets match the ones MenuTween uses later.
	/// </summary>
	void PlayUp()
	{
		iTween.MoveTo(SettingsM.gameObject,iTween.Hash("x",0.48f,"y",0.06f,"z",2,"islocal",true,"time",1,"delay",2.0f,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(StoreM.gameObject,iTween.Hash("x",0.2f,"y",0.06f,"z",2,"islocal",true,"time",1,"delay",2.0f,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(MoreGamesM.gameObject,iTween.Hash("x",0.75f,"y",0.06f,"z",2,"islocal",true,"time",1,"delay",2.0f,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(PlayM.gameObject,iTween.Hash("x",0.48f,"y",0.35f,"z",2,"islocal",true,"time",1,"delay",2.0f,"easetype",iTween.EaseType.easeInOutQuad));

	}
	
	/// <summary>
	/// ButtonEvent and WolfClick both read the same frame's mouse press, so one click is tested
	/// against the texture buttons and the 3D wolves.
	/// </summary>
	void Update () {
		
		ButtonEvent();
		WolfClick();
		HandCameraForWolf();
	}
	
	
	/// <summary>
	/// Moves a fraction deltaTime*2 of the remaining gap each frame, so the approach slows as it
	/// nears the target and only lands on it in the limit. At 60 fps that is about 3.3 percent per
	/// frame. Lerp clamps t at 1, so a frame longer than 0.5 seconds snaps straight to the target.
	/// The target keeps the marker's y and z but is 0.5 further along x.
	/// </summary>
	void HandCameraForWolf()
	{
		transform.position = Vector3.Lerp (transform.position, new Vector3 ( (camPos.transform.position.x + 0.5f), camPos.transform.position.y , camPos.transform.position.z), Time.deltaTime * 2);
		transform.rotation = Quaternion.Lerp (transform.rotation, camPos.transform.rotation, Time.deltaTime * 2);
	}
	
	/// <summary>
	/// Casts a ray from the camera tagged MainCamera through the mouse position, up to 100 units. A
	/// wolf can only be picked if it has a collider and its object is named "WOLF1" to "WOLF5".
	/// </summary>
	void WolfClick()
	{
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		if (Physics.Raycast (ray, out hit, 100.0f)) 
		{
			if (Input.GetMouseButtonDown (0))	
			{				
				// Built on any click that hits something, before the name is checked. A saved
				// Level of 3 gives "LEVEL3"; with no saved level, GetInt returns 0 and gives
				// "LEVEL0".
				Loading.levelName = "LEVEL" + PlayerPrefs.GetInt("Level");
				// Each branch matches the hit object's name, saves the wolf number under "WolfNo"
				// and in selectedwolf, then loads the "loading" scene. A hit on any other object
				// changes nothing except levelName.
				if(hit.transform.name == "WOLF1")
				{
					PlayerPrefs.SetInt("WolfNo",1);
					selectedwolf = "WOLF1";
					Debug.Log("Wolf1 Selected");
					Application.LoadLevel("loading");
				}
				if(hit.transform.name == "WOLF2")
				{
					PlayerPrefs.SetInt("WolfNo",2);
					selectedwolf = "WOLF2";
					Debug.Log("Wolf2 Selected");
					Application.LoadLevel("loading");
				}
				if(hit.transform.name == "WOLF3")
				{
					PlayerPrefs.SetInt("WolfNo",3);
					selectedwolf = "WOLF3";
					Debug.Log("Wolf3 Selected");
					Application.LoadLevel("loading");
				}
				if(hit.transform.name == "WOLF4")
				{
					PlayerPrefs.SetInt("WolfNo",4);
					selectedwolf = "WOLF4";
					Debug.Log("Wolf4 Selected");
					Application.LoadLevel("loading");
				}
				if(hit.transform.name == "WOLF5")
				{
					selectedwolf = "WOLF5";
					Debug.Log("Wolf5 Selected");
					PlayerPrefs.SetInt("WolfNo",5);
					Application.LoadLevel("loading");
				}
			}
		}
	}
	
	
	/// <summary>
	/// Every button is tested every frame, whatever page is showing. Pages are kept apart only
	/// because inactive pages' textures are tweened out of the screen, where their rects cannot
	/// contain the mouse. GetScreenRect and Input.mousePosition both measure from the bottom-left
	/// corner, so they can be compared directly.
	/// </summary>
	void ButtonEvent()
	{			//Menu
		
		if (PlayM.GetScreenRect().Contains(Input.mousePosition))			
		{
			if (Input.GetMouseButtonDown(0))		
			{
				// Play hides the menu, brings in level selection, and turns the camera toward
				// menuCamPos.
				MenuHide();
				LevelSelectionComing();
				camPos = menuCamPos;
			}
		}
				
		if (SettingsM.GetScreenRect().Contains(Input.mousePosition))			
		{
			if (Input.GetMouseButtonDown(0))		
			{ 
				// Settings swaps the menu for the settings page and moves the camera to
				// settCamPos.
				camPos = settCamPos;
				MenuHide();
				SettingPageComing();
				print("sett...goto settings");
			}
		}
		
		if (StoreM.GetScreenRect().Contains(Input.mousePosition))			
		{
			if (Input.GetMouseButtonDown(0))		
			{
				// Store reuses menuCamPos as its camera marker.
				MenuHide();
				StorePageComing();
				camPos = menuCamPos;
				print("store");
			}
		}
		
		
		if (MoreGamesM.GetScreenRect().Contains(Input.mousePosition))			
		{
			if (Input.GetMouseButtonDown(0))		
			{
				print("mgames");
			}
		}
		
		if (LeaderM.GetScreenRect().Contains(Input.mousePosition))			
		{
			if (Input.GetMouseButtonDown(0))		
			{
				print("lder");
			}
		}
		
		if (AchvM.GetScreenRect().Contains(Input.mousePosition))			
		{
			if (Input.GetMouseButtonDown(0))		
			{
				print("achv");
			}
		}
		
		
		
		
		
		//Settings
		
		if (HomeSett.GetScreenRect().Contains(Input.mousePosition))			
		{
			if (Input.GetMouseButtonDown(0))		
			{
				// Home on the settings page tweens the menu back in. MenuTween's delays of 1
				// second and more let the settings textures leave first.
				MenuTween();
				SettingPageHide();
				camPos = startCamPos;
				print("home");
			}
		}
		
		if (SoundSett.GetScreenRect().Contains(Input.mousePosition))			
		{
			if (Input.GetMouseButtonDown(0))		
			{
				print("sound");
			}
		}
		
		if (StoreSett.GetScreenRect().Contains(Input.mousePosition))			
		{
			if (Input.GetMouseButtonDown(0))		
			{
				// Store from the settings page swaps the settings textures for the store's and
				// reuses menuCamPos.
				camPos = menuCamPos;
				SettingPageHide();
				StorePageComing();
			}
		}
		
		
		if (MgamesSett.GetScreenRect().Contains(Input.mousePosition))			
		{
			if (Input.GetMouseButtonDown(0))		
			{
				print("mg");
			}
		}
		
		
		//Level Selection
		
		if (HomeLS.GetScreenRect().Contains(Input.mousePosition))			
		{
			if (Input.GetMouseButtonDown(0))		
			{
				// Home on level selection returns the camera to its start marker and brings the
				// menu back.
				camPos = startCamPos;
				MenuTween();				
				LevelSelectionHide();	
				print("HomeLS");			
			}
		}
		
		
		if (MoreGamesLS.GetScreenRect().Contains(Input.mousePosition))			
		{
			if (Input.GetMouseButtonDown(0))		
			{
				print("more");
			}
		}
		
		
		// Hides level selection, then opens the wolf page, then saves the level. WolfClick later
		// reads "Level" to build the scene name, so clicking Level 1 and then a wolf loads
		// "LEVEL1". Upgrade's CheckIndex call sets camPos, so no camera change is written here.
		if (Level1.GetScreenRect().Contains(Input.mousePosition))			
		{
			if (Input.GetMouseButtonDown(0))		
			{	SelectedLvlCount = 1;
				print("Level Selected :" + SelectedLvlCount);
				
				LevelSelectionHide();				
				Upgrade();	
				PlayerPrefs.SetInt("Level",1);					
			}
		}
		
		// Same sequence as Level1, with 2 stored in both SelectedLvlCount and "Level". Levels 3 to
		// 10 below follow this pattern with their own numbers.
		if (Level2.GetScreenRect().Contains(Input.mousePosition))			
		{
			if (Input.GetMouseButtonDown(0))		
			{
				SelectedLvlCount = 2;
				print("Level Selected :" + SelectedLvlCount);
				
				LevelSelectionHide();
				Upgrade();
				PlayerPrefs.SetInt("Level",2);	
			}
		}
		
		if (Level3.GetScreenRect().Contains(Input.mousePosition))			
		{
			if (Input.GetMouseButtonDown(0))		
			{
				SelectedLvlCount = 3;
				print("Level Selected :" + SelectedLvlCount);
				
				LevelSelectionHide();
				Upgrade();
				PlayerPrefs.SetInt("Level",3);	
			}
		}
		
		if (Level4.GetScreenRect().Contains(Input.mousePosition))			
		{
			if (Input.GetMouseButtonDown(0))		
			{	SelectedLvlCount = 4;
				print("Level Selected :" + SelectedLvlCount);
				
				LevelSelectionHide();
				Upgrade();
				PlayerPrefs.SetInt("Level",4);	
			}
		}
		
		if (Level5.GetScreenRect().Contains(Input.mousePosition))			
		{
			if (Input.GetMouseButtonDown(0))		
			{	SelectedLvlCount = 5;
				print("Level Selected :" + SelectedLvlCount);
				
				LevelSelectionHide();
				Upgrade();
				PlayerPrefs.SetInt("Level",5);	
			}
		}
		
		if (Level6.GetScreenRect().Contains(Input.mousePosition))			
		{
			if (Input.GetMouseButtonDown(0))		
			{
				SelectedLvlCount = 6;
				print("Level Selected :" + SelectedLvlCount);
				
				LevelSelectionHide();
				Upgrade();
				PlayerPrefs.SetInt("Level",6);	
			}
		}
		
		if (Level7.GetScreenRect().Contains(Input.mousePosition))			
		{
			if (Input.GetMouseButtonDown(0))		
			{	SelectedLvlCount = 7;
				print("Level Selected :" + SelectedLvlCount);
				
				LevelSelectionHide();
				Upgrade();
				PlayerPrefs.SetInt("Level",7);	
			}
		}
		
		if (Level8.GetScreenRect().Contains(Input.mousePosition))			
		{
			if (Input.GetMouseButtonDown(0))		
			{
				SelectedLvlCount = 8;
				print("Level Selected :" + SelectedLvlCount);
				
				LevelSelectionHide();
				Upgrade();
				PlayerPrefs.SetInt("Level",8);	
			}
		}
		
		if (Level9.GetScreenRect().Contains(Input.mousePosition))			
		{
			if (Input.GetMouseButtonDown(0))		
			{	SelectedLvlCount = 9;
				print("Level Selected :" + SelectedLvlCount);
				
				LevelSelectionHide();
				Upgrade();
				PlayerPrefs.SetInt("Level",9);
			}
		}
		
		if (Level10.GetScreenRect().Contains(Input.mousePosition))			
		{
			if (Input.GetMouseButtonDown(0))		
			{	SelectedLvlCount = 10;
				print("Level Selected :" + SelectedLvlCount);
				
				LevelSelectionHide();
				Upgrade();
				PlayerPrefs.SetInt("Level",10);	
			}
		}
		
		
		//Store
		
		if (HomeStore.GetScreenRect().Contains(Input.mousePosition))			
		{
			if (Input.GetMouseButtonDown(0))		
			{
				// Home on the store returns the camera to its start marker and swaps the store
				// textures for the menu's.
				camPos = startCamPos;
				MenuTween();
				StorePageHide();		
				print("homestore");			
			}
		}
		
		if (StoreSett.GetScreenRect().Contains(Input.mousePosition))			
		{
			if (Input.GetMouseButtonDown(0))		
			{
				SettingPageHide();
				StorePageComing();
			}
		}
		
		//Upgrade Event
		
		if (HomeUg.GetScreenRect().Contains(Input.mousePosition))			
		{
			if (Input.GetMouseButtonDown(0))		
			{
				print("home upgrade");
				// Tweens the wolf page controls out and brings the menu back. Setting "ComeFrom"
				// to "Menu" makes the next Start of this script play the intro instead of opening
				// the wolf page.
				UpgradeHide();
				MenuTween();	
				camPos = startCamPos;
				PlayerPrefs.SetString("ComeFrom","Menu");
			}
		}
		
		
		if (Ug_Next.GetScreenRect().Contains(Input.mousePosition))			
		{
			// Checking currentIndex < 5 before the increment caps it at 5. At 4 a click moves to
			// 5; at 5 the click is ignored.
			if (Input.GetMouseButtonDown(0) && currentIndex < 5)		
			{
				currentIndex ++;				
				CheckIndex();				
			}
		}
		
		if (Ug_Previous.GetScreenRect().Contains(Input.mousePosition))			
		{
			// Mirrors Next: the floor is 1, so a click at 1 does nothing.
			if (Input.GetMouseButtonDown(0) && currentIndex > 1)		
			{
				currentIndex --;	
				CheckIndex();				
			}
		}
			
	}
	/// <summary>
	/// Activates only UpGradeWolfs[currentIndex - 1], deactivates the other four, and points the
	/// camera at the matching marker. Example: currentIndex 3 selects index3CamPos and makes
	/// element 2 the only active wolf.
	/// </summary>
	void CheckIndex()
	{				
			switch (currentIndex)
			{
			case 1:
			camPos = index1CamPos;
			UpGradeWolfs[0].gameObject.SetActive(true);
			UpGradeWolfs[1].gameObject.SetActive(false);
			UpGradeWolfs[2].gameObject.SetActive(false);
			UpGradeWolfs[3].gameObject.SetActive(false);
			UpGradeWolfs[4].gameObject.SetActive(false);	
			break;
			
		
			
			case 2:
			camPos = index2CamPos;
			UpGradeWolfs[0].gameObject.SetActive(false);
			UpGradeWolfs[1].gameObject.SetActive(true);
			UpGradeWolfs[2].gameObject.SetActive(false);
			UpGradeWolfs[3].gameObject.SetActive(false);
			UpGradeWolfs[4].gameObject.SetActive(false);	
			break;
			
			case 3:
			camPos = index3CamPos;
			UpGradeWolfs[0].gameObject.SetActive(false);
			UpGradeWolfs[1].gameObject.SetActive(false);
			UpGradeWolfs[2].gameObject.SetActive(true);
			UpGradeWolfs[3].gameObject.SetActive(false);
			UpGradeWolfs[4].gameObject.SetActive(false);	
			break;
			
			case 4:
			camPos = index4CamPos;
			UpGradeWolfs[0].gameObject.SetActive(false);
			UpGradeWolfs[1].gameObject.SetActive(false);
			UpGradeWolfs[2].gameObject.SetActive(false);
			UpGradeWolfs[3].gameObject.SetActive(true);
			UpGradeWolfs[4].gameObject.SetActive(false);	
			break;
			
			case 5:
			camPos = index5CamPos;
			UpGradeWolfs[0].gameObject.SetActive(false);
			UpGradeWolfs[1].gameObject.SetActive(false);
			UpGradeWolfs[2].gameObject.SetActive(false);
			UpGradeWolfs[3].gameObject.SetActive(false);
			UpGradeWolfs[4].gameObject.SetActive(true);	
			break;			
			
			}		
	}
	
	/// <summary>
	/// Tweens the wolf page controls into view and resets to the first wolf. Both Start and every
	/// level button reach the wolf page through this method.
	/// </summary>
	void Upgrade()
	{
		iTween.MoveTo(UpgradeTitle.gameObject,iTween.Hash("x",0.35f,"y",0.85f,"z",1,"islocal",true,"time",2,"delay",0.1,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(Ug_Previous.gameObject,iTween.Hash("x",0.16f,"y",0.25f,"z",2,"islocal",true,"time",2,"delay",0.5f,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(Ug_Next.gameObject,iTween.Hash("x",0.79f,"y",0.25f,"z",2,"islocal",true,"time",2,"delay",0.5f,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(HomeUg.gameObject,iTween.Hash("x",0.45f,"y",0.08f,"z",2,"islocal",true,"time",2,"delay",0.5f,"easetype",iTween.EaseType.easeInOutQuad));
		
		
		// The index must be set before CheckIndex, which reads it to choose the wolf and camera
		// marker.
		currentIndex = 1;
			CheckIndex();
	}

	/// <summary>
	/// Moves the wolf page controls to viewport coordinates of 5 or -5, well outside the screen. It
	/// does not change currentIndex or which wolf is active.
	/// </summary>
	void UpgradeHide()
	{
		iTween.MoveTo(UpgradeTitle.gameObject,iTween.Hash("x",0.35f,"y",5f,"z",1,"islocal",true,"time",2,"delay",0.1,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(Ug_Previous.gameObject,iTween.Hash("x",-5f,"y",0.25f,"z",2,"islocal",true,"time",2,"delay",0.5f,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(Ug_Next.gameObject,iTween.Hash("x",5f,"y",0.25f,"z",2,"islocal",true,"time",2,"delay",0.5f,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(HomeUg.gameObject,iTween.Hash("x",0.45f,"y",-5f,"z",2,"islocal",true,"time",2,"delay",0.5f,"easetype",iTween.EaseType.easeInOutQuad));
	}

	/// <summary>
	/// Restores the menu layout that the intro ends with, with Play centred at y 0.35. The bottom
	/// row lands at y 0.045 here rather than the intro's 0.06. Staggered delays of 1 to 2 seconds
	/// let the outgoing page's textures move away first.
	/// </summary>
	void MenuTween()
	{
		iTween.MoveTo(MenuTit.gameObject,iTween.Hash("x",0.35f,"y",0.58f,"z",1,"islocal",true,"time",0.5,"delay",1,"easetype",iTween.EaseType.easeInOutQuad));		
		iTween.MoveTo(DownBar.gameObject,iTween.Hash("x",0,"y",0,"z",1,"islocal",true,"time",1,"delay",1.42,"easetype",iTween.EaseType.easeInOutQuad));
		
		iTween.MoveTo(SettingsM.gameObject,iTween.Hash("x",0.48f,"y",0.045f,"z",2,"islocal",true,"time",2,"delay",1.6f,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(StoreM.gameObject,iTween.Hash("x",0.2f,"y",0.045f,"z",2,"islocal",true,"time",2,"delay",1.8f,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(MoreGamesM.gameObject,iTween.Hash("x",0.75f,"y",0.045f,"z",2,"islocal",true,"time",2,"delay",2.0f,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(PlayM.gameObject,iTween.Hash("x",0.48f,"y",0.35f,"z",2,"islocal",true,"time",2,"delay",1.4f,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(AchvM.gameObject,iTween.Hash("x",0.03f,"y",0.84f,"z",2,"islocal",true,"time",2,"delay",1f,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(LeaderM.gameObject,iTween.Hash("x",0.13f,"y",0.84f,"z",2,"islocal",true,"time",2,"delay",1f,"easetype",iTween.EaseType.easeInOutQuad));
	}

	
	/// <summary>
	/// Slides the level page in, with the level buttons scattered over the background texture.
	/// Every button shares a 0.5 second delay and 1 second time, so they arrive together.
	/// </summary>
	void LevelSelectionComing()
	{
		iTween.MoveTo(TitleLS.gameObject,iTween.Hash("x",0.35f,"y",0.87f,"z",1,"islocal",true,"time",0.5,"delay",0.1,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(MoreGamesLS.gameObject,iTween.Hash("x",0.147f,"y",0.15f,"z",1,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));		
		iTween.MoveTo(HomeLS.gameObject,iTween.Hash("x",0.35f,"y",0.15f,"z",1,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		
		iTween.MoveTo(BgLs.gameObject,iTween.Hash("x",0.1f,"y",0.22f,"z",1,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		
		iTween.MoveTo(Level1.gameObject,iTween.Hash("x",0.14f,"y",0.63f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(Level2.gameObject,iTween.Hash("x",0.3f,"y",0.45f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(Level3.gameObject,iTween.Hash("x",0.14f,"y",0.56f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(Level4.gameObject,iTween.Hash("x",0.26f,"y",0.72f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(Level5.gameObject,iTween.Hash("x",0.31f,"y",0.54f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(Level6.gameObject,iTween.Hash("x",0.38f,"y",0.24f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(Level7.gameObject,iTween.Hash("x",0.5f,"y",0.33f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(Level8.gameObject,iTween.Hash("x",0.44f,"y",0.53f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(Level9.gameObject,iTween.Hash("x",0.54f,"y",0.65f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(Level10.gameObject,iTween.Hash("x",0.61f,"y",0.48f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(Level11.gameObject,iTween.Hash("x",0.63f,"y",0.26f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(Level12.gameObject,iTween.Hash("x",0.77f,"y",0.3f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(Level13.gameObject,iTween.Hash("x",0.77f,"y",0.51f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(Level14.gameObject,iTween.Hash("x",0.66f,"y",0.63f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(Level15.gameObject,iTween.Hash("x",0.78f,"y",0.72f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
			
	}
	/// <summary>
	/// Uses zero delay so the menu starts leaving on the same frame as the click. The buttons use
	/// an elastic ease, and targets of y -1 or 5 are outside the 0 to 1 viewport range.
	/// </summary>
	void MenuHide()
	{				//Menu
		iTween.MoveTo(MenuTit.gameObject,iTween.Hash("x",0.38f,"y",5f,"z",1,"islocal",true,"time",0.5,"delay",0,"easetype",iTween.EaseType.easeInOutQuad));		
		iTween.MoveTo(DownBar.gameObject,iTween.Hash("x",0.4f,"y",-5f,"z",1,"islocal",true,"time",0.5,"delay",0,"easetype",iTween.EaseType.easeInOutQuad));
		
		iTween.MoveTo(PlayM.gameObject,iTween.Hash("x",0.45f,"y",-1f,"z",2,"islocal",true,"time",2.1,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		
		iTween.MoveTo(MoreGamesM.gameObject,iTween.Hash("x",0.74f,"y",-1f,"z",2,"islocal",true,"time",2,"delay",0,"easetype",iTween.EaseType.easeOutElastic));		
		
		iTween.MoveTo(SettingsM.gameObject,iTween.Hash("x",0.18f,"y",-1f,"z",2,"islocal",true,"time",2.05,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		iTween.MoveTo(StoreM.gameObject,iTween.Hash("x",0.18f,"y",-1f,"z",2,"islocal",true,"time",2.05,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		
		iTween.MoveTo(AchvM.gameObject,iTween.Hash("x",0.12f,"y",5f,"z",2,"islocal",true,"time",2,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
		iTween.MoveTo(LeaderM.gameObject,iTween.Hash("x",0.25f,"y",5f,"z",2,"islocal",true,"time",2,"delay",0,"easetype",iTween.EaseType.easeOutElastic));
	}

	
	/// <summary>
	/// Brings in the store title, three panels with a buy texture under each, the bottom bar and
	/// two bottom buttons. Panels and buy textures arrive at 0.5 seconds; the bottom buttons arrive
	/// last, at 1 second.
	/// </summary>
	void StorePageComing()
	{
		iTween.MoveTo(StoreTitle.gameObject,iTween.Hash("x",0.35f,"y",0.86f,"z",2,"islocal",true,"time",0.5,"delay",0.1f,"easetype",iTween.EaseType.easeInOutQuad));
		
		iTween.MoveTo(MgamesStore.gameObject,iTween.Hash("x",0.31f,"y",0.06f,"z",1,"islocal",true,"time",1,"delay",1,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(HomeStore.gameObject,iTween.Hash("x",0.603f,"y",0.06f,"z",1,"islocal",true,"time",1,"delay",1,"easetype",iTween.EaseType.easeInOutQuad));

		
		iTween.MoveTo(Noads.gameObject,iTween.Hash("x",0.1f,"y",0.2f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(Wolflock.gameObject,iTween.Hash("x",0.385f,"y",0.2f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(Lvllock.gameObject,iTween.Hash("x",0.685f,"y",0.2f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		
		iTween.MoveTo(buy1.gameObject,iTween.Hash("x",0.15f,"y",0.13f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(buy2.gameObject,iTween.Hash("x",0.45f,"y",0.13f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(buy3.gameObject,iTween.Hash("x",0.75f,"y",0.13f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		
		iTween.MoveTo(DownBarStor.gameObject,iTween.Hash("x",0f,"y",0,"z",0,"islocal",true,"time",1,"delay",0.8,"easetype",iTween.EaseType.easeInOutQuad));	
		
		
		
		
	}
	
	/// <summary>
	/// Brings in the settings page. The title starts at 0.1 seconds, and the bottom row's delays
	/// rise from 0.5 to 1.2 seconds, so those buttons appear left to right.
	/// </summary>
	void SettingPageComing()
	{
		iTween.MoveTo(SetTit.gameObject,iTween.Hash("x",0.35f,"y",0.85f,"z",2,"islocal",true,"time",0.8,"delay",0.1,"easetype",iTween.EaseType.easeInOutQuad));
		
		iTween.MoveTo(IgeSett.gameObject,iTween.Hash("x",0.11f,"y",0.11f,"z",1,"islocal",true,"time",1,"delay",0.25,"easetype",iTween.EaseType.easeInOutQuad));
		
		iTween.MoveTo(GameTitSett.gameObject,iTween.Hash("x",0.48f,"y",0.64f,"z",1,"islocal",true,"time",1,"delay",0.25,"easetype",iTween.EaseType.easeInOutQuad));
		
		iTween.MoveTo(SoundSett.gameObject,iTween.Hash("x",0.1f,"y",0.07f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(StoreSett.gameObject,iTween.Hash("x",0.34f,"y",0.07f,"z",2,"islocal",true,"time",1,"delay",0.8,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(MgamesSett.gameObject,iTween.Hash("x",0.58f,"y",0.07f,"z",2,"islocal",true,"time",1,"delay",1,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(HomeSett.gameObject,iTween.Hash("x",0.82f,"y",0.07f,"z",2,"islocal",true,"time",1,"delay",1.2f,"easetype",iTween.EaseType.easeInOutQuad));
		
		iTween.MoveTo(DownBarSett.gameObject,iTween.Hash("x",0f,"y",0,"z",0,"islocal",true,"time",1,"delay",0.4,"easetype",iTween.EaseType.easeInOutQuad));	
		
		
	}
	
	/// <summary>
	/// Sends each level page texture to x -2, x -1 or x 1. Because GuiTextureSizer puts a texture's
	/// lower-left corner at its position, x 1 places it fully past the right edge.
	/// </summary>
	void LevelSelectionHide()
	{
		iTween.MoveTo(TitleLS.gameObject,iTween.Hash("x",0.35f,"y",1f,"z",1,"islocal",true,"time",0.5,"delay",0.1,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(MoreGamesLS.gameObject,iTween.Hash("x",0.147f,"y",-1f,"z",1,"islocal",true,"time",0.5,"delay",0.1,"easetype",iTween.EaseType.easeInOutQuad));		
		iTween.MoveTo(HomeLS.gameObject,iTween.Hash("x",0.8f,"y",-1f,"z",1,"islocal",true,"time",1,"delay",0.3,"easetype",iTween.EaseType.easeInOutQuad));
		
		iTween.MoveTo(BgLs.gameObject,iTween.Hash("x",-1f,"y",0.22f,"z",1,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		
		iTween.MoveTo(Level1.gameObject,iTween.Hash("x",-2f,"y",0.63f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(Level2.gameObject,iTween.Hash("x",-2f,"y",0.45f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(Level3.gameObject,iTween.Hash("x",1f,"y",0.6f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(Level4.gameObject,iTween.Hash("x",1f,"y",0.5f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(Level5.gameObject,iTween.Hash("x",1f,"y",0.29f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(Level6.gameObject,iTween.Hash("x",1f,"y",0f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(Level7.gameObject,iTween.Hash("x",1f,"y",0.3f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(Level8.gameObject,iTween.Hash("x",1f,"y",0.6f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(Level9.gameObject,iTween.Hash("x",1f,"y",0.5f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(Level10.gameObject,iTween.Hash("x",1f,"y",0.29f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(Level11.gameObject,iTween.Hash("x",1f,"y",0f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(Level12.gameObject,iTween.Hash("x",1f,"y",0.3f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(Level13.gameObject,iTween.Hash("x",1f,"y",0.6f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(Level14.gameObject,iTween.Hash("x",1f,"y",0.5f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(Level15.gameObject,iTween.Hash("x",1f,"y",0.29f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		
		
	}
	/// <summary>
	/// Sends the store panels left to x -1, the buy textures right to x 1, and the title and bottom
	/// row above or below the screen.
	/// </summary>
	void StorePageHide()
	{
		iTween.MoveTo(StoreTitle.gameObject,iTween.Hash("x",0.35f,"y",1f,"z",2,"islocal",true,"time",1,"delay",0.3f,"easetype",iTween.EaseType.easeInOutQuad));
		
		iTween.MoveTo(MgamesStore.gameObject,iTween.Hash("x",0.31f,"y",-1f,"z",1,"islocal",true,"time",0.5,"delay",0.1,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(HomeStore.gameObject,iTween.Hash("x",0.603f,"y",-1f,"z",1,"islocal",true,"time",0.5,"delay",0.1,"easetype",iTween.EaseType.easeInOutQuad));

		
		iTween.MoveTo(Noads.gameObject,iTween.Hash("x",-1f,"y",0.2f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(Wolflock.gameObject,iTween.Hash("x",-1f,"y",0.2f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(Lvllock.gameObject,iTween.Hash("x",-1f,"y",0.2f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		
		iTween.MoveTo(buy1.gameObject,iTween.Hash("x",1f,"y",0.13f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(buy2.gameObject,iTween.Hash("x",1f,"y",0.13f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(buy3.gameObject,iTween.Hash("x",1f,"y",0.13f,"z",2,"islocal",true,"time",1,"delay",0.5,"easetype",iTween.EaseType.easeInOutQuad));
		
		iTween.MoveTo(DownBarStor.gameObject,iTween.Hash("x",0f,"y",-1f,"z",0,"islocal",true,"time",2,"delay",0.3,"easetype",iTween.EaseType.easeInOutQuad));	
		
		
		
	}
	
	/// <summary>
	/// Sends the settings textures out of view. The title leaves at once and the rest follow after
	/// 0.1 to 0.3 seconds.
	/// </summary>
	void SettingPageHide()
	{
		iTween.MoveTo(SetTit.gameObject,iTween.Hash("x",0.35f,"y",1f,"z",2,"islocal",true,"time",1,"delay",0,"easetype",iTween.EaseType.easeInOutQuad));
		
		iTween.MoveTo(IgeSett.gameObject,iTween.Hash("x",-5f,"y",0.11f,"z",1,"islocal",true,"time",0.5,"delay",0.1,"easetype",iTween.EaseType.easeInOutQuad));
		
		iTween.MoveTo(GameTitSett.gameObject,iTween.Hash("x",5f,"y",0.64f,"z",1,"islocal",true,"time",0.5,"delay",0.1,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(StoreSett.gameObject,iTween.Hash("x",0.34f,"y",-1f,"z",2,"islocal",true,"time",1,"delay",0.3,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(MgamesSett.gameObject,iTween.Hash("x",0.58f,"y",-1f,"z",2,"islocal",true,"time",1,"delay",0.3,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(SoundSett.gameObject,iTween.Hash("x",0.1f,"y",-1f,"z",2,"islocal",true,"time",1,"delay",0.3,"easetype",iTween.EaseType.easeInOutQuad));
		iTween.MoveTo(HomeSett.gameObject,iTween.Hash("x",0.82f,"y",-1f,"z",2,"islocal",true,"time",1,"delay",0.3,"easetype",iTween.EaseType.easeInOutQuad));
		
		iTween.MoveTo(DownBarSett.gameObject,iTween.Hash("x",0f,"y",-1f,"z",0,"islocal",true,"time",2,"delay",0.25,"easetype",iTween.EaseType.easeInOutQuad));	
		
		
	}
	
}

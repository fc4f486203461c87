/*
 * Runs the vehicle selection screen. Start scales GUI textures from a 1280 by 800 design layout
 * and shows or hides lock overlays from PlayerPrefs flags. Update raycasts on each tap, and a car
 * counts only when the CarsObj carousel sits exactly at that car's x offset (0, -50, -100, -150,
 * -200). An unlocked pick stores the bus name in the static selectedbike and moves on through
 * goToOtherLevel, while a locked one flags NewMenu_Scene and loads "Menu 1".
 */
using UnityEngine;

public class selectedBikeData : MonoBehaviour {
	
	public GUITexture home,mgames,title;
	public static string selectedbike;
	
	private GUITexture bg,flightname,flightdetails;
	private GUIText taptoselect;
	
	public GameObject CarsObj;
	private GameObject Bus1_New, Bus2_New, Bus3_New, Bus4_New, Bus5_New;
	
	//Car Lock variable
	public GUITexture[] CarLocks;
	public GUITexture Car2LockTex, Car3LockTex, Car5LockTex, Car4LockTex;
	private GUITexture fbShareButton, unlockthree, unlockfour, unlockfive;
	private int bikesUnlocked;
	private bool gplusClicked;
	 
	//From Menu Vars
	public static bool cameFromLevelCompeter;
	public static selectedBikeData mee;
	private RaycastHit hit = new RaycastHit();
	private Ray ray = new Ray();
	
	//GUI Page Size
	private float GUIPageWidth = 1280;
	private float GUIPageHeight = 800;
	
	// Use this for initialization
	void Start () {
		
		GuiTextureSizer(home, 115, 102);
		GuiTextureSizer(mgames, 115, 102);
		GuiTextureSizer(title, 426, 80);
		
		bg = GameObject.Find("BG").guiTexture;
		
		 bg.pixelInset=new Rect(0,0,Screen.width,Screen.height);
		
		taptoselect = GameObject.Find("Tap").guiText;
		taptoselect.fontSize=Screen.height/20;
		
		Bus1_New = GameObject.Find("Bus1_New");
		Bus2_New = GameObject.Find("Bus2_New");
		Bus3_New = GameObject.Find("Bus3_New");
		Bus4_New = GameObject.Find("Bus4_New");
		Bus5_New = GameObject.Find("Bus5_New");

		// CarLocks needs at least four entries, and indices 0 to 3 belong to cars 2 to 5.
		for(int i=0;i<4;i++)
		{
		GuiTextureSizer(CarLocks[i],164,164);	
		}
		Check_CarLocks();
		GuiTextureSizer(Car5LockTex,600,70);
		GuiTextureSizer(Car4LockTex,600,70);
		GuiTextureSizer(Car3LockTex,600,70);
		GuiTextureSizer(Car2LockTex,600,70);
	}
	
	//Script to Size GUI Textures
	private void GuiTextureSizer(GUITexture GUITextureName,float GUITextureWidth,float GUITextureHeight){
		
		// Each axis scales by the ratio of screen size to design size, so 115 by 102 on a 1920 by
		// 1080 screen becomes 172.5 by 137.7 pixels.
		GUITextureName.pixelInset = new Rect(0, 0, ((Screen.width)*(GUITextureWidth/GUIPageWidth)),((Screen.height)*(GUITextureHeight/GUIPageHeight)));
	}
	
	void Check_CarLocks()
	{
		// Only the exact string "true" unlocks a car; any other stored value keeps both the lock
		// icon and its banner shown. Car 1 has no lock.
		if(PlayerPrefs.GetString(gameEnum.Truck2UnLocked)=="true")
		{
			CarLocks[0].gameObject.SetActive(false);
			Car2LockTex.gameObject.SetActive(false);
		}
		else
		{
			CarLocks[0].gameObject.SetActive(true);
			Car2LockTex.gameObject.SetActive(true);
		}
		
		if(PlayerPrefs.GetString(gameEnum.Truck3UnLocked)=="true")
		{
			CarLocks[1].gameObject.SetActive(false);
			Car3LockTex.gameObject.SetActive(false);
		}
		else
		{
			CarLocks[1].gameObject.SetActive(true);
			Car3LockTex.gameObject.SetActive(true);
		}
		
		if(PlayerPrefs.GetString(gameEnum.Truck4UnLocked)=="true")
		{
			CarLocks[2].gameObject.SetActive(false);
			Car4LockTex.gameObject.SetActive(false);
		}
		else
		{
			CarLocks[2].gameObject.SetActive(true);
			Car4LockTex.gameObject.SetActive(true);
		}
		
		if(PlayerPrefs.GetString(gameEnum.Truck5UnLocked)=="true")
		{
			CarLocks[3].gameObject.SetActive(false);
			Car5LockTex.gameObject.SetActive(false);
		}
		else
		{
			CarLocks[3].gameObject.SetActive(true);
			Car5LockTex.gameObject.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetMouseButtonDown(0)){
		
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			
			if(Physics.Raycast(ray, out hit, 10000)){
				print("Raycast");
				// The x check is an exact float comparison, so a carousel caught between stops
				// selects nothing. Car1 needs no unlock flag.
				if(hit.transform.name=="Car1" && CarsObj.transform.position.x ==0){
					
					selectedbike="Bus1_New";
					goToOtherLevel();
				}	
			
				if(hit.transform.name=="Car2" ){
					if(CarsObj.transform.position.x ==-50 ){
						if(PlayerPrefs.GetString(gameEnum.Truck2UnLocked)=="true")
						{
							selectedbike="Bus2_New";
							goToOtherLevel();
						}
						else
						{
						// A locked car sends the player to the menu, with a flag marking the car
						// screen as where they came from.
						NewMenu_Scene.Is_FromCarSel=true;	
						Application.LoadLevel("Menu 1");		
						}
					}
				}
				
				if(hit.transform.name=="Car3" ){
					if(CarsObj.transform.position.x ==-100 ){
						if(PlayerPrefs.GetString(gameEnum.Truck3UnLocked)=="true")
						{
							selectedbike="Bus3_New";
							goToOtherLevel();
						}
						else
						{
							NewMenu_Scene.Is_FromCarSel=true;	
							Application.LoadLevel("Menu 1");		
						}
					 
					}
				}
				
				if(hit.transform.name=="Car4" ){
					if(CarsObj.transform.position.x ==-150 ){
						if(PlayerPrefs.GetString(gameEnum.Truck4UnLocked)=="true")
						{
							selectedbike="Bus4_New";
							goToOtherLevel();
						}
						else
						{
							NewMenu_Scene.Is_FromCarSel=true;	
							Application.LoadLevel("Menu 1");		
						}
					 
					}
				}
				
				if(hit.transform.name=="Car5" ){
					if(CarsObj.transform.position.x ==-200 ){
						if(PlayerPrefs.GetString(gameEnum.Truck5UnLocked)=="true")
						{
							selectedbike="Bus5_New";
							goToOtherLevel();
						}
						else
						{
							NewMenu_Scene.Is_FromCarSel=true;	
							Application.LoadLevel("Menu 1");		
						}
					 
					}
				}
			}
		}
	}
	
	private void goToOtherLevel(){
		
		// Coming from a completed level goes straight to the next level; any other pick goes on to
		// the level selection through the Loading scene. Clearing the flag sends later picks there.
		if(cameFromLevelCompeter){
			
			// nextlevel is appended to the "LEVEL" prefix, the same five characters JControlledCar
			// strips when it parses the level number.
			Application.LoadLevel("LEVEL"+Levelcomplete.nextlevel);
			
			cameFromLevelCompeter = false;
			
		}else{
			
			Loading.levelName="LEVELSELECTION";
			Application.LoadLevel("Loading");
		}
	}
}

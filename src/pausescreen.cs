/*
 * Pause overlay. Start lays out the retry, title, home, more-games and close textures using pixel
 * insets scaled to the screen width. On a click, the close button is checked first through
 * MovementControl, and the home, retry and more-games buttons respond only when a main-camera
 * raycast hits a collider within 1000 units. Each exit resets Time.timeScale to 1 and sets
 * AudioListener.volume from Sound_RS.Sound. Closing clears JControlledCar.gamepause, shows the
 * driving controls again through newsmoothfollow.showbtns, and deactivates this object.
 */
using UnityEngine;
using System;

public class pausescreen : MonoBehaviour {
	
	GUITexture Bg;
	GUITexture Title;
	GUITexture resetBtn;
	GUITexture homeBtn;
	GUITexture mGamesBtn;
	GUITexture closeBtn;
	public string levelName;
	
	private bool mgamesclicked;
	public Color selectedOverColor;
	
	//Variables used to size GUITextures to a GUIPage
	private float GUIPageWidth = 1280;
	/// <summary>
	/// Reference page for GuiTextureSizer. A 256-wide texture on a 1920-pixel screen becomes 1920 *
	/// 256 / 1280 = 384 pixels.
	/// </summary>
	private float GUIPageHeight = 800;
	
	void Start(){
		
		
		levelName = Application.loadedLevelName;
		
		resetBtn = GameObject.Find ("retry").guiTexture;
		// The negative y offset moves each button below its anchor position. Offsets and sizes
		// scale with the screen width.
		resetBtn.pixelInset = new Rect(Screen.width/4.75f,-Screen.width/11,Screen.width / 9, Screen.width / 10);
		
		Title = GameObject.Find ("Title").guiTexture;
		Title.pixelInset = new Rect(Screen.width/2.85f,-Screen.width/11,Screen.width / 9, Screen.width / 10);
		
		homeBtn = GameObject.Find ("home").guiTexture;
		homeBtn.pixelInset = new Rect(Screen.width/13,-Screen.width/12,Screen.width / 9, Screen.width / 10);
		
		mGamesBtn = GameObject.Find ("mgames").guiTexture;
		mGamesBtn.pixelInset = new Rect(Screen.width/2.1f,-Screen.width/11,Screen.width / 9, Screen.width / 10);
		
		closeBtn = GameObject.Find ("close").guiTexture;
		closeBtn.pixelInset = new Rect(Screen.width/1.8f,Screen.width/15,Screen.width / 20, Screen.width / 20);
		
	}
	
	//This function scales and positions GUITextures based of a 1280x800 GUI Page
	void GuiTextureSizer(GUITexture GUITextureName, float GUITextureWidth, float GUITextureHeight)
	{			
		GUITextureName.pixelInset = new Rect(0f,0f,Screen.width * (GUITextureWidth/GUIPageWidth),Screen.height * (GUITextureHeight/GUIPageHeight));
	}
	
	
	void Update () {
		if (Input.GetMouseButtonDown(0)){
			RaycastHit hit ;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// Close is checked on every click, whether or not the raycast below hits anything.
			MovementControl (Input.mousePosition);
			// Home, retry and more-games react only when this physics raycast hits a collider.
			if (Physics.Raycast(ray,out hit,1000f)){
				if(homeBtn.HitTest(Input.mousePosition)){
					Time.timeScale = 1f; 
					if(!Sound_RS.Sound)
						AudioListener.volume = 0;
					else
						AudioListener.volume=1;
					
					Application.LoadLevel("Menu 1");
				}
				if(resetBtn.HitTest(Input.mousePosition)){
					
					// After the reload, showbtns is false until the new level's intro or a skip
					// sets it again.
					Application.LoadLevel(Application.loadedLevel);
					newsmoothfollow.showbtns=false;
					Time.timeScale=1f;
					if(!Sound_RS.Sound)
						AudioListener.volume = 0;
					else
						AudioListener.volume=1;
				}
				if(mGamesBtn.HitTest(Input.mousePosition)){
					Application.OpenURL("market://search?q=pub:Placeholder Studio");
				}
			}
		}
	}
	
	void MovementControl (Vector2 position)
	{
		if(closeBtn.GetScreenRect().Contains(position)){
			JControlledCar.gamepause=false;		
			Time.timeScale = 1f;
			if(!Sound_RS.Sound)
				AudioListener.volume = 0;
			else
				AudioListener.volume=1;
			newsmoothfollow.showbtns=true;
			// Deactivating the overlay stops its Update, so clicks are ignored until something
			// activates it again.
			gameObject.SetActive(false);
			print ("is sound"+AudioListener.volume);
		}
	}
	
}

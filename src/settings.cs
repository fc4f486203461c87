/*
 * Runs the settings and credits screen. Start finds each GUI texture by scene object name, so a
 * missing object throws, and sizes each one from screen width. It then runs a staggered iTween
 * sequence: the background fades in, the title fades and drops in, logos and text fade in between
 * 0.8 and 1.8 seconds, and the buttons slide to their rows between 2 and 3.1 seconds. Update
 * passes any held touch to MovementControl, where the home button returns to "Menu". The position
 * fields that are used supply only the target y of a slide.
 */
using UnityEngine;

public class settings : MonoBehaviour {
	public GUITexture tex1;
	private GUITexture settingsBg;
	private GUITexture production;
	private GUITexture title;
	private GUITexture twit;
	private GUITexture mGamesBtn;
	private GUITexture bribeviaLog;
	private GUITexture achivements;
	private GUITexture google;
	private GUITexture copyright;
	private GUITexture LCTitle;
	private GUITexture web;
	private GUITexture resetbutton;
	private GUITexture ShareonFB;
	private GUITexture homebtn;
	private GUITexture twitterbtn;
	private GUITexture stuntmania;
	
	private GUITexture mute;
	private string nextLevel;
	public Color selectedOverColor;
	private int increment;
	public Font myFont;
	
	Vector3 _titlePos=new Vector3(0.43f,0.68f,1f);
	Vector3 _settingsPos= new Vector3(0.28f, 0.12f, 0); 
	Vector3 _mGamesPos= new Vector3(0.64f, 0.13f, 0);
	Vector3 _stuntmaniaPos=new Vector3(0.3f,0.49f,1f);
	
	Vector3 _lBoardPos=new Vector3(0.3f,0.12f,1f);
	Vector3 _googlePos=new Vector3(0.21f, 0.55f, 1f);
	Vector3 _fbPos=new Vector3(0.21f, 0.63f, 1f);
	
	Vector3 _LCTitlePos=new Vector3(0.33f, 0.8f, 1f);
	
	Vector3 _mutePos=new Vector3(0.4f, 0.13f, 1f);
	Vector3 _webPos=new Vector3(0.3f, 0.38f, 1f);
	
	Vector3 _resetButtonPos=new Vector3(0.28f, 0.13f, 1f);
	Vector3 _homeBtnPos=new Vector3(0.52f, 0.13f, 1f);
	
	Vector3 _FbPos=new Vector3(0.21f, 0.63f, 1f);
	Vector3 _twitPos=new Vector3(0.21f, 0.47f, 1f);
	Vector3 _productPos=new Vector3(0.52f, 0.58f, 1f);
	Vector3 _copyPos=new Vector3(0.4f, 0.3f, 1f);
	Vector3 _bribeviaPos=new Vector3(0.458f,0.34f,1f);
	
	// Use this for initialization
	void Start () {
			
		settingsBg=GameObject.Find("settingsBG").guiTexture;
		settingsBg.pixelInset=new Rect(0,0,Screen.width ,Screen.height);
		
		production=GameObject.Find("production").guiTexture;
		// Both sides come from screen width, so each image keeps its aspect at any screen height;
		// at 1280 wide this one is about 197 by 64.
		production.pixelInset=new Rect(0,0, (Screen.width)/6.5f, (Screen.width)/20);
		
		mGamesBtn=GameObject.Find("Mgames").guiTexture;
		mGamesBtn.pixelInset=new Rect(0,0, (Screen.width)/10, (Screen.width)/18);
		
		title=GameObject.Find("settingsTitle").guiTexture;
		title.pixelInset=new Rect(0,0,(Screen.width)/3f,(Screen.width)/8.5f);
		
		bribeviaLog=GameObject.Find("timuzlogo").guiTexture;
		bribeviaLog.pixelInset=new Rect(0,0,(Screen.width)/3.8f,(Screen.width)/10);
		
		stuntmania=GameObject.Find("stuntmania").guiTexture;
		stuntmania.pixelInset=new Rect(0,0,(Screen.width)/6,(Screen.width)/8);
		
		google=GameObject.Find("G+").guiTexture;
		google.pixelInset=new Rect(0,0, (Screen.width)/20, (Screen.width)/20);
		
		web=GameObject.Find("web").guiTexture;
		web.pixelInset=new Rect(0,0,Screen.width/9f,Screen.width/28f);
		
		mute=GameObject.Find("mute").guiTexture;
		mute.pixelInset=new Rect(0,0, (Screen.width)/10, (Screen.width)/18);
		
		copyright=GameObject.Find("copyright").guiTexture;
		copyright.pixelInset=new Rect(0,0,(Screen.width)/4,(Screen.width)/60);
		
		resetbutton=GameObject.Find("reset").guiTexture;
		resetbutton.pixelInset=new Rect(0,0, (Screen.width)/10, (Screen.width)/18);
		
		ShareonFB=GameObject.Find("FB").guiTexture;
		ShareonFB.pixelInset=new Rect(0,0, (Screen.width)/20, (Screen.width)/20);
					
		homebtn=GameObject.Find("home").guiTexture;
		homebtn.pixelInset=new Rect(0,0, (Screen.width)/10, (Screen.width)/18);
		
		twit=GameObject.Find("twitter").guiTexture;
		twit.pixelInset=new Rect(0,0,(Screen.width)/20,(Screen.width)/20);

		// Each fade ends at alpha 1 over half a second, and the delays set the order the elements
		// appear in.
		iTween.FadeTo(settingsBg.gameObject, iTween.Hash("alpha", 1, "time", .5, "delay", 0,"easetype","easeincubic")); 
		iTween.FadeTo(title.gameObject, iTween.Hash("alpha", 1, "time", .5, "delay", .5,"easetype","easeincubic")); 
		// Only the y coordinate is tweened, with an elastic overshoot, so x stays where the object
		// was placed in the scene.
		iTween.MoveTo(title.gameObject, iTween.Hash("y", _titlePos.y, "time", 1, "delay", .5,"easetype","easeOutElastic")); 
		
		iTween.FadeTo(stuntmania.gameObject, iTween.Hash("alpha", 1, "time", .5, "delay", .8,"easetype","easeincubic"));
		
		iTween.FadeTo(production.gameObject, iTween.Hash("alpha", 1, "time", .5, "delay", 1,"easetype","easeincubic"));
		iTween.FadeTo(bribeviaLog.gameObject, iTween.Hash("alpha", 1, "time", .5, "delay", 1.2,"easetype","easeincubic"));
		
		iTween.FadeTo(copyright.gameObject, iTween.Hash("alpha", 1, "time", .5, "delay", 1.4,"easetype","easeincubic"));
		iTween.FadeTo(web.gameObject, iTween.Hash("alpha", 1, "time", .5, "delay", 1.8,"easetype","easeincubic"));
		
		iTween.MoveTo(resetbutton.gameObject, iTween.Hash("y", _resetButtonPos.y, "time", 1, "delay", 2,"easetype","easeOutElastic")); 
		iTween.MoveTo(mute.gameObject, iTween.Hash("y", _mutePos.y, "time", 1, "delay", 2.2,"easetype","easeOutElastic")); 
		iTween.MoveTo(homebtn.gameObject, iTween.Hash("y", _homeBtnPos.y, "time", 1, "delay", 2.4,"easetype","easeOutElastic")); 
		iTween.MoveTo(mGamesBtn.gameObject, iTween.Hash("y", _mGamesPos.y, "time", 1, "delay", 2.6,"easetype","easeOutElastic")); 
		iTween.MoveTo(ShareonFB.gameObject, iTween.Hash("y", _fbPos.y, "time", 1, "delay", 2.7,"easetype","easeOutElastic")); 
		iTween.MoveTo(google.gameObject, iTween.Hash("y", _googlePos.y, "time", 1, "delay", 2.9,"easetype","easeOutElastic"));
		iTween.MoveTo(twit.gameObject, iTween.Hash("y", _twitPos.y, "time", 1, "delay", 3.1,"easetype","easeOutElastic"));
		
	}
	
	// Update is called once per frame
	void Update () { 			 
		 // The button is checked as held rather than pressed, so a touch resting on a button
		 // repeats the check every frame.
		 if (Input.GetMouseButton(0))
   			 {
      				 MovementControl(Input.mousePosition);
      				
     			   }
   
	}
	
	void MovementControl( Vector2 position){
		
		
if (resetbutton.GetScreenRect().Contains(position)){
}

if (homebtn.GetScreenRect().Contains(position)){
			
			// The tint is set just before the scene load replaces this screen.
			homebtn.color=selectedOverColor;
			Application.LoadLevel("Menu");
		
  			}
}
}

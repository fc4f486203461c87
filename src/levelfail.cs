/*
 * Drives the level-failed screen. On start it finds each scene GUITexture by object name and sizes
 * it in pixels from the current screen. It then uses iTween to fade in the backdrop and title and
 * to slide the panel, buttons and score boxes to fixed screen positions. Two delayed ad requests
 * are scheduled, one for each platform branch. Each frame, a new left click or tap is tested
 * against the home, retry and more-games rectangles, which load a scene or open a store link.
 * Separately, star flags and a level score can be derived from JControlledCar's static elapsed
 * time.
 */
using UnityEngine;
using System.Collections;

public class levelfail : MonoBehaviour {
	
	/// <summary>
	/// Start fills these references with GameObject.Find on exact scene object names. If a scene
	/// object is renamed, the lookup returns null and the following guiTexture access throws.
	/// </summary>
	private GUITexture background;
	private GUITexture BG;
	private GUITexture rateUs;
	private GUITexture lboard;
	private GUITexture google;
	private GUITexture achiev;
	private GUITexture home;
	private GUITexture retry;
	private GUITexture lvlcombox;
	private GUITexture next;
	private GUITexture title;
	private GUITexture mgames;
	private GUITexture fb;
	private GUITexture lvltext;
	private GUITexture star1;
	private GUITexture star2;
	private GUITexture star3;
	private GUITexture scoretxt;
	private GUITexture totalscoretxt;
	private GUITexture scoretxtbox;
	private GUITexture totalscoretxtbox;	
	private GUITexture notSignedIn;
	
	/// <summary>
	/// Targets are screen fractions from 0 to 1, measured from the bottom-left. Start passes only
	/// the x or the y of each vector to iTween, so the other components do not affect the tweens.
	/// </summary>
	private Vector3 _titlePos= new Vector3(0.12f,0.79f,1);
	private Vector3 _lvlconboxpos= new Vector3(0.01f, 0.079f,1);
	
	private Vector3 _homepos= new Vector3(0.45f, 0.11f,1);
	private Vector3 _retrypos=new Vector3(0.3f,0.1f,1);
	private Vector3 _mgamespos=new Vector3(0.6f,0.1f,1);
	private Vector3 _nextpos= new Vector3(0.84f,0.15f,1);
	private Vector3 _fbpos=new Vector3(0.15f,0.32f,1);
	private Vector3 _scoretxtpos=new Vector3(0.15f,0.51f,1);
	private Vector3 _totalscoretxtpos=new Vector3(0.15f,0.51f,1);
	private Vector3 _scoretxtboxpos=new Vector3(0.15f,0.43f,1);
	private Vector3 _totalscoretxtboxpos=new Vector3(0.15f,0.43f,1);
	private Vector3 _lvltxtpos=new Vector3(0.38f,0.77f,1);
	private Vector3 _lboardpos=new Vector3(0.01f,0.23f,1);
	private Vector3 _googlepos=new Vector3(0.38f,0.23f,2);
	private Vector3 _achpos=new Vector3(0.1f,0.23f,1);
	private Vector3 _ratepos=new Vector3(0.2f,0.5f,1);
	private Vector3 _star1pos = new Vector3(0.2f,0.58f,1);
	private Vector3 _star2pos = new Vector3(0.2f,0.58f,1);
	private Vector3 _star3pos = new Vector3(0.2f,0.58f,1);
	
	
	public Texture2D GsignedIn;
	
	private int nextlevel;
	/// <summary>
	/// showRating sets these flags, and Start reads them once in an if/else-if chain that picks at
	/// most one star graphic to slide in.
	/// </summary>
	bool draw2Stars=false;
	bool draw3Stars=false;
	bool draw1Stars=false;
	/// <summary>
	/// Holds the absolute value of the static race time, from which showRating sets levelscore to
	/// 500, 200 or 100.
	/// </summary>
	private float _totalSecs;
	private int Score;
	private int levelscore;
	private GUIStyle textStyle = new GUIStyle();
	/// <summary>
	/// These statics belong to the class rather than to an instance, so their values survive scene
	/// loads for as long as the app runs.
	/// </summary>
	public static bool levelcomplete;
	public static int unlocklevel;
	public static int maxunlocked;
	bool scoreDelay=false;
	
	public Font scoreFont;
	
	private bool rateUsclicked;
	private bool mgamesclicked;
	
	
	void Start ()
	{
		DaldaLorAdsManager.Instance.HideGplus();	
		
		background = GameObject.Find("BG").guiTexture;
		// pixelInset is in pixels, so every size is recomputed from Screen on each Start; the
		// full-screen layers simply match the current resolution.
		background.pixelInset=new Rect(0,0,Screen.width,Screen.height);
	
		
		BG = GameObject.Find("BG1").guiTexture;
		BG.pixelInset=new Rect(0,0,Screen.width,Screen.height);		
		
		
		rateUs = GameObject.Find("completetext").guiTexture;
		rateUs.pixelInset=new Rect(0,0,Screen.width/12,Screen.width/14);
		
		title = GameObject.Find("title").guiTexture;
		title.pixelInset=new Rect(0,0,Screen.width/4,Screen.height/10);
		
		next = GameObject.Find("nextlevel").guiTexture;
	 	next.pixelInset=new Rect(0,0,Screen.width/8,Screen.width/20);
		
		
		home = GameObject.Find("home").guiTexture;
	 	// Both button dimensions divide Screen.width, so their shape stays fixed on any aspect
	 	// ratio. Integer division truncates: a 1280-pixel-wide screen makes each of these buttons
	 	// 142 by 128 pixels.
	 	home.pixelInset=new Rect(0,0,Screen.width/9,Screen.width/10);
		
		mgames = GameObject.Find("mgames").guiTexture;
	 	mgames.pixelInset=new Rect(0,0,Screen.width/9,Screen.width/10);
		
		retry = GameObject.Find("retry").guiTexture;
	 	retry.pixelInset=new Rect(0,0,Screen.width/9,Screen.width/10);
		
		fb = GameObject.Find("fb").guiTexture;
		fb.pixelInset=new Rect(0,0,Screen.width/7,Screen.width/19);
		
		lvlcombox=GameObject.Find("innerbox").guiTexture;
		// Float divisors avoid truncation here: on 1280x720 the panel is about 948.1 by 654.5
		// pixels.
		lvlcombox.pixelInset=new Rect(0,0,Screen.width/1.35f,Screen.height/1.1f);
		
		scoretxt = GameObject.Find("score").guiTexture;
		scoretxt.pixelInset=new Rect(0,0,Screen.width/8,Screen.width/16);
	
		totalscoretxt = GameObject.Find("totalscore").guiTexture;
		totalscoretxt.pixelInset=new Rect(0,0,Screen.width/4.5f,Screen.width/16);
	
		scoretxtbox = GameObject.Find("scorebox").guiTexture;
		scoretxtbox.pixelInset=new Rect(0,0,Screen.width/10,Screen.width/16);
	
		totalscoretxtbox = GameObject.Find("totalscorebox").guiTexture;
		totalscoretxtbox.pixelInset=new Rect(0,0,Screen.width/8,Screen.width/16);
		
		lvltext = GameObject.Find("leveltext").guiTexture;
		lvltext.pixelInset=new Rect(0,0,Screen.width/4,Screen.width/20);
		
		lboard = GameObject.Find("lBorad").guiTexture;
		lboard.pixelInset=new Rect(0,0,Screen.width/15,Screen.width/20);
		
		google = GameObject.Find("google").guiTexture;
		google.pixelInset=new Rect(0,0,Screen.width/2.5f,Screen.width/5);
		
		achiev = GameObject.Find("Achievements").guiTexture;
		achiev.pixelInset=new Rect(0,0,Screen.width/15,Screen.width/20);
		
		star1 = GameObject.Find("1star").guiTexture;
		// Star sizes use both width and height, so their shape follows the screen's aspect ratio.
		star1.pixelInset = new Rect(0,0,Screen.width/6,Screen.height/9);
		
		star2 = GameObject.Find("2star").guiTexture;
		star2.pixelInset = new Rect(0,0,Screen.width/6,Screen.height/9);
		
		star3 = GameObject.Find("3star").guiTexture;
		star3.pixelInset = new Rect(0,0,Screen.width/6,Screen.height/9);
		
		print ("Gservices00");
		
		// The backdrop and title fade over 1 s after a 0.2 s delay, while the title's scale and
		// move start at once. Every slide below waits 1 s, so those elements move in as the
		// title's 1 s move ends.
		iTween.FadeTo(background.gameObject, iTween.Hash("alpha", 1, "time", 1, "delay", 0.2, "easetype", "easeincubic"));		
		iTween.FadeTo(title.gameObject, iTween.Hash("alpha", 1, "time", 1, "delay", 0.2, "easetype", "easeincubic"));		
			
		iTween.ScaleTo(title.gameObject, iTween.Hash("x", .1, "y", 0.1,"time",1,"delay",0, "easetype", "easeOutElastic"));
		iTween.MoveTo(title.gameObject, iTween.Hash("y", _titlePos.y, "time", 1,"delay",0,"easetype", "easeOutElastic"));
		
		
		iTween.MoveTo(lvlcombox.gameObject, iTween.Hash("y", _lvlconboxpos.y, "time", 0.5,"delay",1, "easetype","easeOutQuint"));
		
		// These three buttons all go to y 0.12 rather than their stored y values. Their durations
		// of 0.5, 0.75 and 1 s make them land one after another.
		iTween.MoveTo(home.gameObject, iTween.Hash("x", _homepos.x, "y", 0.12, "time", 0.5,"delay",1, "easetype","easeOutQuint"));
		iTween.MoveTo(retry.gameObject, iTween.Hash("x", _retrypos.x, "y", 0.12, "time", 0.75, "delay",1, "easetype","easeOutQuint"));
		iTween.MoveTo(mgames.gameObject, iTween.Hash("x", _mgamespos.x, "y", 0.12, "time", 1, "delay",1, "easetype","easeOutQuint"));
		iTween.MoveTo(next.gameObject, iTween.Hash("y", _nextpos.y, "time", 1.5,"delay",1, "easetype","easeOutQuint"));
		iTween.MoveTo(fb.gameObject, iTween.Hash("y", _fbpos.y, "time", 0.5,"delay",1, "easetype","easeOutQuint"));
		iTween.MoveTo(scoretxt.gameObject, iTween.Hash("y", _scoretxtpos.y, "time", 0.5,"delay",1, "easetype","easeOutQuint"));
		iTween.MoveTo(totalscoretxt.gameObject, iTween.Hash("y", _totalscoretxtpos.y, "time", 0.5,"delay",1, "easetype","easeOutQuint"));
		
		iTween.MoveTo(scoretxtbox.gameObject, iTween.Hash("y", _scoretxtboxpos.y, "time", 0.5,"delay",1, "easetype","easeOutQuint"));
		iTween.MoveTo(totalscoretxtbox.gameObject, iTween.Hash("y", _totalscoretxtboxpos.y, "time", 0.5,"delay",1, "easetype","easeOutQuint"));
		
		iTween.MoveTo(lvltext.gameObject, iTween.Hash("x", _lvltxtpos.x, "time", 0.5,"delay",1, "easetype","easeOutQuint"));
		iTween.MoveTo(lboard.gameObject, iTween.Hash("y",_lboardpos.y, "time", 0.5,"delay",1, "easetype","easeOutQuint"));
		iTween.MoveTo(google.gameObject, iTween.Hash("y",_googlepos.y, "time", 0.5,"delay",1, "easetype","easeOutQuint"));
		iTween.MoveTo(achiev.gameObject, iTween.Hash("y",_achpos.y, "time", 0.5,"delay",1, "easetype","easeOutQuint"));
		iTween.MoveTo(rateUs.gameObject, iTween.Hash("y",_ratepos.y, "time", 0.5,"delay",1, "easetype","easeOutQuint"));
	
		if(draw1Stars){
			iTween.MoveTo(star1.gameObject, iTween.Hash("y", _star1pos.y, "time", 0.5,"delay",1, "easetype","easeOutQuint"));
		}
		else if(draw2Stars){
			iTween.MoveTo(star2.gameObject, iTween.Hash("y", _star2pos.y, "time", 0.5,"delay",1, "easetype","easeOutQuint"));
		}
		
		else if(draw3Stars){
			iTween.MoveTo(star3.gameObject, iTween.Hash("y", _star3pos.y, "time", 0.5,"delay",1, "easetype","easeOutQuint"));
		}
		
		print ("Gservices01");
		print ("Gservices1");
		checklogin();
		print ("Gservices2");
		// Two ad requests are scheduled, one for each kind of platform: after 1.5 s on Android, and
		// after 3 s elsewhere.
		StartCoroutine(waitforad());
        // Invoke finds the method by its string name, so renaming Ad_LeveFail_RunAction without
        // updating this string means the call no longer reaches it.
        Invoke("Ad_LeveFail_RunAction", 1.5f);
	}

    /// <summary>
    /// Shows the ad only on Android. Other platforms are handled by waitforad, so both branches
    /// never show on the same device.
    /// </summary>
    void Ad_LeveFail_RunAction()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            DaldaLorAdsManager.Instance.ShowAd(GameState.LEVEL_FAIL);
            print("Ad_LeveFail_RunAction is Calling In Mobile");
        }
        else
        {
            print("Ad_LeveFail_RunAction is Calling But You Dont Have Device!!!");
        }
    }
	
	void checklogin(){
	}
	
	void OnDisable(){
	}
	
	void Update (){
		// GetMouseButtonDown is true only on the frame the press starts, so one tap runs
		// MovementControl once.
		if(Input.GetMouseButtonDown(0)){
				print ("left button clicked");
			MovementControl(Input.mousePosition);
		}	
	}
	
	/// <summary>
	/// Both this wait and the Invoke in Start run on scaled time, so if Time.timeScale is 0 neither
	/// ad request ever fires.
	/// </summary>
	IEnumerator waitforad()
	{
		yield return new WaitForSeconds(3.0f);
		if (Application.platform != RuntimePlatform.Android)
			DaldaLorAdsManager.Instance.ShowAd(GameState.LEVEL_FAIL);
	}
	
	void showRating(){
		print ("On ShowRating Fun");
		// Abs turns a negative timer into its magnitude. At 75 s the time falls in (30, 120],
		// giving the two-star flag and 200. Exactly 30 s gives three stars and 500, and exactly
		// 120 s still gives two stars.
		_totalSecs = Mathf.Abs(JControlledCar.timeseconds);
		print ("time"+_totalSecs);
		if(_totalSecs>30 && _totalSecs<=120){
			draw2Stars=true;
		
			levelscore=200;		
			
		}
		else if(_totalSecs>120){
			draw1Stars=true;	
			levelscore=100;
		}
		else if(_totalSecs<=30)
		{
		   print ("GREAT.....SHOW 5 STARS");
			draw3Stars=true;
			levelscore=500;
		}
	
	}	
	
	
	
	
	/// <summary>
	/// OnGUI can run several times per frame, one call per GUI event, so the style settings are
	/// reassigned on every call.
	/// </summary>
	void OnGUI(){
		textStyle.fontSize = 20;
		textStyle.normal.textColor = Color.white;
		textStyle.font = scoreFont;
	}
	
	void authenticationSucceededEvent(string param) {
	}
	
	/// <summary>
	/// The position is in pixels from the bottom-left, the same space GetScreenRect uses, so no
	/// conversion is needed. The three tests are separate ifs rather than else-ifs, so a point
	/// inside two overlapping rectangles triggers both actions.
	/// </summary>
	private void MovementControl(Vector2 position){
			if(home.GetScreenRect().Contains(position)){				
				Application.LoadLevel("Menu 1");
				print ("Home Btn");
			}
			
			
			if(retry.GetScreenRect().Contains(position)){
				// Builds the scene name from the static level number, so currentlevel 3 gives
				// "LEVEL3", and stores it before switching to the Loading scene.
				Loading.levelName = "LEVEL"+JControlledCar.currentlevel;
				newsmoothfollow.showbtns=false;
				
					
				Application.LoadLevel("Loading");
				}
			
			
			if(mgames.GetScreenRect().Contains(position)){				
				// Hands the store search link to the operating system; this scene stays loaded.
				Application.OpenURL("market://search?q=pub:Sample Publisher");
				print ("More Games Btn");
			}
					
	 
	}
}

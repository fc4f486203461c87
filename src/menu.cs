/*
 * Builds and runs the main menu scene. Start looks up each named GUITexture, sizes it in pixels
 * from the screen width, and staggers iTween fades and moves that bring the title and buttons onto
 * the screen. Update passes each left-click position to MovementControl, which tests the play,
 * settings and store rectangles and loads the matching scene. showedtimes is static, so it keeps
 * counting Start calls each time the menu scene is loaded again.
 */
using UnityEngine;
using System.Collections;
/// <summary>
/// This s a main menu script attached to MenuBg GUITexture of the Menu Scene
/// </summary>

public class menu : MonoBehaviour {
	
	GUITexture menuBg;
	GUITexture title;
	GUITexture playBtn;
	GUITexture settingsBtn;
	GUITexture rateUsBtn;
	GUITexture lBoard;
	GUITexture achivements;
	GUITexture google;
	GUITexture parking;
	GUITexture dlogo;
	GUITexture store;
	GUITexture notSignedIn;
	public Texture2D GsignedIn;
	GUITexture moregames;
	GUITexture box;
	/// <summary>
	/// Static, so the count survives scene loads; Start adds one on every entry to the menu.
	/// </summary>
	public static int showedtimes=0;
	private bool mgamesclicked;
	private bool rateUsclicked;

	float y;
	public Color selectedOverColor;
	public GUIStyle mgames;
	
	/// <summary>
	/// Only the components passed to iTween.MoveTo in Start are read. For example, the play button
	/// tweens just to x = 0.7 and keeps the y it has in the scene.
	/// </summary>
	Vector3 _playPos = new Vector3(0.7f ,0.08f, 2f);
	Vector3 _titlePos = new Vector3(0.585f, 0.6f, 1f);
	Vector3 _parkPos = new Vector3(0.145875f, 0.7f, 1f);
	Vector3 _dlogPos = new Vector3(0.145875f, 0.8f, 1f);
	Vector3 _settingsPos = new Vector3(0.86f, 0.1f, 0f);
	Vector3 _mGamesPos = new Vector3(0.71f, 0.1f, 0f);
	Vector3 _achivementsPos = new Vector3(0f, 0.75f, 1f);
	Vector3 _lBoardsPos = new Vector3(0.28f, 0.75f, 1f);
	Vector3 _googlePos = new Vector3(0.09f, 0.8f, 1f);
	Vector3 _storePos = new Vector3(0.57f, 0.08f, 1f);
	/// <summary>
	/// Its y (0.88) is used as the target height for the rate-us button, not for a separate object.
	/// </summary>
	Vector3 _noadPos = new Vector3(0.88f, 0.88f, 1f);
	Vector3 _boxpos=new Vector3(0.4f,0.05f,0f);
	
	GameObject tweenObject;
	private bool nowShowBtn;
	
	
	void Start(){
		
		DaldaLorAdsManager.Instance.HideGplus();
		
		showedtimes++;
		
		// Each lookup needs an active object with this exact name. If it is missing, the next
		// pixelInset assignment throws.
		menuBg = GameObject.Find("MenuBg").guiTexture;
		menuBg.pixelInset=new Rect(0,0,Screen.width,Screen.height);
		
		playBtn = GameObject.Find ("PlayBtn").guiTexture;
		// Sizes come from Screen.width alone, so buttons keep their shape on any aspect ratio.
		// With integer division, a 1280-wide screen gives a 160x160 play button and a 160x128
		// settings button.
		playBtn.pixelInset = new Rect(0f,0f,Screen.width / 8, Screen.width / 8);
		
		settingsBtn = GameObject.Find ("SettingsBtn").guiTexture;
		settingsBtn.pixelInset = new Rect(0f,0f,Screen.width / 8, Screen.width / 10);
		
		rateUsBtn = GameObject.Find ("rateUs").guiTexture;
		// Float divisors keep fractions and integer ones truncate. At 1280 wide this gives about
		// 269.5 x 85 pixels.
		rateUsBtn.pixelInset = new Rect(0f,0f,Screen.width/4.75f,Screen.width/15);
		
		store = GameObject.Find ("store").guiTexture;
		store.pixelInset = new Rect(0f,0f,Screen.width / 9, Screen.width / 10);
		
		title = GameObject.Find ("Title").guiTexture;
		title.pixelInset = new Rect(0f,0f,Screen.width / 3f, Screen.width / 5);
		
		lBoard = GameObject.Find ("lBoard").guiTexture;
		lBoard.pixelInset = new Rect(0f,0f,Screen.width / 9, Screen.width / 10);
		
		achivements = GameObject.Find ("Achivements").guiTexture;
		achivements.pixelInset = new Rect(0f,0f,Screen.width / 9, Screen.width / 10);
		
		google = GameObject.Find ("Google").guiTexture;
		google.pixelInset = new Rect(0f,0f,Screen.width / 5f, Screen.width /23);
		
		moregames = GameObject.Find("mgames").guiTexture;
		moregames.pixelInset = new Rect(0f, 0f, Screen.width / 8.5f, Screen.width / 9);
		
		box=GameObject.Find ("box").guiTexture;
		box.pixelInset=new Rect(0f, 0f,Screen.width / 4.25f, Screen.width / 4);
		
		
		
		
		
		// The title fades in, shrinks to 0.1 scale and drops to y 0.6 at once. The other delays (1
		// to 2 s) stagger the buttons in after it.
		iTween.FadeTo(title.gameObject, iTween.Hash("alpha", 1, "time", 1, "delay", 0.2f, "easetype", "easeincubic"));
		iTween.ScaleTo(title.gameObject, iTween.Hash("x", 0.1f, "y", 0.1f, "time", 1, "delay", 0, "easetype", "easeOutElastic"));
		iTween.MoveTo(title.gameObject, iTween.Hash("y", _titlePos.y, "time", 1, "delay", 0, "easetype", "easeOutElastic"));
		
		iTween.MoveTo(playBtn.gameObject, iTween.Hash("x", _playPos.x, "time", 1, "delay", 1f, "easetype", "easeOutQuint"));
		iTween.MoveTo(settingsBtn.gameObject, iTween.Hash("x", _settingsPos.x, "time", 2, "delay", 2f, "easetype", "easeOutQuint"));
		
		iTween.MoveTo(rateUsBtn.gameObject, iTween.Hash("y", _noadPos.y, "time", 0.8f, "delay", 1f, "easetype", "EaseInOutElastic"));
		
		iTween.MoveTo(lBoard.gameObject, iTween.Hash("x", _lBoardsPos.x, "y", _lBoardsPos.y, "time", 1, "delay", 1.8f, "easetype", "EaseInOutElastic"));
		iTween.MoveTo(achivements.gameObject, iTween.Hash("x", _achivementsPos.x, "y", _achivementsPos.y, "time", 1.2f, "delay", 1.8f, "easetype", "EaseInOutElastic"));
		iTween.MoveTo(google.gameObject, iTween.Hash("x", _googlePos.x, "y", _googlePos.y, "time", 0.5f, "delay", 1.5f, "easetype", "easeOutBack"));
		iTween.FadeTo(google.gameObject, iTween.Hash("alpha", 1, "time", 0.5f, "delay", 1.5f, "easetype", "easeInOutCirc"));
		
		iTween.MoveTo(store.gameObject, iTween.Hash("x", _storePos.x, "time", 1, "delay", 1.5f, "easetype", "easeOutQuint"));
		iTween.MoveTo(moregames.gameObject, iTween.Hash("x", _mGamesPos.x, "time", 2, "delay", 1.75f, "easetype", "easeOutQuint"));
		iTween.MoveTo(box.gameObject, iTween.Hash("y", _boxpos.y,"time", 0.5f, "delay", 1f, "easetype", "easeOutQuint"));
		
		iTween.FadeTo(menuBg.gameObject, iTween.Hash("alpha", 1, "time", 1, "delay", 0.2f, "easetype", "easeincubic"));
		checklogin ();
	}
	
	void OnDisable(){
	}
	
	void checklogin()
	{
	}
		
	/// <summary>
	/// Swaps the Google button image to GsignedIn, then runs checklogin again.
	/// </summary>
	void authenticationSucceededEvent(string param)
	{	
		Debug.Log("authenticationSucceededEvent: "+param);
		google.texture = GsignedIn;
		checklogin ();
	}
	
	public void showChartBoost()
	{
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0)) {
			MovementControl(Input.mousePosition);
		}
	}
	
	/// <summary>
	/// GetScreenRect and Input.mousePosition are both in bottom-left-origin pixels. The three
	/// checks are separate ifs, so overlapping rectangles would each fire.
	/// </summary>
	void  MovementControl (Vector2 position)
	{
		if (playBtn.GetScreenRect().Contains(position)){			//Play
				// The destination is stored in the static Loading.levelName before the switch to
				// the "Loading" scene.
				Loading.levelName = "TruckSelection";
				print("PlayBtn Pressed");
				Application.LoadLevel("Loading");

		}
		
		if(settingsBtn.GetScreenRect().Contains(position)){			//configuration
			Application.LoadLevel("settingsnew");
		}
		
		if(store.GetScreenRect().Contains(position)){
			Application.LoadLevel("Store");
		}
		
	}
	
	/// <summary>
	/// OnGUI can run several times per frame, and each call starts another showBtn coroutine. Each
	/// coroutine sets nowShowBtn true 1.5 s after it starts.
	/// </summary>
	void OnGUI(){
		StartCoroutine (showBtn());
	}
	
	IEnumerator showBtn(){
		yield return new WaitForSeconds (1.5f);
		
		nowShowBtn = true;
	}
}

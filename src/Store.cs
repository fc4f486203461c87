/*
 * Runs the store screen. Start finds three panels (Noads, trucks, levels), each with its own lock
 * overlay, plus home and more-games buttons. It sizes them from the screen width and slides them
 * into place. Update sends each press to MovementControl, which either returns to the menu or, for
 * a panel whose overlay is still active, records the first accepted tap in oneTimeClick.
 */
using UnityEngine;

public class Store : MonoBehaviour {

	GUITexture background;
	GUITexture brsh;
	GUITexture lboard;
	GUITexture google;
	GUITexture achiev;
	GUITexture home;
	GUITexture lvlcomtext;
	GUITexture lvlcombox;
	GUITexture next;
	GUITexture title;
	GUITexture mgames;
	GUITexture fb;
	GUITexture lvltext;
	GUITexture noads;
	GUITexture trucks;
	GUITexture levels;
	GUITexture lockTex1;
	GUITexture lockTex2;
	GUITexture lockTex3;
	Vector3 _titlePos = new Vector3(0.45f, 0.81f, 1);
	Vector3 _lvlconboxpos = new Vector3(0.01f, 0.079f, 1);
	Vector3 _homepos = new Vector3(0.3f, 0.1f, 1);
	Vector3 _mgamespos = new Vector3(0.37f, 0.08f, 1);
	Vector3 _nextpos = new Vector3(0.44f, 0.075f, 1);
	Vector3 _fbpos = new Vector3(0.15f, 0.06f, 1);
	Vector3 _lvlcomtxtpos = new Vector3(0.15f, 0.67f, 1);
	Vector3 _lvltxtpos = new Vector3(0.06f, 0.75f, 1);
	Vector3 _lboardpos = new Vector3(0.01f, 0, 1);
	Vector3 _googlepos = new Vector3(0.632f, 0.09f, 1);
	Vector3 _achpos = new Vector3(0.1f, 0, 1);
	Vector3 _brshpos = new Vector3(0.2f, 0.2f, 1);
	Vector3 _noadspos = new Vector3(0.23f, 0.35f, 1);
	Vector3 _truckspos = new Vector3(0.23f, 0.35f, 1);
	Vector3 _levelspos = new Vector3(0.23f, 0.35f, 1);
	Vector3 _lock1pos = new Vector3(0.23f, 0.28f, 1);
	Vector3 _lock2pos = new Vector3(0.23f, 0.28f, 1);
	Vector3 _lock3pos = new Vector3(0.23f, 0.28f, 1);

	int nextlevel;
	bool oneTimeClick;
	bool mgamesclicked;
void Start () {

background = GameObject.Find("BG").guiTexture;
background.pixelInset = new Rect(0,0,Screen.width, Screen.height);

title = GameObject.Find("title").guiTexture;
title.pixelInset = new Rect(0,0,(Screen.width/24),0);

home = GameObject.Find("home").guiTexture;
home.pixelInset = new Rect(0,0,(Screen.width/9),(Screen.width/10));

mgames = GameObject.Find("mgames").guiTexture;
mgames.pixelInset = new Rect(0,0,(Screen.width/9),(Screen.width/10));

noads = GameObject.Find("Noads").guiTexture;
// At 1280 wide each panel is about 376 by 256 pixels (1280/3.4 is a float division, 1280/5 an
// integer one), and each lock overlay below is 160 by 80.
noads.pixelInset = new Rect(0,0,Screen.width/3.4f,(Screen.width/5));

trucks = GameObject.Find("trucks").guiTexture;
trucks.pixelInset = new Rect(0,0,Screen.width/3.4f,(Screen.width/5));

levels = GameObject.Find("levels").guiTexture;
levels.pixelInset = new Rect(0,0,Screen.width/3.4f,(Screen.width/5));

lockTex1 = GameObject.Find("lock1").guiTexture;
lockTex1.pixelInset = new Rect(0,0,(Screen.width/8),(Screen.width/16));

lockTex2 = GameObject.Find("lock2").guiTexture;
lockTex2.pixelInset = new Rect(0,0,(Screen.width/8),(Screen.width/16));

lockTex3 = GameObject.Find("lock3").guiTexture;
lockTex3.pixelInset = new Rect(0,0,(Screen.width/8),(Screen.width/16));



// Background and title fade and bounce in first, and everything else starts after a one-second
// delay. Only y is tweened, so the three panels all settle at viewport y 0.35 and the locks at
// 0.28, each keeping its scene-set x.
iTween.FadeTo(background.gameObject, iTween.Hash("alpha",1,"time",0.5,"delay",0,"easetype","easeincubic"));
iTween.FadeTo(title.gameObject, iTween.Hash("alpha",1,"time",1,"delay",0.2,"easetype","easeincubic"));
iTween.ScaleTo(title.gameObject, iTween.Hash("x", .1,"y",.1, "time",1,"delay",0, "easetype","easeOutElastic"));
iTween.MoveTo(title.gameObject, iTween.Hash("y",_titlePos.y,"time",1,"delay",0,"easetype","easeOutElastic"));
iTween.MoveTo(home.gameObject, iTween.Hash("y",_homepos.y,"time",0.5,"delay",1,"easetype","easeOutQuint"));
iTween.MoveTo(mgames.gameObject, iTween.Hash("y",_mgamespos.y,"time",1,"delay",1,"easetype","easeOutQuint"));
iTween.MoveTo(noads.gameObject, iTween.Hash("y",_noadspos.y,"time",0.75,"delay",1,"easetype","easeOutQuint"));
iTween.MoveTo(trucks.gameObject, iTween.Hash("y",_truckspos.y,"time",0.75,"delay",1,"easetype","easeOutQuint"));
iTween.MoveTo(levels.gameObject, iTween.Hash("y",_levelspos.y,"time",0.75,"delay",1,"easetype","easeOutQuint"));
iTween.MoveTo(lockTex1.gameObject, iTween.Hash("y",_lock1pos.y,"time",0.75,"delay",1,"easetype","easeOutQuint"));
iTween.MoveTo(lockTex2.gameObject, iTween.Hash("y",_lock2pos.y,"time",0.75,"delay",1,"easetype","easeOutQuint"));
iTween.MoveTo(lockTex3.gameObject, iTween.Hash("y",_lock3pos.y,"time",0.75,"delay",1,"easetype","easeOutQuint"));

}
void Update () {
// Only the frame in which the primary button goes down is handled, so holding it does not repeat
// the action.
if (Input.GetMouseButtonDown (0)) {
MovementControl(Input.mousePosition);
}
}
private void MovementControl(Vector2 position)
{
		// Loading the menu does not end this call, so the checks below still run for the same
		// press.
		if(home.GetScreenRect().Contains(position))
		{
			Application.LoadLevel("Menu");
		}

		// A panel responds only while its lock overlay is active, and oneTimeClick lets just one
		// of the three respond until the screen reloads.
		if(noads.GetScreenRect().Contains(position) && !oneTimeClick && lockTex1.gameObject.activeInHierarchy)
		{
		Debug.Log ("jgljkhdsg");
		oneTimeClick = true;
		}
		
		// Same gate as the first panel, tied to the second overlay; a tap here is ignored once any
		// panel has set oneTimeClick.
		if(trucks.GetScreenRect().Contains(position) && !oneTimeClick && lockTex2.gameObject.activeInHierarchy)
		{
		oneTimeClick = true;
		}
		if(levels.GetScreenRect().Contains(position) && !oneTimeClick && lockTex3.gameObject.activeInHierarchy)
		{
		oneTimeClick = true;
		}
		if(mgames.GetScreenRect().Contains(position) && !mgamesclicked)
		{
		}
}
}

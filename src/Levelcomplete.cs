/*
 * Runs the level-complete screen. On start it grades the finished run by elapsed time, adds the
 * resulting points to the saved total, and raises the saved unlock count and truck flags. It then
 * sizes and animates the GUITexture widgets it finds by name in the scene. Start must call
 * showRating before the score is saved, because levelscore is zero until then. Afterwards Update
 * forwards each press to MovementControl, which hit-tests the buttons and loads the next scene,
 * while OnGUI draws the saved total and this run's points on every GUI pass.
 */
using UnityEngine;

public class Levelcomplete : MonoBehaviour {

private GUITexture background;
private GUITexture BG;
private GUITexture rateUs;
private GUITexture lboard;
private GUITexture achiev;
private GUITexture home;
private GUITexture retry;
private GUITexture lvlcombox;
private GUITexture next;
private GUITexture title;
private GUITexture mgames;
private GUITexture fb;
private GUITexture lvltext;
private GUITexture scoretxtbox;
private GUITexture totalscoretxtbox;
private GUITexture notSignedIn;
    /// <summary>
    /// Static, so it keeps its value across scene loads; it holds the level just finished and is
    /// raised by one when the next button is pressed.
    /// </summary>
    public static int nextlevel;
private bool draw2Stars;
private bool draw3Stars;
private bool draw1Stars;
/// <summary>
/// Absolute value of the car's timer in seconds, set by showRating and used to pick the star band.
/// </summary>
private float _totalSecs;
private int Score;
/// <summary>
/// Points for this run only: 500, 200 or 100 as set by showRating, and zero until it runs.
/// </summary>
private int levelscore;
public static bool levelcomplete;
public static int unlocklevel;
public static int maxunlocked;
private bool scoreDelay;
    public Font scoreFont;
    private Vector3 _titlePos = new Vector3(0.12f, 0.79f, 1);
    private Vector3 _lvlconboxpos = new Vector3(0.01f, 0.079f, 1);
    private Vector3 _homepos = new Vector3(0.61f, 0.05f, 1);
    private Vector3 _retrypos = new Vector3(0.519f, 0.05f, 1);
    private Vector3 _mgamespos = new Vector3(0.85f, 0.05f, 1);
    private Vector3 _nextpos = new Vector3(0.73f, 0.05f, 1);
    private Vector3 _fbpos = new Vector3(0.37f, 0.25f, 1);
    private Vector3 _scoretxtpos = new Vector3(0.45f, 0.45f, 1);
    private Vector3 _totalscoretxtpos = new Vector3(0.44f, 0.35f, 1);
    private Vector3 _scoretxtboxpos = new Vector3(0.45f, 0.43f, 1);
    private Vector3 _totalscoretxtboxpos = new Vector3(0.45f, 0.43f, 1);
    private Vector3 _lvltxtpos = new Vector3(0.32f, 0.774f, 1);
    private Vector3 _lboardpos = new Vector3(0.035f, 0.78f, 1);
    private Vector3 _googlepos = new Vector3(0.1f, 0.21f, 2);
    private Vector3 _achpos = new Vector3(0.8663f, 0.78f, 1);
    private Vector3 _ratepos = new Vector3(0.2f, 0.5f, 1);
    private Vector3 _star1pos = new Vector3(0.42f, 0.64f, 1);
    private Vector3 _star2pos = new Vector3(0.42f, 0.64f, 1);
    private Vector3 _star3pos = new Vector3(0.42f, 0.64f, 1);
    /// <summary>
    /// Reused on every OnGUI pass; its font size is recomputed from the screen width each time, so
    /// it follows resolution changes.
    /// </summary>
    private GUIStyle textStyle = new GUIStyle();
void Start () {

levelcomplete = true;
// The level just finished is the base: finishing level 4 gives nextlevel 4 and unlocklevel 5.
nextlevel = JControlledCar.currentlevel;
unlocklevel = nextlevel;
unlocklevel ++;
showRating ();
// Adds this run's points to the saved total; each load of this scene adds them again.
PlayerPrefs.SetInt(gameEnum.Score, PlayerPrefs.GetInt(gameEnum.Score) + levelscore);
    // The stored unlock count only rises here: with 7 stored, replaying level 3 (unlocklevel 4)
    // leaves it at 7.
    if(unlocklevel > PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
    {
    PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, unlocklevel);
}
// Widgets are sized in pixels from the current screen; Screen.width is an int, so the divisions
// are integer divisions, and at 1280 wide a button inset is 142 by 128.
background = GameObject.Find("BG").guiTexture;
background.pixelInset = new Rect(0,0,Screen.width, Screen.height);

BG = GameObject.Find("BG1").guiTexture;
BG.pixelInset = new Rect(0,0,Screen.width, Screen.height);

title = GameObject.Find("title").guiTexture;
title.pixelInset = new Rect(0,0,(Screen.width/4),(Screen.height/10));

next = GameObject.Find("nextlevel").guiTexture;
next.pixelInset = new Rect(0,0,(Screen.width/9),(Screen.width/10));

home = GameObject.Find("home").guiTexture;
home.pixelInset = new Rect(0,0,(Screen.width/9),(Screen.width/10));

mgames = GameObject.Find("mgames").guiTexture;
mgames.pixelInset = new Rect(0,0,(Screen.width/9),(Screen.width/10));

retry = GameObject.Find("retry").guiTexture;
retry.pixelInset = new Rect(0,0,(Screen.width/9),(Screen.width/10));

fb = GameObject.Find("fb").guiTexture;
fb.pixelInset = new Rect(0,0,(Screen.width/9),(Screen.width/10));

lvlcombox = GameObject.Find("innerbox").guiTexture;
lvlcombox.pixelInset = new Rect(0,0,Screen.width/1.35f,Screen.height/1.1f);

scoretxtbox = GameObject.Find("scorebox").guiTexture;
scoretxtbox.pixelInset = new Rect(0,0,(Screen.width/7),(Screen.width/26));

totalscoretxtbox = GameObject.Find("totalscorebox").guiTexture;
totalscoretxtbox.pixelInset = new Rect(0,0,(Screen.width/7),(Screen.width/26));

lvltext = GameObject.Find("leveltext").guiTexture;
lvltext.pixelInset = new Rect(0,0,Screen.width/2.75f,(Screen.width/20));

lboard = GameObject.Find("lBorad").guiTexture;
lboard.pixelInset = new Rect(0,0,(Screen.width/9),(Screen.width/10));

achiev = GameObject.Find("Achievements").guiTexture;
achiev.pixelInset = new Rect(0,0,(Screen.width/9),(Screen.width/10));

print("Gservices00");
// The tweens are staggered by delay. The title bounces in at once, the bottom buttons slide in
// after about a second, and the next button starts at 1.5 s and settles at 3.25 s. Only the named
// axis is tweened, so each widget keeps its scene-set value on the other axis.
iTween.FadeTo(background.gameObject, iTween.Hash("alpha",1,"time",1,"delay",0.2,"easetype","easeincubic"));
iTween.FadeTo(title.gameObject, iTween.Hash("alpha",1,"time",1,"delay",0.2,"easetype","easeincubic"));
iTween.ScaleTo(title.gameObject, iTween.Hash("x", .1,"y",.1, "time",1,"delay",0, "easetype","easeOutElastic"));
iTween.MoveTo(title.gameObject, iTween.Hash("y",_titlePos.y,"time",1,"delay",0,"easetype","easeOutElastic"));
iTween.MoveTo(lvlcombox.gameObject, iTween.Hash("y",_lvlconboxpos.y,"time",0.5,"delay", 1,"easetype","easeOutQuint"));
iTween.MoveTo(home.gameObject, iTween.Hash("x",0.28f,"time",1,"delay",1,"easetype","easeOutQuint"));
iTween.MoveTo(retry.gameObject, iTween.Hash("x",0.37f,"time",0.5,"delay",0.9,"easetype","easeOutQuint"));
iTween.MoveTo(mgames.gameObject, iTween.Hash("x",0.608f,"time",1,"delay",1,"easetype","easeOutQuint"));
iTween.MoveTo(fb.gameObject, iTween.Hash("x", 0.519f,"time",0.5,"delay",0.9,"easetype","easeOutQuint"));
iTween.MoveTo(next.gameObject, iTween.Hash("y",0.268f,"time",1.75,"delay",1.5,"easetype","easeOutQuint"));
iTween.MoveTo(scoretxtbox.gameObject, iTween.Hash("x",_scoretxtboxpos.x,"time",0.5,"delay",1,"easetype","easeOutQuint"));
iTween.MoveTo(totalscoretxtbox.gameObject, iTween.Hash("x",_totalscoretxtboxpos.x,"time",0.5,"delay",1,"easetype","easeOutQuint"));
iTween.MoveTo(lvltext.gameObject, iTween.Hash("y",_lvltxtpos.y,"time",3,"delay",1,"easetype","easeoutelastic"));
iTween.MoveTo(lboard.gameObject, iTween.Hash("y", _lboardpos.y,"time",2,"delay",0.5,"easetype","easeOutQuint"));
iTween.MoveTo(achiev.gameObject, iTween.Hash("y", _achpos.y,"time",2,"delay",0.5,"easetype","easeOutQuint"));

if(draw1Stars)
{
}
else if(draw2Stars)
{
}
else if(draw3Stars)
{
}

// Runs after the unlock count was saved above, so finishing level 4 (count 5) already grants the
// truck tied to 5.
UnLockingCars ();
// ScorePushing only prints; the ad call waits 2.5 s, while some widget tweens are still running.
Invoke("ScorePushing",0.1f);
 Invoke ("Ad_LvlCmplt_RunAction",2.5f);
}



/// <summary>
/// Runs once, through the Invoke in Start: shows an ad through the ads manager singleton and calls
/// HideGplus on it.
/// </summary>
void Ad_LvlCmplt_RunAction()
{

    DaldaLorAdsManager.Instance.ShowAd(GameState.LEVEL_FAIL);
    DaldaLorAdsManager.Instance.HideGplus();
    print("Ad_LvlCmplt_RunAction is Calling In Mobile");
}

void ScorePushing()
{   
    print("Score Pushing");
}

/// <summary>
/// Sets a saved string flag for each truck whose threshold the unlock count has reached: counts of
/// 3, 5, 7 and 9 grant trucks 2 to 5. The checks are independent, so a count of 9 sets all four,
/// and flags are only ever set here, never cleared.
/// </summary>
void UnLockingCars()
{
if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 3)
{
PlayerPrefs.SetString(gameEnum.Truck2UnLocked, "true");
}
if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 5)
{
PlayerPrefs.SetString(gameEnum.Truck3UnLocked, "true");
}
if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 7)
{
PlayerPrefs.SetString(gameEnum.Truck4UnLocked, "true");
}
if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 9)
{
PlayerPrefs.SetString(gameEnum.Truck5UnLocked, "true");
}
}

void Update () {
if (Input.GetMouseButtonDown (0)) {
MovementControl(Input.mousePosition);
}
// Timeremains is rebuilt at 5 every frame and has the seconds since startup subtracted, so
// scoreDelay turns true on every frame once the game has run for 5 seconds.
float Timeremains = 5;
Timeremains -= Time.time;
if (Timeremains <= 0) {
scoreDelay = true;
Timeremains=5;
}
}

/// <summary>
/// Bands on total seconds: up to 100 gives three stars and 500 points, above 100 up to 180 gives
/// two stars and 200, and above 180 gives one star and 100. For example, a 150-second run lands in
/// the middle band with 200 points.
/// </summary>
void showRating ()
{
    print ("On ShowRating Fun");
_totalSecs = Mathf.Abs(JControlledCar.timeseconds);
print ("time"+_totalSecs);
if (_totalSecs > 100 && _totalSecs <= 180) {
draw2Stars = true;
levelscore = 200;
    } else if (_totalSecs > 180) {
        draw1Stars = true;
        levelscore = 100;
    } else if (_totalSecs <= 100) {
    print("GREAT.....SHOW 5 STARS");
        draw3Stars = true;
        levelscore = 500;
    }
}
/// <summary>
/// Runs on every GUI event, so the saved total is re-read from PlayerPrefs each time. GUI
/// coordinates start at the top left: on a 720-high screen the total sits at y 342 and this run's
/// points above it at y 276, both at x Screen.width/1.8.
/// </summary>
void OnGUI()
{
textStyle.fontSize = Screen.width/35;
textStyle.normal.textColor = Color.white;
        textStyle.font = scoreFont;
GUI.Label(new Rect((Screen.width/1.8f),(Screen.height/2.1f),200,100),PlayerPrefs.GetInt(gameEnum.Score).ToString(),textStyle);
GUI.Label(new Rect((Screen.width/1.8f),(Screen.height/2.6f),200,100),levelscore.ToString(), textStyle);
}

/// <summary>
/// The position is in bottom-left screen pixels, the same space GetScreenRect uses. The tests are
/// separate ifs, so overlapping buttons would each respond to one press.
/// </summary>
private void MovementControl(Vector2 position)
{
if(home.GetScreenRect().Contains(position))
{
        SoundsScript.myScript.Sound_Button.audio.Play();
Application.LoadLevel("Menu 1");
}

if(retry.GetScreenRect().Contains(position))
{
        SoundsScript.myScript.Sound_Button.audio.Play();
newsmoothfollow.showbtns = false;
// Statics survive scene loads, so this name is still set once the Loading scene starts; level 3
// gives "LEVEL3".
Loading.levelName = "LEVEL"+ JControlledCar.currentlevel;
Application.LoadLevel("Loading");
}

if(next.GetScreenRect().Contains(position))
{
        SoundsScript.myScript.Sound_Button.audio.Play();
        // Levels 1 to 9 go on to truck selection; finishing level 10 or higher leads to the win
        // scene instead.
        if (JControlledCar.currentlevel < 10)
        {
            nextlevel++;
            newsmoothfollow.showbtns = false;
            selectedBikeData.cameFromLevelCompeter = true;
            Loading.levelName = "Truckselection";
            Application.LoadLevel("Loading");
        }
        else
        {
            Application.LoadLevel("GameWin");
        }
}
if(fb.GetScreenRect().Contains(position))
        {
            DaldaLorAdsManager.Instance.Share();
        }
if(mgames.GetScreenRect().Contains(position))
        {

            Application.OpenURL("market://search?q=pub:Sample Studio");
        }
}

}

/*
 * Prepares the level-select scene by giving each of the ten level objects a lock or unlock texture
 * on its material, based on the saved unlock count. Start loads both textures from Resources,
 * marks level 1 open and the others locked, then checkBikesLockStatus opens every level up to the
 * stored count. A static reference to the share button lets unlockShareBike hide it without an
 * instance.
 */
using UnityEngine;


public class Levelselection : MonoBehaviour {

private RaycastHit hit = new RaycastHit();
private Ray ray = new Ray();
public static string selectedbike;
GameObject f1btns,f2btns;
Shader shader1;
Texture2D before;
Texture2D after;
private GameObject level1;
private GameObject level2;
private GameObject level3;
private GameObject level4;
private GameObject level5;
private GameObject level6;
private GameObject level7;
private GameObject level8;
private GameObject level9;
private GameObject level10;
private static GameObject fbShareButton;
private GameObject fiveUnlock;
private GameObject sevenUnlock;
private GameObject eightUnlock;
private GameObject nineUnlock;
private int bikesUnlocked;
public static bool cameFromLevelCompeter;
public static selectedBikeData mee;
private GameObject lockTex2;
void Start () 
{
// Resets the selection click counter each time this scene starts.
SelectCar.clickCount = 0;
// before is the locked look and after the unlocked one; all ten materials use these two textures.
before = Resources.Load("lock") as Texture2D;
after = Resources.Load("unlock") as Texture2D;
//Fixing Level 01 to OPEN
level1 = GameObject.Find("Level1");
level1.transform.renderer.material.mainTexture = after;

level2 = GameObject.Find("Level2");
level2.transform.renderer.material.mainTexture = before;

level3 = GameObject.Find("Level3");
level3.transform.renderer.material.mainTexture = before;

level4 = GameObject.Find("Level4");
level4.transform.renderer.material.mainTexture = before;

level5 = GameObject.Find("Level5");
level5.transform.renderer.material.mainTexture = before;

level6 = GameObject.Find("Level6");
level6.transform.renderer.material.mainTexture = before;

level7 = GameObject.Find("Level7");
level7.transform.renderer.material.mainTexture = before;

level8 = GameObject.Find("Level8");
level8.transform.renderer.material.mainTexture = before;

level9 = GameObject.Find("Level9");
level9.transform.renderer.material.mainTexture = before;

level10 = GameObject.Find("Level10");
level10.transform.renderer.material.mainTexture = before;

fiveUnlock = GameObject.Find("5Unlock");
sevenUnlock = GameObject.Find("7Unlock");
eightUnlock = GameObject.Find("8Unlock");
nineUnlock = GameObject.Find("9Unlock");
fbShareButton = GameObject.Find("fbshare");
checkBikesLockStatus ();
}
void move(Vector2 position)
{
}
void Update () 
{
}

/// <summary>
/// When the flag is set, the call only clears it and loads nothing, so the next call loads the
/// scene; otherwise the chosen name goes through the Loading scene.
/// </summary>
void goToOtherLevel()
{
if(cameFromLevelCompeter)
{
cameFromLevelCompeter = false;
}else{
Loading.levelName = selectedbike;
Application.LoadLevel("Loading");
}
}
/// <summary>
/// Each level N opens when the stored count is at least N, so a count of 4 opens levels 2 to 4 and
/// leaves 5 to 10 locked; level 1 is already open from Start.
/// </summary>
public void checkBikesLockStatus()
{
lockTex2 = GameObject.Find("fbshare");

if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 2)
{
level2.transform.renderer.material.mainTexture = after;
}
if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 3)
{
level3.transform.renderer.material.mainTexture = after;
}
if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 4)
{
level4.transform.renderer.material.mainTexture = after;
}
if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 5)
{
level5.transform.renderer.material.mainTexture = after;
}
if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 6)
{
level6.transform.renderer.material.mainTexture = after;
}
if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 7)
{
level7.transform.renderer.material.mainTexture = after;
}
if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 8)
{
level8.transform.renderer.material.mainTexture = after;
}
if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 9)
{
level9.transform.renderer.material.mainTexture = after;
}
if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 10)
{
level10.transform.renderer.material.mainTexture = after;
}

print("gameenum"+PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
}

/// <summary>
/// Needs a Start to have run first, since the static field is set only there; it hides the share
/// button by deactivating its object.
/// </summary>
public static void unlockShareBike()
{
		fbShareButton.SetActive(false);
    
}
}

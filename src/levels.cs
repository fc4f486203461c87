/*
 * Draws a level-select grid of ten IMGUI buttons, and each button loads its scene only if the
 * saved unlock count allows it. Start reads that count once from PlayerPrefs, so a value saved
 * later while this scene is open is not seen until the scene loads again.
 */
using UnityEngine;

public class levels : MonoBehaviour {
	
	/// <summary>
	/// PlayerPrefs.GetInt returns 0 when the key is missing, so on a fresh install only level 1 can
	/// be opened.
	/// </summary>
	int levelcompletecheck1;
	
	void Start () {
		levelcompletecheck1 = PlayerPrefs.GetInt(gameEnum.LevelsUnlocked);
	}
	
	void Update () {
	}
	
	void OnGUI(){
		// The rectangles are rebuilt on every OnGUI call from the current screen size. Columns sit
		// at width/6, width/3 and width/2, and rows at height/8, height/3.5 and height/2.25, with
		// level 10 alone at height/1.6. On 1920x1080, level 1 sits at (320, 135) and is 240 by 135
		// pixels.
		Rect rectLevel1 = new Rect(Screen.width/6, Screen.height/8, Screen.width/8,Screen.height/8);
		Rect rectLevel2 = new Rect(Screen.width/3,Screen.height/8,Screen.width/8,Screen.height/8);
		Rect rectLevel3 = new Rect(Screen.width/2,Screen.height/8,Screen.width/8,Screen.height/8);
		Rect rectLevel4 = new Rect(Screen.width/6,Screen.height/3.5f,Screen.width/8,Screen.height/8);
		Rect rectLevel5 = new Rect(Screen.width/3,Screen.height/3.5f,Screen.width/8,Screen.height/8);
		Rect rectLevel6 = new Rect(Screen.width/2,Screen.height/3.5f,Screen.width/8,Screen.height/8);
		Rect rectLevel7 = new Rect(Screen.width/6,Screen.height/2.25f,Screen.width/8,Screen.height/8);
		Rect rectLevel8 = new Rect(Screen.width/3,Screen.height/2.25f,Screen.width/8,Screen.height/8);
		Rect rectLevel9 = new Rect(Screen.width/2,Screen.height/2.25f,Screen.width/8,Screen.height/8);
		Rect rectLevel10 = new Rect(Screen.width/3,Screen.height/1.6f,Screen.width/8,Screen.height/8);
		
		// Level 1 has no unlock check and always loads.
		if(GUI.Button(rectLevel1, "LEVEL 1"))
        {
            Application.LoadLevel("LEVEL1");
        }
        if(GUI.Button(rectLevel2, "LEVEL 2"))
        {
           // For button N, the two tests together mean the stored count is at least N. With a
           // stored 4, levels 1 to 4 load, and pressing buttons 5 to 10 does nothing.
           if(levelcompletecheck1>1 || levelcompletecheck1==2)
            {
                Application.LoadLevel("LEVEL2");
            }
            
        }
        if(GUI.Button(rectLevel3, "LEVEL 3"))
        {
         if(levelcompletecheck1>2 || levelcompletecheck1==3)
            {
                Application.LoadLevel("LEVEL3");
            }
		}
		 if(GUI.Button(rectLevel4, "LEVEL 4"))
        {
            if(levelcompletecheck1>3 || levelcompletecheck1==4)
            {
                Application.LoadLevel("LEVEL4");
            }
		}
        if(GUI.Button(rectLevel5, "LEVEL 5"))
        {
             if(levelcompletecheck1>4 || levelcompletecheck1==5)
            {
                Application.LoadLevel("LEVEL5");
            }
        }
        if(GUI.Button(rectLevel6, "LEVEL 6"))
        {
             if(levelcompletecheck1>5 || levelcompletecheck1==6)
            {
                Application.LoadLevel("LEVEL6");
            }
		}
		if(GUI.Button(rectLevel7, "LEVEL 7"))
        {
            if(levelcompletecheck1>6 || levelcompletecheck1==7)
            {
                Application.LoadLevel("LEVEL7");
            }
		}
		if(GUI.Button(rectLevel8, "LEVEL 8"))
        {
            if(levelcompletecheck1>7 || levelcompletecheck1==8)
            {
                Application.LoadLevel("LEVEL8");
            }
		}
		if(GUI.Button(rectLevel9, "LEVEL 9"))
        {
             if(levelcompletecheck1>8 || levelcompletecheck1==9)
            {
                Application.LoadLevel("LEVEL9");
            }
        }
        if(GUI.Button(rectLevel10, "LEVEL 10"))
        {
             if(levelcompletecheck1>9 || levelcompletecheck1==10)
            {
                Application.LoadLevel("LEVEL10");
            }
		}
	}
}

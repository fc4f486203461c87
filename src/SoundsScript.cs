using UnityEngine;

/// <summary>
/// Scene object holding the button sound; other scripts reach it through myScript.
/// </summary>
public class SoundsScript : MonoBehaviour {
	
	public static SoundsScript myScript;
	public GameObject Sound_Button;
	
	void Awake () {
		myScript = this;
	}
}

using UnityEngine;

/// <summary>
/// Loading screen: the screen that leaves for it names the scene to open in levelName.
/// </summary>
public class Loading : MonoBehaviour {
	
	public static string levelName;
	
	void Start () {
		Application.LoadLevel(levelName);
	}
}

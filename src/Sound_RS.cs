using UnityEngine;

/// <summary>
/// Whether the game's sound is on; it is on unless set otherwise.
/// </summary>
public class Sound_RS : MonoBehaviour {
	
	public static bool Sound = true;
}

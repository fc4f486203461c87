using UnityEngine;

/// <summary>
/// Menu state: Is_FromCarSel tells the menu that the player came from bus selection.
/// </summary>
public class NewMenu_Scene : MonoBehaviour {
	
	public static bool Is_FromCarSel;
}

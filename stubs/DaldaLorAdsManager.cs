// Stand-in for the DaldaLor ad and share service: a plain stand-in that says what was asked of it and
// shows nothing. No ad network or share sheet is reached.
using UnityEngine;

public enum GameState { LEVEL_FAIL }

public class DaldaLorAdsManager
{
	public static readonly DaldaLorAdsManager Instance = new DaldaLorAdsManager();

	public void ShowAd(GameState state) { Debug.Log("ads: ShowAd(" + state + ")"); }
	public void HideGplus() { Debug.Log("ads: HideGplus()"); }
	public void Share() { Debug.Log("ads: Share()"); }
}

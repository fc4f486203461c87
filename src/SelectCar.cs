using UnityEngine;

/// <summary>
/// Bus carousel: the arrows step clickCount through the five buses and slide CarsObj 50 units a
/// step, so that bus clickCount + 1 sits in the centre at x = -50 * clickCount.
/// </summary>
public class SelectCar : MonoBehaviour {
	
	public static int clickCount;
	public GameObject CarsObj;
	public GUITexture nextArrow, previousArrow;
	
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			if(nextArrow.GetScreenRect().Contains(Input.mousePosition) && clickCount < 4)
			{
				clickCount++;
			}
			if(previousArrow.GetScreenRect().Contains(Input.mousePosition) && clickCount > 0)
			{
				clickCount--;
			}
		}
		Vector3 pos = CarsObj.transform.position;
		CarsObj.transform.position = new Vector3(-50 * clickCount, pos.y, pos.z);
	}
}

/*
 * Turns touches, mouse presses and arrow keys into the static flags accelG and deAccelG for other
 * scripts to read, and swaps the pedal images while they are pressed. Update clears both flags
 * every frame, so a flag is true only while its input is held. Start hides the "NewPlayareabtns"
 * panel and stores it in the static controls field so other scripts can show it.
 */
using UnityEngine;

public class multitouch : MonoBehaviour {
	
	public Texture AccelDown,AccelUp,BreakDown,BreakUp;
	public GUITexture Gbrake,GDrivee;
	public static bool accelG,deAccelG,gearG;
	GameObject gearsetup;
	public bool DriveBackwards;
	public bool Drive;
	private int BTouchCount;
	private bool Released;
	public static GameObject controls;
	private void MovementControl (Vector2 position)
	{
		// Input on the pedals is ignored while the control panel is hidden.
		if(controls.activeInHierarchy){
			if (GDrivee.GetScreenRect().Contains(position)) {
				GDrivee.texture=AccelDown;
				accelG=true;
				
				
				
			}
			
			if (Gbrake.GetScreenRect().Contains(position)) {
				Gbrake.texture=BreakDown;
				deAccelG=true;
				
		  }
	   }
}
	// Use this for initialization
	void Start () {
		gearG = false;
		GDrivee.pixelInset = new Rect (0f, 0f, Screen.width / 9, Screen.height/3.5f);
		Gbrake.pixelInset = new Rect (0f, 0f, Screen.width / 12, Screen.height / 6);
		controls = GameObject.Find ("NewPlayareabtns");
		controls.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		// Clearing first means any pressed input sets the flag again later in this frame.
		accelG=false;
		deAccelG=false;
		Input.multiTouchEnabled = true;
		for (int i=0; i<(Input.touchCount); i++) {
			MovementControl (Input.touches [i].position);
		}
		if (Input.GetMouseButton(0)) MovementControl (Input.mousePosition);
		// Pedal images return to their up textures when the mouse button is released.
		if (Input.GetMouseButtonUp(0)) {
			GDrivee.texture=AccelUp;
			Gbrake.texture=BreakUp;
		}
		if (Input.GetKey(KeyCode.UpArrow)) {
			
			accelG=true;
		}
		if(Input.GetKey(KeyCode.DownArrow))
		{
			deAccelG=true;
		}
	}
	
	void OnMouseDrag ()
	{
		
	}
}

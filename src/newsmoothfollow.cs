/*
 * Camera controller for a driving level. Awake spawns the selected vehicle prefab at "Playerpos",
 * follows the object named "truck", and starts a 4 s intro after which SkipIt starts the countdown
 * and shows the controls. Each frame Update copies JControlledCar.camview and picks a mode: 1 is a
 * smoothed look-at, 2 is the driver seat, 3 and 4 are a chase view built by Cam, and 5 is a slow
 * approach. OnGUI draws the timer from the static startTime. State is shared through statics with
 * JControlledCar, multitouch.controls and pausescreen.
 */
using UnityEngine;
using System.Collections;
using System;

public class newsmoothfollow : MonoBehaviour {
	public static int totalLoadCount;
	private float distance=0.01f;
	private float height=20.1f;
	public float heightDamping=5f;
	public float rotationDamping=3f;
	public static bool isnotReset = true;
	public Transform Player1;
	public Vector3 relCameraPos;
	private float relCameraPosMag;
	private Vector3 newPos;
	
	public float smooth1=6.0f;
	/// <summary>
	/// Subtracted from the target's yaw in Cam. With 180 the camera sits distance units along the
	/// target's own forward axis: at a player yaw of 90 it sits at +8 on x in mode 4.
	/// </summary>
	public static float angle=176;
	private int camviewvalue;
	private Vector3 camview1;
	private Vector3 driverposition;
	private Quaternion driverot;
	private GUITexture drivertex;
	private GameObject truck;
	private string selectedtruck;
	private GameObject playerpos;
	public string[] loads;
	public static bool showbtns;
	GameObject driver1;
	GameObject intropos;
	GameObject CamAt_PickUp;
	public static float startTime;
	public static float restSeconds;
	public static int roundedRestSeconds;
	int displaySeconds;
    int displayMinutes;
	int countDownSeconds;
	string text;
	float waittime;
	
	GUIStyle myStyle = new GUIStyle() ;
	Font myFont;
	
	
	void Awake(){
		showbtns = false;
		intropos = GameObject.Find ("Introcam");
		StartCoroutine (wait1(4f));
		string name=Application.loadedLevelName;
		// The scene name must be at least five characters long, or Substring throws
		// ArgumentOutOfRangeException.
		string suffix=name.Substring(5);
		drivertex = GameObject.Find ("driver").guiTexture;
		drivertex.pixelInset = new Rect (0f,0f,Screen.width,Screen.height);
		drivertex.gameObject.SetActive(false);
		
		playerpos = GameObject.Find("Playerpos");
		selectedtruck = selectedBikeData.selectedbike;
		// Falls back to the "Bus3_New" prefab when no vehicle has been chosen. Resources.Load only
		// finds prefabs under a Resources folder.
		if(selectedtruck==null)
		{
			selectedtruck="Bus3_New";
		}
		
		
		truck = Instantiate(Resources.Load(selectedtruck)) as GameObject;
		truck.transform.position= playerpos.transform.position;
		truck.transform.rotation= playerpos.transform.rotation;
		// The follow target is found by name. The spawned clone is named "<prefab>(Clone)", so
		// "truck" must be some other object in the scene.
		Player1 = GameObject.Find("truck").transform;
		myFont = Resources.Load ("ALLSTAR4_2")as Font;
		
		driver1 = GameObject.Find("Driverposition1");
		angle = 180f;
		
		
		
		
		if(JControlledCar.currentlevel == 1)
			StartCoroutine(waitToRemoveHelp());
		
		print(" +++++++++++++++++camviewvalue"+camviewvalue);
	}
	
	IEnumerator waitToRemoveHelp()
	{
		yield return new WaitForSeconds (2.0f);	
		iTween.FadeTo(JControlledCar.HelpPop.gameObject, iTween.Hash("alpha", 1, "time", 1f, "delay", 1f, "easetype", "easeincubic"));
		iTween.FadeTo(JControlledCar.HelpPop.gameObject, iTween.Hash("alpha", 0, "time", 1f, "delay", 5f, "easetype", "easeincubic"));
		
		iTween.FadeTo(JControlledCar.instructions.gameObject, iTween.Hash("alpha", 1, "time", 1f, "delay", 1f, "easetype", "easeincubic"));
		iTween.FadeTo(JControlledCar.instructions.gameObject, iTween.Hash("alpha", 0, "time", 1f, "delay", 5f, "easetype", "easeincubic"));
	}
	
	/// <summary>
	/// Sets view 1 for the intro. If nothing has set showbtns by the end of the wait, it switches
	/// to view 4 and calls SkipIt.
	/// </summary>
	IEnumerator wait1(float sec){
		camviewvalue = 1;
		yield return new WaitForSeconds(sec);
		if(!showbtns) {
			print("8 secs ove Show Bnts");
			JControlledCar.camview = 4;					
			
			SkipIt();
		}
	}
	void Start(){
		CamAt_PickUp = GameObject.Find("CamAt_PickUp").gameObject;
		Invoke("Ad_InGame_RunAction",0.1f);
		
	}
	void Ad_InGame_RunAction(){
		if(Application.platform == RuntimePlatform.Android){
			print("Ad_InGame_RunAction is Called");
		}
		else{
			print("Ad_InGame_RunAction is Calling But You Dont Have Device!!!");
		}
	}
	
	/// <summary>
	/// Static so other scripts can skip the intro. Resetting the timer here makes the countdown
	/// start at the moment of the skip.
	/// </summary>
	public static void SkipIt(){
		JControlledCar.camview=4;
		ResetTimer();
		showbtns=true;
		JControlledCar.isskip=false;
		

		


		print("Skip It");
		
		
		
	}
	
	// Update is called once per frame
	void Update () {


		// Syncs the control panel with showbtns every frame, so setting showbtns from another
		// script (for example the pause screen) shows or hides the controls.
		multitouch.controls.SetActive(showbtns);

		camviewvalue=JControlledCar.camview;
		driverposition=JControlledCar.drivepos;
		driverot=JControlledCar.driverrotation;
		// When the level is complete, the camera drifts toward "Driverposition1", is forced to
		// view 1, and retargets to "offflight".
		if(JControlledCar.levelcomplete){
			transform.position=Vector3.Lerp(transform.position,driver1.transform.position,0.5f*Time.deltaTime);
			camviewvalue = 1;
			Player1 = GameObject.Find("offflight").transform;
		}
		
		if(camviewvalue==5){
			showbtns=false;
			transform.position=Vector3.Lerp(transform.position,Player1.position,0.2f*Time.deltaTime);
			SmoothLookAt();
			camera.farClipPlane=800f;
		}
		if(JControlledCar.passcamera){
			camera.farClipPlane=250f;
			camviewvalue=1;
		}
		
		if(camviewvalue==1){
			camera.farClipPlane=250f;
			
			// The x term scales with frame time, so at 60 fps it is about 4.17. The target offset
			// therefore differs with frame rate.
			camview1=new Vector3(250*Time.deltaTime,3f,-10f);
			relCameraPos=Vector3.Lerp(relCameraPos,camview1,0.5f*Time.deltaTime);
			if(JControlledCar.passcamera){
				transform.position=Vector3.Lerp(transform.position,newPos, smooth1/5*Time.deltaTime);
			}
			
			SmoothLookAt();
			drivertex.gameObject.SetActive(false);
			camera.fieldOfView = 60f;
		}
		
		else if(camviewvalue==2){
			
			camera.farClipPlane=250f;
			// Cam aims the camera at the target, then the position is replaced by the driver seat.
			// The camera keeps Cam's rotation but sits at JControlledCar.drivepos.
			Cam ();
			drivertex.gameObject.SetActive(true);
			camview1=driverposition;
			transform.position=driverposition;
			camera.fieldOfView = 70f;
			angle = 180f;
		}
		else if(camviewvalue==4){
			camera.farClipPlane=250f;
			angle = 180f;
			height=4f;
			distance=8f;
			Cam ();
		} else if(camviewvalue==3){
			camera.farClipPlane=250f;
			
			height=5f;
			Cam ();
			drivertex.gameObject.SetActive(false);
			camera.fieldOfView = 60f;
		}
		
		
		// Builds five points from camDirec toward aboveTarget in quarter steps. ViewingPosCheck
		// accepts every point, so the loop stops at index 0 and newPos becomes Player1.position +
		// relCameraPos.
		Vector3 camDirec=Player1.position+relCameraPos;
		Vector3 aboveTarget=Player1.position+Vector3.up*relCameraPosMag;
		Vector3[] checkPositions=new Vector3[5];
		checkPositions[0]=camDirec;
		checkPositions[1]=Vector3.Lerp(camDirec,aboveTarget,0.25f);
		checkPositions[2]=Vector3.Lerp(camDirec,aboveTarget,0.5f);
		checkPositions[3]=Vector3.Lerp(camDirec,aboveTarget,0.75f);
		checkPositions[4]=aboveTarget;
		
		for(int i=0;i<checkPositions.Length;i++){
			if(ViewingPosCheck(checkPositions[i])) break;
		}
	}
	bool ViewingPosCheck(Vector3 checkPos){
		newPos=checkPos;
		return true;
	}
	
	//look at PLayer Smoothing
	void SmoothLookAt(){
		Vector3 relPlayerPos=Player1.position-transform.position;
		Quaternion lookat=Quaternion.LookRotation(relPlayerPos,Vector3.up);
		transform.rotation=Quaternion.Lerp(transform.rotation,lookat,smooth1*Time.deltaTime);			
	}
	void OnGUI (){
		myStyle.font = myFont;
		myStyle.normal.textColor = Color.yellow;
		myStyle.fontSize = 15;
		if(showbtns==true){
			// countDownSeconds is never assigned here, so it stays 0 and restSeconds goes
			// negative. After 75 s: ceil(-75) = -75, -75 % 60 = -15 and -75 / 60 = -1, so Math.Abs
			// gives "01:15" and the label counts up.
			float elapsedSeconds = (Time.time - startTime);
			restSeconds = countDownSeconds - elapsedSeconds;
			JControlledCar.timeseconds = restSeconds;
			if(restSeconds == 60)
			{
				print ("One Minute Left");
			}
			
			roundedRestSeconds = Mathf.CeilToInt (restSeconds);
			displaySeconds = Math.Abs (roundedRestSeconds % 60);
			displayMinutes = Math.Abs (roundedRestSeconds / 60);
			text = string.Format("{0:00}:{1:00}", displayMinutes, displaySeconds);
			GUI.Label(new Rect(Screen.width/2, Screen.height/20, Screen.width/3 ,Screen.height/3 ),text, myStyle);
		}
	}
	
	public static void ResetTimer(){
		startTime = Time.time;
	}
	
	void Cam(){
		// Unity's overloaded bool check also stops here when the target has been destroyed.
		if(!Player1)return;
		float wantedAngle=	Player1.eulerAngles.y-angle;
		float wantedHeight=Player1.position.y+height;
		
		float currentAngle=transform.eulerAngles.y;		
		float currentHeight=transform.position.y;
		
		// Damping times deltaTime is the fraction of the remaining gap closed each frame.
		// rotationDamping 3 at 60 fps closes 5% per frame, and LerpAngle wraps across 360 degrees.
		currentAngle=Mathf.LerpAngle(currentAngle,wantedAngle,rotationDamping*Time.deltaTime);
		
		currentHeight=Mathf.Lerp(currentHeight,wantedHeight,heightDamping*Time.deltaTime);
		
		Quaternion currentRotation=Quaternion.Euler(0,currentAngle,0);
		
		transform.position=Player1.position;
		transform.position-=currentRotation*Vector3.forward*distance;
		
		
		// The driver-seat view skips the height so that mode 2 can place the camera itself.
		if(camviewvalue !=2)
			transform.position=new Vector3(transform.position.x,currentHeight,transform.position.z);
		
		transform.LookAt(Player1);
	}
	
}

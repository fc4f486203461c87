/*
 * Drives a four-wheel rigidbody vehicle from the touch pedal flags in multitouch and the on-screen
 * wheel angle in steering, and ends the level by loading a scene after certain collisions. Each
 * physics step, FixedUpdate reads the inputs, derives engine rpm from the front wheels, lets
 * shiftgears pick a gear, sets motor torque and steer angle, then publishes the driver pose and
 * level number through statics. Awake must find the pause and help textures before play starts,
 * and Start caches the front-wheel grip that ReverseSlip restores. Touches go to MovementControl,
 * which opens the pause panel and updates speed and front slip.
 */
using UnityEngine;
using System.Collections;

[RequireComponent (typeof (Rigidbody))]

public class JControlledCar : MonoBehaviour
{
public float steerstrength = 30f;

private float engtorque = 250f;

public float maxengrpm= 3000f;

public float minengrpm= 1000f;

private float mass = 1000f;

public WheelCollider frontleft;

public WheelCollider frontright;

public WheelCollider rearleft;

public WheelCollider rearright;

public float speed;

public float[] gearratio;

public int currentgear;

private float engrpm;

public Transform com;

private bool isaccelarate;

private bool isbrake;

private float steeringangle;

private bool isreverse;

private bool levelfail = false;

public static bool levelcomplete=false;

private string Gearvalue;

private GameObject driver;

public static Vector3 drivepos;

public static Quaternion driverrotation;

public static float timeseconds;

public static int currentlevel;

private string levelname;

private Vector3 pausePos = new Vector3(0.21f, 0.3f, 1f);

/// <summary>
/// The pause icon, pause panel and level-1 help overlays are found by object name, so a scene
/// without "pause", "pausescreen", "HelpPop" or "instructions" throws here. The icon is a square
/// one twelfth of the screen width wide, and the panel stays hidden until the icon is tapped.
/// </summary>
void Awake(){

 pausesymbol=GameObject.Find("pause").guiTexture;
pausesymbol.pixelInset= new Rect(0, 0, (Screen.width)/12, (Screen.width)/12);

pausebg=GameObject.Find("pausescreen").guiTexture;
		pausebg.pixelInset= new Rect(0,0,(Screen.width)/1.9f,(Screen.height)/2f);
	
		pausebg.gameObject.SetActive(false);

HelpPop=GameObject.Find("HelpPop").guiTexture;
instructions=GameObject.Find("instructions").guiTexture;
levelcomplete=false;


}

void Start()
{
// Moves the centre of mass 1.5 units down from where the rigidbody placed it.
rigidbody.centerOfMass+=new Vector3(0,-1.5f,0);
// The wheels' own grip, read once: ReverseSlip lowers it while the bus rolls backwards and puts
// it back after.
        myForwardFriction= frontleft.forwardFriction.stiffness;
        mySidewayFriction= frontleft.sidewaysFriction.stiffness;
}

void FixedUpdate()
{
// These are the reduced grip values ReverseSlip applies while rolling backwards, and they are
// reset to the same constants every step.
slipForwardFriction=0.05f; 
         slipSidewayFriction=0.022f;

isaccelarate= multitouch.accelG;

isbrake = multitouch.deAccelG;

steeringangle = steering.angle;

isreverse =multitouch.gearG;

print("isaccc"+isaccelarate);
print("isbrake"+isbrake);

// The force is ten times the gravity vector and is not scaled by the rigidbody's mass, so a
// heavier body gains less from it.
rigidbody.AddForce(Physics.gravity*10);

// This is the average front-wheel rpm times the current gear ratio; wheels at 100 and 120 rpm with
// ratio 3 give 330. currentgear must index gearratio, or this line throws.
engrpm = ((frontleft.rpm+frontright.rpm)/2*gearratio[currentgear]);

	shiftgears();
	

// Torque is engtorque divided by the gear ratio times accel, and the rear wheels get half; at
// ratio 2 and accel 0.25 that is 31.25 front and 15.625 rear, while reverse (accel -0.1) gives
// -12.5 and -6.25.
if(isaccelarate){
	if(isreverse)

{		
accel=-0.1f;

frontleft.motorTorque=engtorque/gearratio[currentgear]*accel;
frontright.motorTorque=engtorque/gearratio[currentgear]*accel;
rearleft.motorTorque=engtorque/gearratio[currentgear]*accel/2;
rearright.motorTorque=engtorque/gearratio[currentgear]*accel/2;
}
	
	else{
accel=0.25f;
				
				frontleft.motorTorque=engtorque/gearratio[currentgear]*accel;
frontright.motorTorque=engtorque/gearratio[currentgear]*accel;
rearleft.motorTorque=engtorque/gearratio[currentgear]*accel/2;
rearright.motorTorque=engtorque/gearratio[currentgear]*accel/2;
}
}

else if(isbrake && accel>=0) 
{ 
		// Each braking step removes a tenth of accel, and the wheels' torque with it. It decays
		// toward zero but never crosses it, so the accel >= 0 guard stays true.
		accel-=accel/10;
frontleft.motorTorque=engtorque/gearratio[currentgear]*accel;
frontright.motorTorque=engtorque/gearratio[currentgear]*accel;
rearleft.motorTorque=engtorque/gearratio[currentgear]*accel/2;
rearright.motorTorque=engtorque/gearratio[currentgear]*accel/2;
}

	else if(isbrake==false && isaccelarate==false)
	{
			rigidbody.velocity=Vector3.zero;
	}

// The horizontal axis runs from -1 to 1, so it adds up to steerstrength degrees either way on top
// of the wheel angle.
frontleft.steerAngle= steeringangle + steerstrength * Input.GetAxis("Horizontal");
frontright.steerAngle= steeringangle + steerstrength * Input.GetAxis("Horizontal");

// The driver is found by name every step. driverrotation takes this body's rotation, not the
// driver object's.
driver = GameObject.Find("Driverpositionnew");

drivepos= driver.transform.position;
driverrotation=transform.rotation;

levelname = Application.loadedLevelName;

print("levelname"+levelname);
		// Scene names are expected to be five characters followed by the number, so "LEVEL3" gives
		// 3; any other form makes int.Parse throw.
		currentlevel = int.Parse(levelname.Substring(5));
		
print("level :: "+currentlevel);


		// Awake clears levelcomplete and reaching Destination sets it, so this load happens only
		// after that hit and only if no obstacle was hit first.
		if(!levelfail && levelcomplete ){
                
                Application.LoadLevel("levelcomplete");
                
         	}
   			
   			
   			// The button is checked as held, so this runs every physics step the screen is
   			// touched, not only on the press.
   			if (Input.GetMouseButton(0))
   			 {
      				 MovementControl(Input.mousePosition);
      				
     			   }

}

	/// <summary>
	/// Objects are matched by exact name. An obstacle hit also sets levelfail, which blocks the
	/// completion load in FixedUpdate if the scene has not changed yet.
	/// </summary>
	void OnCollisionEnter(Collision col){
		
		if(col.gameObject.name=="obstacle"){
			
			print("Level fail");
			
			levelfail=true;
			
			Application.LoadLevel("levelfail");			
			
			print("collie"+ col.gameObject);
		}
		
		if(col.gameObject.name=="Destination"){
			
			levelcomplete = true;
			
			print("Level clear");
			
		}

	}

    void MovementControl( Vector2 position){

// GetScreenRect and mousePosition both use bottom-left screen coordinates. Setting timeScale to 0
// halts physics steps, so FixedUpdate stops until something restores it.
if (pausesymbol.GetScreenRect().Contains(position)){
        	
 			        	
			 		pausebg.gameObject.SetActive(true);
        			 Time.timeScale=0;
}
        
// Speed comes from the front-left wheel: radius 0.5 at 100 rpm gives 6*0.5*100*60/1000 = 18.
// Negative rpm while rolling backwards makes it negative, and ReverseSlip reads that sign.
currentspeed = 6 * frontleft.radius* frontleft.rpm * 60 / 1000;
ReverseSlip();

	}
	
	public static int camview = 1;
	
	public GUIStyle pauseStyle;
	public Texture2D camsymbol;

	
    void OnGUI()
    {
	GUIStyle button = new GUIStyle();
	button.padding=new RectOffset(0,0,0,0);

		
		// The button sits one sixteenth of the screen in from the top-left and cycles camview
		// through 1, 2, 3 and back to 1; the label shows the current value.
		if (GUI.Button(new Rect(( Screen.width )/16, ( Screen.height )/16, (Screen.width)/8, (Screen.height)/8),camsymbol,button)){
		if(camview<3){
			camview++;
		}
		else{
camview=1;
		}
		}
		GUI.Label(new Rect((Screen.width )/3, (Screen.height )/32, (Screen.width)/4, (Screen.height )/4),camview.ToString());

    }

	private GUITexture pausebg;
	public static bool gamepause;
	public static bool passcamera;
	public static bool isskip;
	public static GUITexture HelpPop;
	public static GUITexture instructions;
	private GUITexture pausesymbol;
	
private float currentspeed;

private float slipForwardFriction;
private float slipSidewayFriction;
private float myForwardFriction;
private float mySidewayFriction;
private float accel;
private int appropriategear;

IEnumerator wait (float sec){
yield return new WaitForSeconds(sec);
}

void shiftgears()
{ 

	// To shift up, this scans from index 0 for the first ratio that keeps front-left rpm times
	// ratio under maxengrpm, and keeps the gear if none does. With rpm 800 and ratios {4, 2, 1},
	// 3200 fails and 1600 passes, so it picks gear 1.
	if(engrpm >= maxengrpm){
		int gearno=currentgear;
	for( int i=0;i<gearratio.Length;i++){
		
		if(frontleft.rpm*gearratio[i]<maxengrpm)
			{ 
				gearno=i;
				break;
			}

	}

currentgear = gearno;


}
	
	// To shift down, this scans from the last index down for the first ratio that lifts rpm times
	// ratio above minengrpm. With rpm 300 and ratios {4, 2, 1}, 300 and 600 fail and 1200 passes,
	// so it picks gear 0.
	if (engrpm <= minengrpm)
	{
		 appropriategear = currentgear;		
		for( int j=gearratio.Length-1; j >= 0; j--){
		
			if(frontleft.rpm * gearratio[j]>minengrpm)
			{  
				appropriategear = j;
				break;
			}
		}
		 
		currentgear =appropriategear;
	}

}

void ReverseSlip(){

// Below zero the front wheels get the slip constants from FixedUpdate; otherwise they get the
// front-left values cached in Start.
if(currentspeed<0)
{
	SetFrontSlip(slipForwardFriction,slipSidewayFriction); 
}
else
{
	SetFrontSlip(myForwardFriction,mySidewayFriction);
}



}

void SetRearSlip( float currentForwardFriction,float currentSidewayFriction)
{
	float rearfForwardStiffness=rearleft.forwardFriction.stiffness;
	float rearrForwardStiffness=rearright.forwardFriction.stiffness;
	float rearfSideStiffness=rearleft.sidewaysFriction.stiffness;
	float rearrSideStiffness=rearright.sidewaysFriction.stiffness;

	rearfForwardStiffness=currentForwardFriction;
	rearrForwardStiffness=currentForwardFriction;
	rearfSideStiffness=currentSidewayFriction;
	rearrSideStiffness=currentSidewayFriction;

}

 void SetFrontSlip(float currentForwardFriction,float currentSidewayFriction)
{
	
	WheelFrictionCurve frontfForwardFriction=frontleft.forwardFriction;
	WheelFrictionCurve frontrForwardFriction=frontright.forwardFriction;
	WheelFrictionCurve frontfSideFriction=frontleft.sidewaysFriction;
	WheelFrictionCurve frontrSideFriction=frontright.sidewaysFriction;
	
	
	frontfForwardFriction.stiffness=currentForwardFriction;
	frontrForwardFriction.stiffness=currentForwardFriction;
	frontrSideFriction.stiffness=currentSidewayFriction;
	frontfSideFriction.stiffness=currentSidewayFriction;
	// The curves are copies, so they take effect only when handed back to the wheels.
	frontleft.forwardFriction=frontfForwardFriction;
	frontright.forwardFriction=frontrForwardFriction;
	frontleft.sidewaysFriction=frontfSideFriction;
	frontright.sidewaysFriction=frontrSideFriction;
}

}

/*
 * Follows the scene waypoints w1 to w4, copying the current target's rotation each frame and
 * advancing the target once within waypointRadius. Static flags report progress: cam8 once the
 * second waypoint becomes the target, and islanded while standing on w4. Position changes only
 * through wait, which is started every frame while JControlledCar.levelcomplete is true; each run
 * moves one step toward the target ten seconds later.
 */
using UnityEngine;
using System.Collections;

public class waypoints : MonoBehaviour {
	
	public Transform[] waypoints1;
	public static bool islanded,camerachange;
	
	public static bool cam8,tyrestraight;
	public float waypointRadius = 1;

	private bool loop;
	private float speed;
	
	private Vector3 currentHeading;
	private Vector3 targetHeading;
	
	private int targetwaypoint;
	
	private Transform _transform;
		// Use this for initialization
	void Start () {
		
		// waypoints1 needs at least four slots.
		waypoints1[0]= GameObject.Find("w1").transform;
			waypoints1[1]= GameObject.Find("w2").transform;
				waypoints1[2]= GameObject.Find("w3").transform;
					waypoints1[3]= GameObject.Find("w4").transform;
					
					_transform=transform;
					
		targetwaypoint=0;
		
		islanded=false;
		
		camerachange=false;
		
		cam8=false;
		
		tyrestraight=false;
	}
	
	// Update is called once per frame
	void Update () {
		
		speed=40;
		
		_transform.rotation=waypoints1[targetwaypoint].rotation;
		
		if(Vector3.Distance(_transform.position,waypoints1[targetwaypoint].position)<= waypointRadius)
		{
			targetwaypoint ++;
			
			// Past the end, the target stays on index 3, the last of the four.
			if(targetwaypoint >= waypoints1.Length)
			{
				targetwaypoint=3;
			}
		}
		
		
		{
			
		if (targetwaypoint==1){ // for 1st position
			
			cam8=true;
		}
		if(targetwaypoint==2){ // for climbing ramp
		}
		if(targetwaypoint==3){ // for jumping
		}
		
		}	
			
		if(JControlledCar.levelcomplete)
		 {
		 	StartCoroutine(wait());
		 }
		
		if(_transform.position==waypoints1[3].position)
		{
			camerachange=false;
			
			islanded=true;
			
			print("speed decrease");
		}else{
			
			 islanded=false;
			
		}
		
	}
	
	IEnumerator wait()
	{
		yield return new WaitForSeconds(10f);
		
		// The step is speed times the frame time at the moment the coroutine resumes, aimed at
		// whichever waypoint is the target then.
		_transform.position=Vector3.MoveTowards(_transform.position,waypoints1[targetwaypoint].position,Time.deltaTime*speed);
	}
}

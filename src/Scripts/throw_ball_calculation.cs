/*
 * Times how long the pointer holds the ball and maps that time to launch settings. A press on
 * "newball" sets the static islaunch_ball. While it stays set, Update accumulates time, drags
 * new_ball along x under the pointer and rotates it according to the drag direction. After
 * release, the next Update with a hit stores power, speed and delay through set_speedandpower and
 * clears the timer. Everything pauses while the back dialog is open.
 */
using UnityEngine;

public class throw_ball_calculation : MonoBehaviour {

	public float speed= 25.0f;
	public float power = 140;
	private float timer;
	public static bool islaunch_ball;
	public static float definespeed;
	public static float definepower;
	public static float timer_for_next_ball;
 	public static int click;
	public AudioClip swapslow;
	public AudioClip swapmediumslow;
	public AudioClip swapfast;
	public AudioClip swapmediumfast;
	public float rotationSpeed=100.0f;
	public float hittingbb;

	

	public virtual void  Start (){
		timer = 0;
		islaunch_ball = false;
	}

	public virtual void Update (){
		if(!onbackpress.is_back_press){
 		Ray r = Camera.main.ScreenPointToRay (Input.mousePosition);
		RaycastHit hit = new RaycastHit ();

	    if (Physics.Raycast (r.origin, r.direction, out hit)) {

			if(islaunch_ball){				
				timer = timer + Time.deltaTime;
				if(hit.collider.tag=="newball"){
				Vector3 newBallPosition = GameObject.Find("new_ball").transform.position;
				
				
				newBallPosition.x = hit.point.x;
				
				GameObject.Find("new_ball").transform.position = newBallPosition;
				

			}
				var hitting = hit.point.x;
				Debug.Log("hitting"+hitting);
				// hittingbb holds the previous frame's x. Equal values pass both tests, so the two
				// opposite rotations cancel out.
				if(hitting>=hittingbb){			//for left rotation 
					
				GameObject.Find("new_ball").transform.Rotate(new Vector3(0, 0, rotationSpeed * Time.deltaTime));

				}
			if(hitting<=hittingbb){			//for right rotation 
					
				GameObject.Find("new_ball").transform.Rotate(new Vector3(0, 0, -rotationSpeed * Time.deltaTime));

				}

				hittingbb=hit.point.x;
				Debug.Log("hittingbb"+hittingbb);
				
				}else{
				// This runs on every frame without a launch, so the values reflect the last hold
				// until the next press.
				set_speedandpower();
				timer = 0;
				}



			if (Input.GetButtonDown ("Fire1")) {
				
				if(hit.collider.tag == "newball")
			    {
					click++;
					islaunch_ball = true;
				}
				
			}

			if (Input.GetButtonUp ("Fire1")) {
				if(hit.collider.tag == "newball" || hit.collider.tag == "ball_stand"){

						islaunch_ball = false;
				 }
			}

		}
	}
}
	
	/// <summary>
	/// Longer holds give lower power and higher speed. Example: a timer of 0.8 falls in (0.7, 0.9]
	/// and gives power 100, speed 30 and a 1 s delay, while 2.0 gives power 32, speed 80 and a 2 s
	/// delay.
	/// </summary>
	public virtual void set_speedandpower (){
		if(timer<=.5f){
			timer_for_next_ball=.5f;
			definepower = 250;
			definespeed=15;
		}
		else if(timer>.5f && timer<=.7f){
			 timer_for_next_ball=.8f;
			definepower = 140;
			definespeed=25;
		}
		else if(timer>.7f && timer<=.9f){
			timer_for_next_ball=1;
			definepower = 100;
			definespeed=30;
		}
		else if(timer>.9f && timer<=1.2f){
			timer_for_next_ball=1.2f;
			definepower = 60;
			definespeed=40;
		}
		else if(timer>1.2f && timer<=1.5f){
			timer_for_next_ball=1.5f;
			definepower = 45;
			definespeed=60;
		}
		else if(timer>1.5f){
			timer_for_next_ball=2.0f;
			definepower = 32;
			definespeed=80;
		}
	
	}
}

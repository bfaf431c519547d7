/*
 * Each frame, slides the object named "new_ball" 0.1 units toward negative x until its x reaches
 * 0, then stops. Once that slide is done, reset_position_of_ball puts the ball at posCam1, raised
 * 0.5 units. The static flag is shared by every instance and is set to true in Start.
 */
using UnityEngine;
[System.Serializable]
public class setballmovements : MonoBehaviour {
	
	public Transform posCam1,posCam2,positionCurrent;
	public GameObject object_position;
	public float speedAdjust;
	[System.NonSerialized]
	static public bool is_setposition_of_ball = true;
	
	
	public void Start () {
		// This raises the object carrying the script, which is not always "new_ball".
		Vector3 startPosition = transform.position;
		startPosition.y = startPosition.y + 0.5f;
		transform.position = startPosition;
		is_setposition_of_ball = true;
	}
	public void moveball()
	{
		if(is_setposition_of_ball == true)
		{
			// The step is per frame and not scaled by time; a ball starting at x 3 needs 30 frames
			// to arrive.
			Vector3 ballPosition = GameObject.Find("new_ball").transform.position;
			ballPosition.x = ballPosition.x - 0.1f;
			GameObject.Find("new_ball").transform.position = ballPosition;
			if(GameObject.Find("new_ball").transform.position.x <= 0){
				is_setposition_of_ball = false;
			}
		}
	}
	public void Update () {
		moveball();
	}
	public void reset_position_of_ball(){
		// Acts only after the slide has ended, and the flag stays false, so the moved ball is not
		// slid again.
		if(is_setposition_of_ball == false)
		{
			
			GameObject.Find("new_ball").transform.position = posCam1.transform.position	;
			Vector3 ballPosition = GameObject.Find("new_ball").transform.position;
			ballPosition.y = ballPosition.y + 0.5f;
			GameObject.Find("new_ball").transform.position = ballPosition;
			
		}
	}
}

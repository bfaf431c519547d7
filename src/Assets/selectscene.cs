/*
 * Drives a carousel of four scenes: arrow taps slide to the neighbouring scene, dragging sideways
 * turns this object, and tapping the scene image loads that scene when it is unlocked. Progress is
 * kept in PlayerPrefs as "Total Score"+n, the "unlockscene"+n flags and "current_scene_index".
 * Each arrow coroutine animates, steps the index, reloads that scene's score, then calls
 * check_lockand_unlock_scene to set can_open_scene and open_scene_no, and calls
 * openScenewindowshow to set Shooter's flag. finish_first blocks a second arrow press until the
 * running coroutine ends. Escape on Android, or touching back, returns to "mainmenu 1".
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class selectscene : MonoBehaviour {
	
	public Texture2D [] yes_texture;
	public Renderer [] yes_renderer;
	public Texture2D [] no_texture;
	public Renderer [] no_renderer;
	public Renderer lock_renderer;
	public Transform lock_gameobject;
	public Renderer left_renderer;
	public Renderer right_renderer;
	public Renderer scene_renderer;
	public Texture2D [] left_arrow_Texture;
	public Texture2D [] right_arrow_Texture;
	public Texture2D [] Scene_normal_Texture;
	public Texture2D [] Scene_rollover_Texture;
	public AudioClip ButtonSound;
	/// <summary>
	/// True while the scene on show is unlocked, and select_scene loads a scene only then.
	/// </summary>
	bool can_open_scene =true;
	int current_scene_index;
	[System.NonSerialized]
	static public int selected_scene_index;

	/// <summary>
	/// Hit x at the moment of the press, which the drag test compares against the current hit.
	/// </summary>
	float touch_start_x;
	bool is_touchonscreen;
	bool can_be_moved;
	
	public GameObject PointerObject,left,right;
	public GUIText textHints;
	/// <summary>
	/// Points needed per scene, indexed by scene number minus one. The index can reach 3, so at
	/// least four entries are read.
	/// </summary>
	public int []Score_get_for_next_scene;
	bool is_sound_on;
	private int unlock_scene;
	/// <summary>
	/// One-based number of the last unlocked scene shown, which select_scene uses to build the
	/// scene name.
	/// </summary>
	int open_scene_no = 1;
	public Texture2D [] lock_texture;
	public bool finish_first;
	public GUITexture back;
	int total_score;
	private int sceneno;
	
	public void Start () {
		// Keeps the WaitForSeconds delays in the arrow coroutines running at normal speed.
		Time.timeScale = 1;
		Shooter.levelNo=1;

		total_score = PlayerPrefs.GetInt("Total Score"+1);
		left_renderer.transform.localPosition = new Vector3(-32,-1.8f,50);
		
		if(PlayerPrefs.GetInt("sound")==0) {
			is_sound_on =  false;
		}else{
			is_sound_on =  true;
		}
		can_open_scene =true;
		
		// Scene 1 is always marked unlocked, so the first card can be opened without any score.
		PlayerPrefs.SetInt("unlockscene"+1 , 1);

		textHints.GetComponent<GUIText>().text =   "Points: " + total_score + "/" + Score_get_for_next_scene[0];

		
		// Scene 1 starts open, so the lock is hidden and set back to z 7, the same as
		// check_lockand_unlock_scene does for an unlocked scene.
		lock_renderer.GetComponent<Renderer>().enabled = false;
		Vector3 lockPosition = lock_renderer.transform.localPosition;
		lockPosition.z = 7;
		lock_renderer.transform.localPosition = lockPosition;
		// Only the Shooter flag is set here; can_open_scene and open_scene_no keep their defaults
		// of true and 1.
		openScenewindowshow(1);
		finish_first = true;
	}
	
	public void Update () {
		
		// Press, release and drag are all handled only while this ray hits a collider, so a
		// release over empty space is not seen here.
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit checkRay = new RaycastHit();
	
		if(Physics.Raycast(ray.origin, ray.direction, out checkRay))				
		{ 
			if (Input.GetButtonDown("Fire1"))
			{
				can_be_moved = false;
				is_touchonscreen = true;
				touch_start_x = checkRay.point.x;
				if(checkRay.collider.tag == "left")
				{	
					// finish_first stays false until the coroutine clears it, so further presses
					// during the slide do nothing.
					if(finish_first == true){
						StartCoroutine(leftarrow());
						finish_first = false;
					}
				}
				if(checkRay.collider.tag == "right")
				{
					if(finish_first == true){
						StartCoroutine(rightarrow());
						finish_first = false;
					}
				}
				if(checkRay.collider.tag == "selectscene"){
					
				    if(is_sound_on)GetComponent<AudioSource>().PlayOneShot(ButtonSound);
					
					scene_renderer.material.mainTexture = Scene_rollover_Texture[current_scene_index];
				}
				
			}
			
			// Releasing the press resets the rotation, restores the arrow textures and loads the
			// scene if the release lands on the scene image.
			if (Input.GetButtonUp("Fire1"))
			{
				
				can_be_moved = false;
				 transform.eulerAngles = Vector3.zero;
				is_touchonscreen = false;
				
				if(checkRay.collider.tag == "selectscene"){
				   select_scene();
				}
				
				left_renderer.material.mainTexture = left_arrow_Texture[0];
				right_renderer.material.mainTexture = right_arrow_Texture[0];
				scene_renderer.material.mainTexture = Scene_normal_Texture[current_scene_index];
				
				
			}
			
			if(is_touchonscreen == true)
			{
				// A drag starts once the hit moves more than 5 units in x either way; for example,
				// a press at x 2 and a current hit at x 8 gives a change of 6.
				if((touch_start_x - checkRay.point.x > 5) || (touch_start_x - checkRay.point.x < -5))
				{
					can_be_moved = true;
					
				}
		    }
			if(can_be_moved)
			{
				// The hit's x is used directly as a yaw in degrees, and only while it lies between
				// -30 and 30.
				if(checkRay.point.x < 30 && checkRay.point.x > -30)
					transform.eulerAngles = new Vector3(0,checkRay.point.x,0);
			}
		}
		if(Application.platform == RuntimePlatform.Android)
		{
			if(Input.GetKeyUp(KeyCode.Escape))
			{
				Application.LoadLevel("mainmenu 1");
			}
		}
		
		
		if (Input.touchCount > 0)
		{
			foreach(Touch touchIterator in Input.touches)
			{
				if (touchIterator.phase == TouchPhase.Began)
				{
					
					// Touch-down on the back texture also returns to the menu, apart from the
					// Escape key.
					if (back.HitTest(touchIterator.position))
					{
						Application.LoadLevel("mainmenu 1");
	
					}
				}
			}
		}	
	
	}
	
	
	/// <summary>
	/// Shows the pressed arrow, plays the slide animations, waits 1 s and then 0.2 s, and only then
	/// steps the index down, saves it and refreshes the lock, score text and Shooter flag.
	/// </summary>
	public IEnumerator leftarrow() {
		
		left_renderer.material.mainTexture = left_arrow_Texture[1];
		
		if(is_sound_on) GetComponent<AudioSource>().PlayOneShot(ButtonSound);
		scene_renderer.GetComponent<Animation>().Play("slide4");
	
		lock_renderer.GetComponent<Animation>().Play("slide4");
		
		yield return new WaitForSeconds(1);
		scene_renderer.GetComponent<Animation>().Play("slide3");

		yield return new WaitForSeconds(0.2f);
		finish_first = true;
		current_scene_index--;
		// Clamped at 0, so a left press on the first scene replays the animation but keeps scene
		// 1.
		if(current_scene_index < 0)
			current_scene_index = 0;
		PlayerPrefs.SetInt("current_scene_index", current_scene_index);
		scene_renderer.material.mainTexture = Scene_normal_Texture[current_scene_index];
		
		
		// One-based scene number; for example, index 0 gives scene 1 and the key "Total Score1".
		sceneno = current_scene_index + 1;
		
		left_renderer.transform.localPosition = new Vector3(-27.3f,- 8.6f,-11.4f);
		// Every branch places the arrows at the same mirrored positions.
		if(sceneno == 1){
			left_renderer.transform.localPosition = new Vector3(-27.3f,- 8.6f,-11.4f);
			right_renderer.transform.localPosition = new Vector3(27.3f,- 8.6f,-11.4f);
		}else if(sceneno == 2 || sceneno == 3){
			left_renderer.transform.localPosition = new Vector3(-27.3f,- 8.6f,-11.4f);
			right_renderer.transform.localPosition = new Vector3(27.3f,- 8.6f,-11.4f);
		}else if(sceneno == 4){
			left_renderer.transform.localPosition = new Vector3(-27.3f,- 8.6f,-11.4f);
			right_renderer.transform.localPosition = new Vector3(27.3f,- 8.6f,-11.4f);
		}
		
		total_score = PlayerPrefs.GetInt("Total Score"+ sceneno);
		print("obtotal_score = " +sceneno);
		check_lockand_unlock_scene(sceneno, total_score);
		
		openScenewindowshow(sceneno);
		
		// Shows the score against the requirement for the scene on show, for example
		// "Points:40/100".
		textHints.GetComponent<GUIText>().text =   "Points:"+ "" + total_score + "/" + Score_get_for_next_scene[current_scene_index];
	}
	/// <summary>
	/// Mirror of leftarrow: it plays the other slide animations and steps the index up.
	/// </summary>
	public IEnumerator rightarrow() {
		
		if(is_sound_on) GetComponent<AudioSource>().PlayOneShot(ButtonSound);
		
		scene_renderer.GetComponent<Animation>().Play("slide2");
		lock_renderer.GetComponent<Animation>().Play("slide2");
		right_renderer.material.mainTexture = right_arrow_Texture[1];
		yield return new WaitForSeconds(1);
		scene_renderer.GetComponent<Animation>().Play("Slide");
		
		yield return new WaitForSeconds(0.2f);
		finish_first = true;
		current_scene_index++;
		// Clamped at 3, which keeps the index within four scenes and within the texture and score
		// arrays.
		if(current_scene_index > 3)
			current_scene_index = 3;
		PlayerPrefs.SetInt("current_scene_index", current_scene_index);
		
		scene_renderer.material.mainTexture = Scene_normal_Texture[current_scene_index];
		
		
		sceneno = current_scene_index + 1;
		
		if(sceneno == 1){
			left_renderer.transform.localPosition = new Vector3(-27.3f,- 8.6f,-11.4f);
			right_renderer.transform.localPosition = new Vector3(27.3f,- 8.6f,-11.4f);
		}else if(sceneno == 2 || sceneno == 3){
			left_renderer.transform.localPosition = new Vector3(-27.3f,- 8.6f,-11.4f);
			right_renderer.transform.localPosition = new Vector3(27.3f,- 8.6f,-11.4f);
		}else if(sceneno == 4){
			left_renderer.transform.localPosition = new Vector3(-27.3f,- 8.6f,-11.4f);
			right_renderer.transform.localPosition = new Vector3(27.3f,- 8.6f,-11.4f);
		}
		
		total_score = PlayerPrefs.GetInt("Total Score"+ sceneno);
		
		check_lockand_unlock_scene(sceneno, total_score);
		print("obtotal_score = " +sceneno);
		openScenewindowshow(sceneno);
		textHints.GetComponent<GUIText>().text =   "Points:"+ "" + total_score + "/" + Score_get_for_next_scene[current_scene_index];
	}
	
	
	/// <summary>
	/// Builds the scene name from open_scene_no; for example, 2 gives "s2_level1". It does nothing
	/// while the scene on show is locked.
	/// </summary>
	public void select_scene()
	{
		if(can_open_scene == true){
			print(open_scene_no+"Problem");
			Application.LoadLevel("s"+open_scene_no + "_level1");
		}
		
	}
	
	
	/// <summary>
	/// First, if the score meets this scene's requirement, it flags the following scene as
	/// unlocked; for example, scene 2 with 150 points against 100 writes "unlockscene3" = 1. Then
	/// it shows or hides the lock by this scene's own flag. The arrows call it with objsceneno
	/// equal to current_scene_index + 1.
	/// </summary>
	public void check_lockand_unlock_scene( int objsceneno, int obtotal_score){
		// check Scene open or not.
		
		if(obtotal_score >= Score_get_for_next_scene[current_scene_index]){
			next_scene_no = objsceneno+1	;
			
			PlayerPrefs.SetInt("unlockscene"+ next_scene_no , 1);
		}
		if(PlayerPrefs.GetInt("unlockscene"+objsceneno) == 1){
			Vector3 lockPosition = lock_renderer.transform.localPosition;
			lockPosition.z = 7;
			lock_renderer.transform.localPosition = lockPosition;
			// Open Scene
			lock_renderer.GetComponent<Renderer>().enabled = false;
			
			can_open_scene = true;
			open_scene_no = objsceneno;
		}else{
			// open_scene_no keeps its previous value, but nothing can load while can_open_scene is
			// false.
			can_open_scene = false;
			// Show Lock and update
			lock_renderer.GetComponent<Renderer>().enabled = true;
			lock_renderer.GetComponent<Animation>().Play("Lock");
		}
	}
	
	/// <summary>
	/// Number of the scene most recently flagged as unlocked.
	/// </summary>
	public int next_scene_no;
	
	/// <summary>
	/// Sets Shooter.is_show_window_nextsceneopen when the stored score for objsceneno reaches its
	/// requirement. objsceneno must lie between 1 and the array length.
	/// </summary>
	public void openScenewindowshow(int objsceneno)
	{
		
		total_score = PlayerPrefs.GetInt("Total Score"+objsceneno);
		
		if(total_score < Score_get_for_next_scene[objsceneno-1])
			Shooter.is_show_window_nextsceneopen = false;
		else
			Shooter.is_show_window_nextsceneopen = true;
		
	}
	
}

/*
 * Drives the in-game quit dialog and the replay button. Start reads the sound and music flags from
 * PlayerPrefs. Each Update slides the "yes" and "no" objects in or out, raycasts the pointer to
 * find tagged buttons, and handles the Android Escape key. Pressing a dialog button shows its
 * pressed texture. Releasing on "yes" adds the round score to the saved total and returns to
 * "select scene", while "no" slides the dialog away. is_back_press is static so that
 * throw_ball_calculation can pause input while the dialog is open.
 */
using UnityEngine;

public class onbackpress : MonoBehaviour {
	public Texture2D[] yes_texture;
	public Renderer yes_renderer;
	public Texture2D[] no_texture;
	public	Renderer no_renderer;
	public	 string scene_name;
	/// <summary>
	/// Static suffix for the "Total Score" PlayerPrefs key, so each scene number keeps its own
	/// total.
	/// </summary>
	public static int sceneno=1;
	public AudioClip Soundbtn;
	/// <summary>
	/// Set when the dialog is requested; while it is true and the game is not over, the buttons
	/// keep sliding in.
	/// </summary>
	public static bool is_back_press;
	bool is_nobtn_press;
	int total_score;
 	bool is_sound_on;
	bool is_music_on;
	public bool escape;



	public virtual void Start () {
		is_back_press = false;
		is_nobtn_press=false;
		// A missing key reads as 0, so sound and music count as off until a nonzero value has been
		// stored.
		if(PlayerPrefs.GetInt ("sound") ==0)
		is_sound_on=false;
		else
		is_sound_on=true;
		if(PlayerPrefs.GetInt ("music") ==0)
		is_music_on=false;
		else
		is_music_on=true;
		if(is_music_on)
		GetComponent<AudioSource>().Play();


		 

	}
		
		// Update is called once per frame
	public virtual void Update () {
		// Both slides move 0.8 units per frame, so the dialog animates over several frames instead
		// of jumping.
		if(is_back_press && !Shooter.is_game_over)
			yes_no_come_front();
		if(is_nobtn_press)
			yes_no_come_back();

		Ray r = Camera.main.ScreenPointToRay (Input.mousePosition);
		RaycastHit hit = new RaycastHit ();
    	// Without a raycast hit, clicks do nothing, but the Escape handling below still runs.
    	if (Physics.Raycast (r.origin, r.direction, out hit)) {
        if (Input.GetButtonDown ("Fire1")) {
				if(hit.collider.tag=="back"){
					if(is_sound_on)
						GetComponent<AudioSource>().PlayOneShot(Soundbtn);
						// Only the PlayOneShot line depends on is_sound_on; opening the dialog and
						// sending playAds to backPress always happen.
						is_back_press=true;
						GameObject.Find("backPress").SendMessage("playAds");
						Debug.Log("send");
				}
				

				if(hit.collider.tag=="replay")
				{
					if(is_sound_on)
						GetComponent<AudioSource>().PlayOneShot(Soundbtn);
						// Replay resets the counters, and sets the score multiplier and level
						// number back to 1, around the scene switch.
						score.total_can_falldown = 0;
						score.scores = 0;
                   	   	Shooter.total_throw_ball = 0;
						Application.LoadLevel(scene_name);
						Shooter.scoreMultiples=1;
						Shooter.levelNo = 1;
						GameObject.Find("rePlayAds").SendMessage("playAds");
						Debug.Log("send");
				}
				
				if(hit.collider.tag=="yes"){
					if(is_sound_on)
						GetComponent<AudioSource>().PlayOneShot(Soundbtn);
					yes_renderer.GetComponent<Renderer>().material.mainTexture=yes_texture[1];
				}
				
				
				if(hit.collider.tag=="no"){
					if(is_sound_on)
						GetComponent<AudioSource>().PlayOneShot(Soundbtn);
					no_renderer.GetComponent<Renderer>().material.mainTexture=no_texture[1];
				}

			}
			if (Input.GetButtonUp ("Fire1")) {
				// A press on a tag only swaps its texture; the action happens on release over the
				// same tag.
				if(hit.collider.tag=="yes"){	
				/////////////////////Total score

					total_score=PlayerPrefs.GetInt("Total Score"+sceneno);
	  				// Example: a saved total of 9900 plus 250 scores gives 10150, which the next
	  				// check caps at 9999.
	  				PlayerPrefs.SetInt("Total Score"+sceneno,total_score+score.scores);
				
					total_score=PlayerPrefs.GetInt("Total Score"+sceneno);
					if(total_score>=9999)
					PlayerPrefs.SetInt("Total Score"+sceneno,9999);

					score.total_can_falldown = 0;
					score.scores = 0;
                	Shooter.total_throw_ball = 0;
					Shooter.total_throw_ball = 0;
					Shooter.scoreMultiples = 1;
					is_nobtn_press=false;
					Application.LoadLevel("select scene");
				}
				if(hit.collider.tag=="no"){
					is_back_press=false;
					is_nobtn_press=true;
				}
				// Any release over a hit restores the normal textures of both buttons.
				yes_renderer.GetComponent<Renderer>().material.mainTexture=yes_texture[0];
				no_renderer.GetComponent<Renderer>().material.mainTexture=no_texture[0];


			}
        } 

		if (Application.platform == RuntimePlatform.Android && Input.GetKeyUp(KeyCode.Escape)) {
				if(is_sound_on)
						GetComponent<AudioSource>().PlayOneShot(Soundbtn);

				// Escape toggles the dialog: the first press opens it, and the second sends it
				// back.
				if(!is_back_press)
				is_back_press=true;
				else{
					is_back_press=false;
					is_nobtn_press=true;
				}
				
				// After game over, Escape skips the dialog and returns to scene selection with the
				// counters reset.
				if(Shooter.is_game_over){
					score.total_can_falldown = 0;
					score.scores = 0;
                	Shooter.total_throw_ball = 0;
					Shooter.total_throw_ball = 0;
					Shooter.scoreMultiples = 1;
					Application.LoadLevel("select scene");
				}
 		} 
		
	}
	
	public virtual void yes_no_come_front()
	{
		// Moves right until x passes -8.909096, so the last step can overshoot that point by up to
		// 0.8.
		if(!(GameObject.Find("yes").transform.position.x>-8.909096f)){
				Vector3 yesPosition = GameObject.Find("yes").transform.position;
				
				
				yesPosition.x += .8f;
				
				GameObject.Find("yes").transform.position = yesPosition;
		}
		
		if(!(GameObject.Find("no").transform.position.x>-8.909096f)){
				Vector3 noPosition = GameObject.Find("no").transform.position;
				
				noPosition.x += .8f;
				
				GameObject.Find("no").transform.position = noPosition;
				
				
			}
		
	}
	
	/// <summary>
	/// Slides both buttons left until x is below -16. Only the "no" button reaching that limit
	/// clears is_nobtn_press.
	/// </summary>
	public virtual void yes_no_come_back()
	{
		
		if(!(GameObject.Find("yes").transform.position.x<-16)){
				Vector3 yesPosition = GameObject.Find("yes").transform.position;
				
				
				yesPosition.x -= .8f;
				
				GameObject.Find("yes").transform.position = yesPosition;
		}
		
		if(!(GameObject.Find("no").transform.position.x<-16)){
				Vector3 noPosition = GameObject.Find("no").transform.position;
				
				
				noPosition.x -= .8f;
				
				GameObject.Find("no").transform.position = noPosition;
		}


		else
			is_nobtn_press=false;

	}
	
}

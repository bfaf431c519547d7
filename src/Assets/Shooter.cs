/*
 * Runs one level of a ball-throwing game. Start resets the shared counters and flags, reads the
 * sound setting from PlayerPrefs, and builds the level-number tiles and the level-1 hand hint.
 * Each frame, unless the next-scene window has stopped play, Update does four things: it launches
 * a ball on mouse release, finishes the level and loads levelToLoad once enough items have fallen,
 * restocks the ball in hand, and keeps the per-scene best score. Most state is public static so
 * other scripts can read and write it, and statics outlive scene loads, so Start resets them.
 * total_throw_ball, levelNo and scoreMultiples are not reset and carry across levels. Other scene
 * objects are reached through GameObject.Find by name and SendMessage.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class Shooter : MonoBehaviour {
	public float slowMotion = 0.1f;
	/// <summary>
	/// Scene name passed to Application.LoadLevel three seconds after the level is complete.
	/// </summary>
	public string levelToLoad;
	/// <summary>
	/// Filled only by Main.
	/// </summary>
	Dictionary<string,string> APP_IDS = 	new Dictionary<string, string>();


	/// <summary>
	/// Picks which of the four tile layouts level_no_show builds, suffixes the PlayerPrefs keys
	/// "BestScore" and "Total Score", and indexes each_screen_score as sceneNo-1, so it must be 1
	/// to 4.
	/// </summary>
	public int sceneNo=1;	
	/// <summary>
	/// Overwritten from throw_ball_calculation.definepower on each throw, then used as the force
	/// multiplier and to choose the throw sound.
	/// </summary>
	float power =60;
	/// <summary>
	/// Upward speed given to each launched ball, refreshed from throw_ball_calculation.definespeed.
	/// </summary>
	float projectileSpeed = 20;
	
	/// <summary>
	/// Balls thrown so far, capped at 5 by throw_stone. Start does not reset it, so it carries into
	/// the next level. next_level_load takes one off on completion: three used at completion leaves
	/// two used, so three throws remain.
	/// </summary>
	[System.NonSerialized]public	static int total_throw_ball=0;
	/// <summary>
	/// Number of fallen items that completes the level; compared with score.total_can_falldown. A
	/// value of 0 completes the level on the first frame.
	/// </summary>
	public 	int total_box;
	/// <summary>
	/// Written into the global Physics.gravity in Start, so it affects every rigidbody in the
	/// scene, not just thrown balls.
	/// </summary>
	public	float gravity = -100;
	/// <summary>
	/// Marks levelNo, the 1-based level counter. It is raised by one per completed level and
	/// survives scene loads; the tile layouts cover 1 to 30.
	/// </summary>
	[System.NonSerialized]
	
	public static int levelNo=1;

	
	/// <summary>
	/// Seconds counted by wait_after_lastball_throw; set back to 0 on every throw, so each new
	/// throw restarts the countdown to game over.
	/// </summary>
	[System.NonSerialized]
	public 		static float waittimer;
	/// <summary>
	/// Seconds since the level was completed; the next scene loads when it reaches 3.
	/// </summary>
	float	 waittimer_for_game_complete;
	/// <summary>
	/// Throws made in the current level; scores_multiple reads it to grow or reset the multiplier.
	/// </summary>
	[System.NonSerialized]
	public		static int ball_throw_per_level=0;
	[System.NonSerialized]
	public 		static float wait_after_lastballthrow=0;
	
	/// <summary>
	/// Once true, wait_after_lastball_throw stops running and throw_stone stops writing "Player
	/// Score".
	/// </summary>
	[System.NonSerialized]
	public 		static bool is_game_over=false;
	
	[System.NonSerialized]
	public	static bool is_stone_throw=false;
	[System.NonSerialized]
	public	static bool is_game_completed=false;
	
	/// <summary>
	/// Once true it stays true for the rest of the level, so newrecord runs every frame.
	/// </summary>
	[System.NonSerialized]
	public		static bool is_new_record_found=false;
	
	/// <summary>
	/// When true, wait_after_lastball_throw counts to 10 seconds instead of 5, and does so whatever
	/// the throw count.
	/// </summary>
	[System.NonSerialized]
	public	static bool  is_last_ball_collide_with_any_can=false;
	
	/// <summary>
	/// Raised after a throw and cleared by next_ball_load on the next frame after it repositions
	/// the ball in hand.
	/// </summary>
	[System.NonSerialized]
	public	static bool  is_demand_for_set_position_of_ball=false;
	
	int balls_for_this_level=0;
	[System.NonSerialized]
	public static int stone_throw_in_single_level=0;
	
	/// <summary>
	/// Rigidbody prefab cloned once per throw at this object's position.
	/// </summary>
	public Rigidbody projectile;
	
	/// <summary>
	/// Reloaded from PlayerPrefs every frame before the comparison in Update.
	/// </summary>
	int best_score=0;
	
	/// <summary>
	/// Copied from total_box in Start.
	/// </summary>
	[System.NonSerialized]public	static int totalCan=10;
	/// <summary>
	/// Score multiplier from 1 to 9, changed only by scores_multiple. Start does not reset it, so a
	/// streak of one-ball levels carries over.
	/// </summary>
	[System.NonSerialized]
	public static int scoreMultiples=1;

	/// <summary>
	/// Texture for the fifth ball; the first four use simple_ball_texture.
	/// </summary>
	public Texture2D final_ball_texture;
	public Texture2D simple_ball_texture;
	
	/// <summary>
	/// Renderer of the ball waiting to be thrown, retextured by next_ball_load.
	/// </summary>
	public Renderer ballModel;
	
	/// <summary>
	/// Read once in Start; every PlayPlayOneShot call here checks it first.
	/// </summary>
	bool is_sound_on;
	
	
	/// <summary>
	/// The four throw sounds swap_sound chooses from by power value.
	/// </summary>
	public AudioClip swapslow;
	public AudioClip swapmediumslow;
	public AudioClip swapfast;
	public AudioClip swapmediumfast;
	
	public AudioClip Level_completed;

	public AudioClip Level_failed;
	


	/// <summary>
	/// Tile textures for the level display. Each full group of five levels shows index 4 and the
	/// last tile shows the remainder, so at least five entries are needed.
	/// </summary>
	public Texture2D[] LevelnoTexture;
	public GameObject levelnoObject;
	
	/// <summary>
	/// Prefab shown only on level 1 by show_handHelp.
	/// </summary>
	public GameObject handHelpObject;
	
	int total_score;
	/// <summary>
	/// Per-scene thresholds for opening the next-scene window, indexed by sceneNo-1; saved total
	/// plus current score must reach the entry.
	/// </summary>
	[System.NonSerialized]
	public static int[] each_screen_score = new int[]{2000,4000,5000,6000};
	public GameObject nextscene_window_open;

	/// <summary>
	/// Static, so the next-scene window opens at most once while it stays true, even across level
	/// loads.
	/// </summary>
	[System.NonSerialized]
	public static bool is_show_window_nextsceneopen;
	
	
	/// <summary>
	/// While true, Update does nothing. This class only ever sets it to true.
	/// </summary>
	[System.NonSerialized]
	public static bool not_now_open_scene;
	
	/// <summary>
	/// Instance field, so it starts false in each newly loaded scene. It makes the completion work
	/// in next_level_load run once per level.
	/// </summary>
	bool is_level_completed_sound_play;
	
	/// <summary>
	/// Set when the game is over; move_level_failed only moves the panel while it is true.
	/// </summary>
	[System.NonSerialized]
	public	static bool  is_move_levelfailed;
	
	
	
	/// <summary>
	/// Statics outlive scene loads, so every per-level counter and flag is cleared here before the
	/// first Update.
	/// </summary>
	public	void  Start (){
		
		// Brings time back to normal speed in case a previous scene changed it.
		Time.timeScale = 1;
		Physics.gravity = new Vector3(0, gravity, 0);
		onbackpress.sceneno=sceneNo;


		waittimer=0;
		
		totalCan=total_box;
		
		waittimer_for_game_complete=0;
		
		stone_throw_in_single_level=0;
		
		score.total_can_falldown =0;
		ball_throw_per_level=0;
		wait_after_lastballthrow=0;
		
		balls_for_this_level=0;
		
		is_game_completed=false;
		is_new_record_found=false;
		is_stone_throw=false;
	
		is_game_over=false;
		is_last_ball_collide_with_any_can=false;
		is_demand_for_set_position_of_ball=false;
		
		// GetInt returns 0 for a missing key, so sound is off until the setting has been saved as
		// nonzero.
		if (PlayerPrefs.GetInt("sound")==0)
			is_sound_on=false;
		else
			is_sound_on=true;
		
		// Both calls read levelNo, which was already raised by the previous level before the scene
		// loaded.
		level_no_show ();
		show_handHelp ();
		
	}
	
	
	public void	 Update (){
		// The next-scene window sets not_now_open_scene, and from then on every step below is
		// skipped.
		if (!not_now_open_scene )
		{
			// Only the throw is blocked while back is pressed; level completion, the game-over
			// countdown and the record check keep running.
			if (!onbackpress.is_back_press){
				throw_stone ();
			}
			next_level_load();
			next_ball_load ();
			// Writes to PlayerPrefs and sends best_scoreshow only on frames where score.scores has
			// gone past the stored value. Once saved, the next frame compares equal and does
			// nothing until the score rises again.
			best_score=PlayerPrefs.GetInt("BestScore"+sceneNo);
			if (score.scores >  best_score)
			{
				best_score= score.scores;
				
				PlayerPrefs.SetInt("BestScore"+sceneNo, best_score);
				
				GameObject.Find("score_board").gameObject.SendMessage("best_scoreshow");
				
				
				is_new_record_found =true;
			}
			
			if (is_new_record_found)
			{
				newrecord ();
			}
			wait_after_lastball_throw();
			
			movehandhelpmodel();
		}
	}
	
	
	/// <summary>
	/// A ball launches only when fewer than five have been thrown, launch is armed
	/// (throw_ball_calculation.islaunch_ball) and Fire1 was released this frame. The flag is
	/// cleared before the raycast, so a release that hits no collider uses up the arming without
	/// throwing.
	/// </summary>
	public void throw_stone (){
		
		
		if ( total_throw_ball < 5 )
		{

			
			RaycastHit hit=new RaycastHit ();
			if (throw_ball_calculation.islaunch_ball&& Input.GetButtonUp("Fire1"))
			{
				
				throw_ball_calculation.islaunch_ball=false;
				Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
				
				
				if (Physics.Raycast (ray.origin,ray.direction,out hit))
				{
					
					Debug.DrawLine (ray.origin, hit.point,Color.red);
					// SendMessage runs the handler at once, so the definepower and definespeed
					// read next already reflect this throw.
					GameObject.Find  ("shooter1").SendMessage ("set_speedandpower");
					
					power=throw_ball_calculation.definepower;
					projectileSpeed=throw_ball_calculation.definespeed;
					Rigidbody projectilecloned = Instantiate (projectile, transform.position, Quaternion.identity  );
					
					// The force is not normalised, so it grows with the distance to the hit point:
					// a point 10 units away with power 60 gives a force of 600. A Force-mode push
					// applies on the next physics step, after the upward velocity set below.
					projectilecloned.AddForce((hit.point-transform.position)*power);
					
					projectilecloned.velocity=projectileSpeed*Vector3.up;
					
					// The counters are raised before the texture choice below, so throws 1 to 4
					// see 1 to 4 and get the simple texture, and the fifth gets the final one.
					total_throw_ball++;
					ball_throw_per_level++;
					balls_for_this_level++;
					is_stone_throw=true;
					stone_throw_in_single_level ++;
					
					
					
					Debug.Log ("total_throw_ball total_throw_ball =  "+total_throw_ball);

					GameObject.Find("score_board").gameObject.SendMessage("throw_stone");
					// Repositions the ball in hand now; the flag on the next line makes
					// next_ball_load do it again on the next frame.
					GameObject.Find  ("new_ball").gameObject.SendMessage ("reset_position_of_ball");
					is_demand_for_set_position_of_ball =true;
					
					
					swap_sound ();
					// Restarts the game-over countdown so it measures time since this latest
					// throw.
					waittimer=0;
					
					// Checked after every throw, so the window can appear mid-level as soon as the
					// combined score reaches the scene threshold.
					show_window_nextsceneopen();
					if (total_throw_ball <= 4)
						projectilecloned.GetComponent<Renderer>().material.mainTexture	=simple_ball_texture;
					else
						projectilecloned.GetComponent<Renderer>().material.mainTexture	=final_ball_texture;
					
					
					
				}
				
			}
			
		}
		// Runs every frame after the fifth throw until the game is over: it keeps launch disarmed
		// and saves the current score under "Player Score".
		if (!is_game_over && total_throw_ball >= 5){
			throw_ball_calculation.islaunch_ball=false;
			stone_throw_in_single_level=0;
			PlayerPrefs.SetInt("Player Score", score.scores);
		}
		
		
	}
	
	
	
	
	/// <summary>
	/// Completion is checked before wait_after_lastball_throw in Update, so a level finished on the
	/// same frame as the timeout still counts as complete.
	/// </summary>
	public void next_level_load (){
		if ( score.total_can_falldown >= total_box ){
			
			// The first completed frame runs the multiplier update and the sound once and sets
			// is_game_completed, which stops the game-over countdown.
			if (!is_level_completed_sound_play)
			{
				scores_multiple ();
				if (is_sound_on)
					GetComponent<AudioSource>().PlayOneShot(Level_completed);
				is_level_completed_sound_play=true;
				is_game_completed =true;
			}
			waittimer_for_game_complete+=Time.deltaTime;
			if (waittimer_for_game_complete >= 3  )
			{
				score.total_can_falldown=0;
				// Gives back one ball for the next level but never goes below 0; levelNo rises
				// just before the load so the next scene's tiles show it.
				if (total_throw_ball>0)
					total_throw_ball--;

				levelNo++;
				waittimer_for_game_complete=0;
				Application.LoadLevel(levelToLoad);
			}
			
			
		}
		
		
	}
	
	
	
	
	
	/// <summary>
	/// Keeps the ball in hand ready while throws remain. Once total_throw_ball is 4 it shows the
	/// final texture, matching the fifth ball's texture after launch.
	/// </summary>
	public void  next_ball_load (){

		
		if (total_throw_ball < 5 ){
			
			if (is_demand_for_set_position_of_ball && total_throw_ball <=4 )
			{
				GameObject.Find("new_ball").gameObject.SendMessage("reset_position_of_ball");
				
				is_demand_for_set_position_of_ball=false;
				// Tells setballmovements to place the ball; this step runs once per throw because
				// the demand flag is cleared here.
				setballmovements.is_setposition_of_ball=true;
				
			}
			if (total_throw_ball < 4)
				ballModel.material.mainTexture = simple_ball_texture;
			else
				ballModel.material.mainTexture = final_ball_texture;
			
		}
		
	}
	
	
	
	
	/// <summary>
	/// Two countdowns lead to game over. If the last ball touched a can, 10 seconds must pass;
	/// otherwise, after the fifth throw, 5 seconds must pass. Each throw sets waittimer back to 0
	/// and a completed level stops both.
	/// </summary>
	public void  wait_after_lastball_throw (){
		
		if (!is_game_over 	&& !is_game_completed)
		{
			if (is_last_ball_collide_with_any_can)
			{
				waittimer+=Time.deltaTime;
				if (waittimer>=10){
					// Clearing the fallen count keeps next_level_load from treating this level as
					// complete after the game is over.
					score.total_can_falldown =0;
					
					waittimer=0;
					is_game_over=true;
				}
			}
			else if (total_throw_ball >=5){
				waittimer+=Time.deltaTime;
				if (waittimer>=5)
				{
					score.total_can_falldown=0;
					
					waittimer=0;
					
					if (!is_last_ball_collide_with_any_can)
						is_game_over=true;
					
				}
			}
			
			// is_game_over stops this whole method from the next frame on, so the failure messages
			// and sound are sent only on the frame it turns true.
			if (is_game_over)
			{
				GameObject.Find("levelfailed").SendMessage("Fun");
				if (is_sound_on)
					GetComponent<AudioSource>().PlayOneShot(Level_failed);
				GameObject.Find("levelfailed").gameObject.SendMessage("best_score_show");
				GameObject.Find("levelfailed").gameObject.SendMessage("totalscore_show");
				GameObject.Find("levelfailed").gameObject.SendMessage("play");
				is_move_levelfailed=true;
				
			}
			
			
			
		}
		
		
		
	}
	
	
	/// <summary>
	/// Each call while is_move_levelfailed is true slides the "levelfailed" object 0.5 left until x
	/// is at or below 1.496796. From x = 3.0 it goes 2.5, 2.0, 1.5, then 1.0, because 1.5 is still
	/// above the limit.
	/// </summary>
	public void move_level_failed(){
		
		
		if (is_move_levelfailed)
		{
			if (GameObject.Find("levelfailed").transform.position.x> 1.496796f){
				Vector3 temp=GameObject.Find("levelfailed").transform.position;
				temp.x-=.5f;
				GameObject.Find("levelfailed").transform.position=temp;
				
				
			}
			
		}
		
	}
	
	
	
	/// <summary>
	/// Called every frame once a record is set; it moves the "newrecord" object 3 units along z per
	/// call, not scaled by Time.deltaTime, until z passes 94, ending at most at 97.
	/// </summary>
	public 	void newrecord (){
		
		
		if  (GameObject.Find("newrecord").transform.position.z <=94 )
			
		{
			Vector3 temp=GameObject.Find("newrecord").transform.position;
			temp.z+=3;
			GameObject.Find("newrecord").transform.position=temp;
			
			
		}
		
	}
	
	
	

	/// <summary>
	/// Chooses the clip by exact float equality with the preset power values; any other power, or
	/// sound off, plays nothing.
	/// </summary>
	public  void  swap_sound (){
		
		power=throw_ball_calculation.definepower;
		
		if (is_sound_on){
			if ( power==250 || power==140)
				GetComponent<AudioSource>().PlayOneShot(swapfast);
			else if (power==100)
				GetComponent<AudioSource>().PlayOneShot(swapmediumfast);
			else if (power==60 || power==45)
				GetComponent<AudioSource>().PlayOneShot(swapmediumslow);
			else if (power==32)
				GetComponent<AudioSource>().PlayOneShot(swapslow);
			
		}
		
		
	}
	
	/// <summary>
	/// Runs once per completed level. More than one throw resets the multiplier to 1; exactly one
	/// throw raises it by one up to 9. Three one-ball levels in a row from 1 give 4, and a level
	/// with 0 throws leaves it unchanged.
	/// </summary>
	public  void  scores_multiple (){
		
		Debug.Log("score.total_can_falldown= "+score.total_can_falldown+"  totalCan=  "+totalCan+"   ball_throw_per_level= "+ball_throw_per_level);
		if (ball_throw_per_level >1)
			scoreMultiples=1;
		
		if (ball_throw_per_level==1 && scoreMultiples<9)
			scoreMultiples++;
	}
	
	
	/// <summary>
	/// Hold the tiles created by the last layout call; each call reassigns only the ones its range
	/// needs.
	/// </summary>
	GameObject mod1;
	GameObject mod2;
	GameObject mod3;
	GameObject mod4;
	GameObject mod5;
	GameObject mod6;
	
	/// <summary>
	/// Any sceneNo other than 1 to 4 shows no tiles.
	/// </summary>
	public void level_no_show(){
		if (sceneNo == 1 )
			show_level_no_scene1();
		if (sceneNo == 2 )
			show_level_no_scene2();
		if (sceneNo == 3 )
			show_level_no_scene3();
		if (sceneNo == 4 )
			show_level_no_scene4();
		
		
	}
	
	
	
	/// <summary>
	/// Shows levelNo as a tally: one tile with index 4 per full five levels, then a tile with index
	/// levelNo minus the start of its group of five. For levelNo 13 that is [4], [4], [2]. Tiles
	/// fill a row of three, then a second row for 16 to 30. levelNo below 1 indexes -1 and throws;
	/// above 30 shows nothing.
	/// </summary>
	public  void show_level_no_scene1(){
		if (levelNo <=5){
			Debug.Log("1");
			mod1=Instantiate(levelnoObject,new Vector3(-16.50935f,83.88792f,97.0463f),Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[levelNo-1];
		}
		
		else if  (levelNo >5 && levelNo <=10 ){
			Debug.Log("6");
			mod1=Instantiate(levelnoObject,new Vector3(-16.50935f,83.88792f,97.0463f),Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod2=Instantiate(levelnoObject,new Vector3(-3.671444f,83.88792f,97.0463f),Quaternion.identity);
			mod2.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[levelNo-6];
		}
		else if  (levelNo >10 && levelNo <=15 ){
			Debug.Log("12");
			mod1=Instantiate(levelnoObject,new Vector3(-16.50935f,83.88792f,97.0463f),Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod2=Instantiate(levelnoObject,new Vector3(-3.671444f,83.88792f,97.0463f),Quaternion.identity);
			mod2.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod3=Instantiate(levelnoObject,new Vector3(8.63786f,83.88792f,97.0463f),Quaternion.identity);
			mod3.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[levelNo-11];
		}
			
			
			else if  (levelNo >15 && levelNo <=20 ){
				Debug.Log("12");
				mod1=Instantiate(levelnoObject,new Vector3(-16.50935f,83.88792f,97.0463f),Quaternion.identity);
				mod1.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
				mod2=Instantiate(levelnoObject,new Vector3(-3.671444f,83.88792f,97.0463f),Quaternion.identity);
				mod2.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
				mod3=Instantiate(levelnoObject,new Vector3(8.63786f,83.88792f,97.0463f),Quaternion.identity);
				mod3.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
				mod4=Instantiate(levelnoObject,new Vector3(-16.50935f,76.1657f,97.0463f),Quaternion.identity);
				mod4.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[levelNo-16];
			}
			else   if  (levelNo >20 && levelNo <=25 ){
				Debug.Log("12");
				mod1=Instantiate(levelnoObject,new Vector3(-16.50935f,83.88792f,97.0463f),Quaternion.identity);
				mod1.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
				mod2=Instantiate(levelnoObject,new Vector3(-3.671444f,83.88792f,97.0463f),Quaternion.identity);
				mod2.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
				mod3=Instantiate(levelnoObject,new Vector3(8.63786f,83.88792f,97.0463f),Quaternion.identity);
				mod3.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
				mod4=Instantiate(levelnoObject,new Vector3(-16.50935f,76.1657f,97.0463f),Quaternion.identity);
				mod4.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
				mod5=Instantiate(levelnoObject,new Vector3(-3.671444f,76.1657f,97.0463f),Quaternion.identity);
				mod5.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[levelNo-21];
			}
			else if (levelNo >25 && levelNo <= 30){
				Debug.Log("12");
				mod1=Instantiate(levelnoObject,new Vector3(-16.50935f,83.88792f,97.0463f),Quaternion.identity);
				mod1.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
				mod2=Instantiate(levelnoObject,new Vector3(-3.671444f,83.88792f,97.0463f),Quaternion.identity);
				mod2.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
				mod3=Instantiate(levelnoObject,new Vector3(8.63786f,83.88792f,97.0463f),Quaternion.identity);
				mod3.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
				mod4=Instantiate(levelnoObject,new Vector3(-16.50935f,76.1657f,97.0463f),Quaternion.identity);
				mod4.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
				mod5=Instantiate(levelnoObject,new Vector3(-3.671444f,76.1657f,97.0463f),Quaternion.identity);
				mod5.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
				mod6=Instantiate(levelnoObject,new Vector3(8.63786f,76.1657f,97.0463f),Quaternion.identity);
				mod6.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[levelNo-26];
			}
			
			
		}

	/// <summary>
	/// Same tally rule as scene 1, with scene 2's anchor positions.
	/// </summary>
	public  void show_level_no_scene2(){
		if (levelNo <=5){
			Debug.Log("1");
			mod1=Instantiate(levelnoObject,new Vector3(15.86239f,-36.12883f,96.52193f),Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[levelNo-1];
		}
		
		else if  (levelNo >5 && levelNo <=10 ){
			Debug.Log("6");
			mod1=Instantiate(levelnoObject,new Vector3(15.86239f,-36.12883f,96.52193f),Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod2=Instantiate(levelnoObject,new Vector3(27.94358f,-36.12883f,96.52193f),Quaternion.identity);
			mod2.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[levelNo-6];
		}
		else if  (levelNo >10 && levelNo <=15 ){
			Debug.Log("12");
			mod1=Instantiate(levelnoObject,new Vector3(15.86239f,-36.12883f,96.52193f),Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod2=Instantiate(levelnoObject,new Vector3(27.94358f,-36.12883f,96.52193f),Quaternion.identity);
			mod2.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod3=Instantiate(levelnoObject,new Vector3(40.02477f,-36.12883f,96.52193f),Quaternion.identity);
			mod3.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[levelNo-11];
		}
		
		
		else if  (levelNo >15 && levelNo <=20 ){
			Debug.Log("12");
			mod1=Instantiate(levelnoObject,new Vector3(15.86239f,-36.12883f,96.52193f),Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod2=Instantiate(levelnoObject,new Vector3(27.94358f,-36.12883f,96.52193f),Quaternion.identity);
			mod2.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod3=Instantiate(levelnoObject,new Vector3(40.02477f,-36.12883f,96.52193f),Quaternion.identity);
			mod3.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod4=Instantiate(levelnoObject,new Vector3(15.86239f,-43.47758f,96.52193f),Quaternion.identity);
			mod4.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[levelNo-16];
		}
		else   if  (levelNo >20 && levelNo <=25 ){
			Debug.Log("12");
			mod1=Instantiate(levelnoObject,new Vector3(15.86239f,-36.12883f,96.52193f),Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod2=Instantiate(levelnoObject,new Vector3(27.94358f,-36.12883f,96.52193f),Quaternion.identity);
			mod2.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod3=Instantiate(levelnoObject,new Vector3(40.02477f,-36.12883f,96.52193f),Quaternion.identity);
			mod3.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod4=Instantiate(levelnoObject,new Vector3(15.86239f,-43.47758f,96.52193f),Quaternion.identity);
			mod4.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod5=Instantiate(levelnoObject,new Vector3(27.94358f,-43.47758f,96.52193f),Quaternion.identity);
			mod5.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[levelNo-21];
		}
		else if (levelNo >25 && levelNo <= 30){
			Debug.Log("12");
			mod1=Instantiate(levelnoObject,new Vector3(15.86239f,-36.12883f,96.52193f),Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod2=Instantiate(levelnoObject,new Vector3(27.94358f,-36.12883f,96.52193f),Quaternion.identity);
			mod2.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod3=Instantiate(levelnoObject,new Vector3(40.02477f,-36.12883f,96.52193f),Quaternion.identity);
			mod3.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod4=Instantiate(levelnoObject,new Vector3(15.86239f,-43.47758f,96.52193f),Quaternion.identity);
			mod4.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod5=Instantiate(levelnoObject,new Vector3(27.94358f,-43.47758f,96.52193f),Quaternion.identity);
			mod5.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod6=Instantiate(levelnoObject,new Vector3(40.02477f,-43.47758f,96.52193f),Quaternion.identity);
			mod6.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[levelNo-26];
		}
		
		
	}


	/// <summary>
	/// Same tally rule as scene 1, with scene 3's anchor positions.
	/// </summary>
	public 	void show_level_no_scene3(){
		
		if (levelNo <=5){
			Debug.Log("1");
			mod1=Instantiate(levelnoObject,new Vector3(-30.23136f,-22.70735f,96.52193f),Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[levelNo-1];
		}
		
		else if  (levelNo >5 && levelNo <=10 ){
			Debug.Log("6");
			mod1=Instantiate(levelnoObject,new Vector3(-30.23136f,-22.70735f,96.52193f),Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod2=Instantiate(levelnoObject,new Vector3(-18.10117f,-22.70735f,96.52193f),Quaternion.identity);
			mod2.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[levelNo-6];
		}
		else if  (levelNo >10 && levelNo <=15 ){
			Debug.Log("12");
			mod1=Instantiate(levelnoObject,new Vector3(-30.23136f,-22.70735f,96.52193f),Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod2=Instantiate(levelnoObject,new Vector3(-18.10117f,-22.70735f,96.52193f),Quaternion.identity);
			mod2.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod3=Instantiate(levelnoObject,new Vector3(-5.970985f,-22.70735f,96.52193f),Quaternion.identity);
			mod3.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[levelNo-11];
		}
		
		
		else if  (levelNo >15 && levelNo <=20 ){
			Debug.Log("12");
			mod1=Instantiate(levelnoObject,new Vector3(-30.23136f,-22.70735f,96.52193f),Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod2=Instantiate(levelnoObject,new Vector3(-18.10117f,-22.70735f,96.52193f),Quaternion.identity);
			mod2.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod3=Instantiate(levelnoObject,new Vector3(-5.970985f,-22.70735f,96.52193f),Quaternion.identity);
			mod3.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod4=Instantiate(levelnoObject,new Vector3(-30.23136f,-29.808f,96.52193f),Quaternion.identity);
			mod4.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[levelNo-16];
		}
		else   if  (levelNo >20 && levelNo <=25 ){
			Debug.Log("12");
			mod1=Instantiate(levelnoObject,new Vector3(-30.23136f,-22.70735f,96.52193f),Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod2=Instantiate(levelnoObject,new Vector3(-18.10117f,-22.70735f,96.52193f),Quaternion.identity);
			mod2.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod3=Instantiate(levelnoObject,new Vector3(-5.970985f,-22.70735f,96.52193f),Quaternion.identity);
			mod3.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod4=Instantiate(levelnoObject,new Vector3(-30.23136f,-29.808f,96.52193f),Quaternion.identity);
			mod4.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod5=Instantiate(levelnoObject,new Vector3(-18.10117f,-29.808f,96.52193f),Quaternion.identity);
			mod5.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[levelNo-21];
		}
		else if (levelNo >25 && levelNo <= 30){
			Debug.Log("12");
			mod1=Instantiate(levelnoObject,new Vector3(-30.23136f,-22.70735f,96.52193f),Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod2=Instantiate(levelnoObject,new Vector3(-18.10117f,-22.70735f,96.52193f),Quaternion.identity);
			mod2.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod3=Instantiate(levelnoObject,new Vector3(-5.970985f,-22.70735f,96.52193f),Quaternion.identity);
			mod3.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod4=Instantiate(levelnoObject,new Vector3(-30.23136f,-29.808f,96.52193f),Quaternion.identity);
			mod4.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod5=Instantiate(levelnoObject,new Vector3(-18.10117f,-29.808f,96.52193f),Quaternion.identity);
			mod5.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod6=Instantiate(levelnoObject,new Vector3(-5.970985f,-29.808f,96.52193f),Quaternion.identity);
			mod6.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[levelNo-26];
		}
		
	}


	/// <summary>
	/// Same tally rule, but scene 4 lays all six tiles in one row at the same height.
	/// </summary>
	public  void show_level_no_scene4(){
		if (levelNo <=5){
			Debug.Log("1");
			mod1=Instantiate(levelnoObject,new Vector3(-27.91928f,118.2591f,96.17793f),Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[levelNo-1];
		}
		
		else if  (levelNo >5 && levelNo <=10 ){
			Debug.Log("6");
			mod1=Instantiate(levelnoObject,new Vector3(-27.91928f,118.2591f,96.17793f),Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod2=Instantiate(levelnoObject,new Vector3(-14.2762f,118.2591f,96.17793f),Quaternion.identity);
			mod2.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[levelNo-6];
		}
		else if  (levelNo >10 && levelNo <=15 ){
			Debug.Log("12");
			mod1=Instantiate(levelnoObject,new Vector3(-27.91928f,118.2591f,96.17793f),Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod2=Instantiate(levelnoObject,new Vector3(-14.2762f,118.2591f,96.17793f),Quaternion.identity);
			mod2.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod3=Instantiate(levelnoObject,new Vector3(-1.710201f,118.2591f,96.17793f),Quaternion.identity);
			mod3.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[levelNo-11];
		}
		
		
		else if  (levelNo >15 && levelNo <=20 ){
			Debug.Log("12");
			mod1=Instantiate(levelnoObject,new Vector3(-27.91928f,118.2591f,96.17793f),Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod2=Instantiate(levelnoObject,new Vector3(-14.2762f,118.2591f,96.17793f),Quaternion.identity);
			mod2.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod3=Instantiate(levelnoObject,new Vector3(-1.710201f,118.2591f,96.17793f),Quaternion.identity);
			mod3.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod4=Instantiate(levelnoObject,new Vector3(10.8558f,118.2591f,96.17793f),Quaternion.identity);
			mod4.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[levelNo-16];
		}
		else   if  (levelNo >20 && levelNo <=25 ){
			Debug.Log("12");
			mod1=Instantiate(levelnoObject,new Vector3(-27.91928f,118.2591f,96.17793f),Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod2=Instantiate(levelnoObject,new Vector3(-14.2762f,118.2591f,96.17793f),Quaternion.identity);
			mod2.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod3=Instantiate(levelnoObject,new Vector3(-1.710201f,118.2591f,96.17793f),Quaternion.identity);
			mod3.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod4=Instantiate(levelnoObject,new Vector3(10.8558f,118.2591f,96.17793f),Quaternion.identity);
			mod4.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod5=Instantiate(levelnoObject,new Vector3(22.70381f,118.2591f,96.17793f),Quaternion.identity);
			mod5.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[levelNo-21];
		}
		else if (levelNo >25 && levelNo <= 30){
			Debug.Log("12");
			mod1=Instantiate(levelnoObject,new Vector3(-27.91928f,118.2591f,96.17793f),Quaternion.identity);
			mod1.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod2=Instantiate(levelnoObject,new Vector3(-14.2762f,118.2591f,96.17793f),Quaternion.identity);
			mod2.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod3=Instantiate(levelnoObject,new Vector3(-1.710201f,118.2591f,96.17793f),Quaternion.identity);
			mod3.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod4=Instantiate(levelnoObject,new Vector3(10.8558f,118.2591f,96.17793f),Quaternion.identity);
			mod4.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod5=Instantiate(levelnoObject,new Vector3(22.70381f,118.2591f,96.17793f),Quaternion.identity);
			mod5.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[4];
			mod6=Instantiate(levelnoObject,new Vector3(35.26981f,118.2591f,96.17793f),Quaternion.identity);
			mod6.GetComponent<Renderer>().material.mainTexture=LevelnoTexture[levelNo-26];
		}
		
	}

	//#########################################hand help #############

	GameObject handhelp;
	/// <summary>
	/// True once the hint exists, so movehandhelpmodel never touches handhelp while it is unset.
	/// </summary>
	bool is_hand_created;
	
	/// <summary>
	/// Creates the hint only on level 1; later levels leave handhelp unset.
	/// </summary>
	public void show_handHelp(){
		if (levelNo==1){
			
			handhelp=Instantiate(handHelpObject,new Vector3(0.483556f,21.2562f,-52.49283f),Quaternion.identity);
			is_hand_created=true;
		}
		
	}
	
	/// <summary>
	/// Bobs the hint by raising y 0.05 per frame until it reaches 24.06278, then snaps it back to
	/// 21.2562. While launch is armed, x is set to 30 each frame and is never set back here.
	/// </summary>
	public 	void movehandhelpmodel(){
		if (levelNo==1 && is_hand_created){
			if (handhelp.transform.position.y<24.06278f){
				Vector3 temp=handhelp.transform.position;
				temp.y+=.05f;
				handhelp.transform.position=temp;
				
				
			}
			else {
				Vector3 temp=handhelp.transform.position;
				temp.y=21.2562f;
				handhelp.transform.position=temp;
				
			}
			
			if (throw_ball_calculation.islaunch_ball){
				Vector3 temp=handhelp.transform.position;
				temp.x=30;
				handhelp.transform.position=temp;
				
				
			}
			
		}
		
		
		
	}
	/// <summary>
	/// Adds the saved total for this scene to the live score and compares it with the scene's
	/// threshold. With sceneNo 1, a saved 1500 plus a live 600 makes 2100, which reaches 2000. The
	/// window then opens, Update stops, and the next-scene window is told scene 2. sceneNo 4 never
	/// opens it.
	/// </summary>
	public void show_window_nextsceneopen(){
		
		
		total_score = PlayerPrefs.GetInt("Total Score"+sceneNo);
		
		print ("total score  = "+(total_score+score.scores)+"each_screen_score[sceneNo-1]=  "+each_screen_score[sceneNo-1]
		       );
		if (( (total_score+score.scores) >=each_screen_score[sceneNo-1] )&& !is_show_window_nextsceneopen && sceneNo <4){
			
			Instantiate(nextscene_window_open,new Vector3(1.2f,32,-52.66117f),Quaternion.identity);
			
			
			
			is_show_window_nextsceneopen=true;
			not_now_open_scene=true;
			nextsceneplayscenewindow.sceneno=sceneNo+1;
			
		}
		
	}

	/// <summary>
	/// Unity does not call a method named Main on a MonoBehaviour, so APP_IDS gets its single
	/// "Android" entry only when some code calls this.
	/// </summary>
	public void Main(){
		APP_IDS["Android"] = "copy your Android RevMob App ID here";
	}
	
}

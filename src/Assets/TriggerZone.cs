/*
 * Tracks one physics object during a throw. The first time the object drops below y = -15, it is
 * counted as fallen, adds Shooter.scoreMultiples to score.scores, and tells score_board to
 * refresh. Collisions play sounds when the stored sound preference is nonzero. A launcher hit on
 * the fifth throw starts a short slow-motion window. set_total_score adds the round score to a
 * per-scene stored total that is capped at 9999.
 */
using UnityEngine;

[System.Serializable]
public class TriggerZone : MonoBehaviour {
	private int total_score;
	public bool is_collide_with_ground= false;
	public AudioClip SoundCollisionWithGround;
	public AudioClip SoundCollisionWithWall;
	public AudioClip SoundCollisionWithball;
	public bool is_fall_down_from_table = false;
	static public int currentSceneno;
	private bool is_sound_on;

	private bool is_scene_start_with_slow_motion_timer=false;
	private float waittimer=0;
	// Use this for initialization
	void Start () {
		if(PlayerPrefs.GetInt("sound") == 0){
			is_sound_on = false;
		}		
		else {
			is_sound_on = true;
		}	
	}
	
	// Update is called once per frame
	void Update () {
		// The flag stops one fall from being counted again on every later frame.
		if(transform.position.y <= -15 && !is_fall_down_from_table){
			is_fall_down_from_table = true;
			score.total_can_falldown++;
			score.scores += Shooter.scoreMultiples;
			GameObject.Find("score_board").gameObject.SendMessage("showscore");
		}

		// The scale is forced to 0.25 every frame. waittimer adds scaled deltaTime, so reaching
		// 0.5 takes about 2 real seconds.
		if(is_scene_start_with_slow_motion_timer){
			Time.timeScale = 0.25f;
			waittimer +=Time.deltaTime;
			if(waittimer >= 0.5f){
				Time.timeScale = 1;
				is_scene_start_with_slow_motion_timer=false;
				waittimer=0;
			}
		}
	}

	void OnCollisionEnter(Collision col){

		if(!is_collide_with_ground && col.transform.tag== "ground"){
			if(is_sound_on){ GetComponent<AudioSource>().PlayOneShot(SoundCollisionWithGround);}
			is_collide_with_ground = true;				
		}
		if(col.transform.tag=="launcher")
		{
			if(is_sound_on){ GetComponent<AudioSource>().PlayOneShot(SoundCollisionWithball);}
			if(Shooter.total_throw_ball == 5){
				is_scene_start_with_slow_motion_timer = true;
			}

		}
		
	}
	public void set_total_score(){
		total_score = PlayerPrefs.GetInt ("Total Score"+currentSceneno);
		PlayerPrefs.SetInt("Total Score"+currentSceneno, total_score + score.scores);
		total_score = PlayerPrefs.GetInt ("Total Score"+currentSceneno);
		if(total_score >= 9999){
			PlayerPrefs.SetInt("Total Score"+currentSceneno, 9999);
		}
	}
}

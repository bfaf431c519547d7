/*
 * Drives the level-failed screen. While Shooter.is_game_over is set, it blinks the try-again
 * texture. A click raycast either reloads scene_name after resetting the shared static counters,
 * or opens a web page. best_score_show and totalscore_show update PlayerPrefs keys suffixed with
 * sceneNo. Each then splits the resulting number into decimal digits and shows one digit per
 * renderer, hiding the higher places that are not needed.
 */
using UnityEngine;

[System.Serializable]
public class setscores : MonoBehaviour {
	/// <summary>
	/// Suffix for the stored keys; for example, sceneNo 2 reads BestScore2 and Total Score2.
	/// </summary>
	public int sceneNo = 1;
	public string scene_name ="s1_level1";
	static public int total_can_falldown = 0;
	static public int scores=0;
	/// <summary>
	/// Indexed by a digit value, so it needs entries 0 through 9.
	/// </summary>
	public Texture2D[] best_score_texture;
	/// <summary>
	/// Index 0 shows the ones digit, 1 the tens, 2 the hundreds and 3 the thousands;
	/// totalscore_renderer uses the same order.
	/// </summary>
	public Renderer[] best_score_renderer;
	public Renderer[] totalscore_renderer;
	public Texture2D[] tryagain_selector;
	private int  best_score;
	private int  total_score;
	public Renderer tryAgain_texture;

	private float waittimer=0;
	/// <summary>
	/// Scratch values for the digit split, shared by both display methods.
	/// </summary>
	int ans,a,b,c,d;

	// Use this for initialization
	void Start () {

		// Places the levelfailed object at a fixed world position when this component starts.
		GameObject.Find("levelfailed").transform.position = new Vector3(162.4392f, 41.87138f, 9.705078f);

	}
	
	// Update is called once per frame
	void Update () {

		if(Shooter.is_game_over){
			waittimer +=Time.deltaTime;			

			// waittimer cycles from 0 to 1: up to 0.5 shows selector 0, up to 1 shows selector 1,
			// then it resets.
			if(waittimer <= 0.5f){
				tryAgain_texture.material.mainTexture = tryagain_selector[0];
			}
			else if(waittimer > 0.5f && waittimer <= 1){
				tryAgain_texture.material.mainTexture = tryagain_selector[1];
			}
			else if(waittimer > 1){
				waittimer = 0;
			}
		}


		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit = new RaycastHit();
		// Needs a collider under the cursor on the frame Fire1 is pressed; the hit's tag picks the
		// action.
		if(Physics.Raycast(ray.origin,ray.direction, out hit) && Input.GetButtonDown("Fire1")){
			if(hit.collider.tag == "tryagain"){
				Application.LoadLevel(scene_name);
				// Static fields keep their values across a scene load, so the counters are reset
				// by hand here.
				score.total_can_falldown = 0;
				score.scores =0;
				Shooter.total_throw_ball = 0;
				Shooter.scoreMultiples = 1;
				Shooter.is_move_levelfailed = false;	
				Shooter.levelNo = 1;
				Debug.Log("send");

			}
			if(hit.collider.tag == "FB"){
				Application.OpenURL("https://www.facebook.com/sample-publisher/");
			}

		}
	}
	public void play(){
		GetComponent<Animation>().Play("FailSlide");
	}

	public void best_score_show(){

		// A missing key reads as 0, and the stored value is replaced only when the round score
		// beats it.
		best_score = PlayerPrefs.GetInt("BestScore"+sceneNo);

		if(score.scores > best_score){
		best_score = score.scores;
		PlayerPrefs.SetInt("BestScore"+sceneNo, best_score);
		}
		// This sets this class's own static scores, not score.scores, so the value shown below is
		// the best score.
		scores = best_score;

		// 0<= scores <=9
		if( scores <= 9 ){
			best_score_renderer[0].material.mainTexture = best_score_texture[scores];
			best_score_renderer[1].GetComponent<Renderer>().enabled = false;
			best_score_renderer[2].GetComponent<Renderer>().enabled = false;
			best_score_renderer[3].GetComponent<Renderer>().enabled = false;
			return;
		}

		//10<= scores <=99
		if(scores>=10 && scores <= 99 ){
			// Example 47: ans is 4, so a is 7 on renderer 0 and b is 4 on renderer 1.
			ans = scores/10;
			a = scores-ans*10;
			b = ans;

			best_score_renderer[0].material.mainTexture = best_score_texture[a];
			best_score_renderer[1].material.mainTexture = best_score_texture[b];
			best_score_renderer[1].GetComponent<Renderer>().enabled = true;
			best_score_renderer[2].GetComponent<Renderer>().enabled = false;
			best_score_renderer[3].GetComponent<Renderer>().enabled = false;
			return;
		 }

		//100<= scores <=999
		if(scores >= 100 && scores <= 999 ){
			
			// Example 305: c is 3, leaving 5; b is 0, leaving 5; a is 5.
			ans	=scores;
			c = ans/100;
			ans-=c*100;
			
			b = ans/10;
			ans-=b*10;
			
			a = ans;
			
			best_score_renderer[0].material.mainTexture = best_score_texture[a];
			best_score_renderer[1].material.mainTexture = best_score_texture[b];
			best_score_renderer[2].material.mainTexture = best_score_texture[c];
			best_score_renderer[2].GetComponent<Renderer>().enabled = true;
			best_score_renderer[3].GetComponent<Renderer>().enabled = false;
			return;
		}

		//1000<= scores <=9999
		if(scores >= 1000 && scores <= 9999 ){
			
			// Example 4821: d is 4, c is 8, b is 2 and a is 1. Values above 9999 match no branch
			// and leave the renderers unchanged.
			ans	=scores;
			d = ans/1000;
			ans-=d*1000;
			c = ans/100;
			ans-=c*100;
			
			b = ans/10;
			ans-=b*10;
			
			a = ans;
			
			best_score_renderer[0].material.mainTexture = best_score_texture[a];
			best_score_renderer[1].material.mainTexture = best_score_texture[b];
			best_score_renderer[2].material.mainTexture = best_score_texture[c];
			best_score_renderer[3].material.mainTexture = best_score_texture[d];
			best_score_renderer[3].GetComponent<Renderer>().enabled = true;

		}
		
		
	}
	public void totalscore_show() {
		
		// Adds score.scores to the stored total, then reads it back. Totals at or above 9999 are
		// clamped to 9999, so they fit the four-digit display.
		total_score = PlayerPrefs.GetInt("Total Score"+sceneNo);

		PlayerPrefs.SetInt("Total Score"+sceneNo, total_score + score.scores);
		total_score = PlayerPrefs.GetInt("Total Score"+sceneNo);
		if(total_score >= 9999){
			PlayerPrefs.SetInt("Total Score"+sceneNo, 9999);
			total_score = PlayerPrefs.GetInt("Total Score"+sceneNo);
		}
		// best_score is reused to hold the total; the digit split below matches best_score_show
		// but writes to totalscore_renderer.
		best_score = total_score;

		// 0<= scores <=9
		if( best_score <= 9 ){
			totalscore_renderer[0].material.mainTexture = best_score_texture[best_score];
			totalscore_renderer[1].GetComponent<Renderer>().enabled = false;
			totalscore_renderer[2].GetComponent<Renderer>().enabled = false;
			totalscore_renderer[3].GetComponent<Renderer>().enabled = false;
			return;
		}
		
		//10<= scores <=99
		if(best_score >= 10 && best_score <= 99 ){
			// Example 63: a is 3 on renderer 0 and b is 6 on renderer 1.
			ans = best_score/10;
			a = best_score-ans*10;
			b = ans;
			
			totalscore_renderer[0].material.mainTexture = best_score_texture[a];
			totalscore_renderer[1].material.mainTexture = best_score_texture[b];
			totalscore_renderer[1].GetComponent<Renderer>().enabled = true;
			totalscore_renderer[2].GetComponent<Renderer>().enabled = false;
			totalscore_renderer[3].GetComponent<Renderer>().enabled = false;
			return;
		}
		
		//100<= scores <=999
		if(best_score >= 100 && best_score <= 999 ){
			
			ans	=best_score;
			c = ans/100;
			ans-=c*100;
			
			b = ans/10;
			ans-=b*10;
			
			a = ans;
			
			totalscore_renderer[0].material.mainTexture = best_score_texture[a];
			totalscore_renderer[1].material.mainTexture = best_score_texture[b];
			totalscore_renderer[2].material.mainTexture = best_score_texture[c];
			totalscore_renderer[2].GetComponent<Renderer>().enabled = true;
			totalscore_renderer[3].GetComponent<Renderer>().enabled = false;
			return;
		}
		
		//1000<= scores <=9999
		if(best_score >= 1000 && best_score <= 9999 ){
			
			ans	=best_score;
			d = ans/1000;
			ans-=d*1000;
			c = ans/100;
			ans-=c*100;
			
			b = ans/10;
			ans-=b*10;
			
			a = ans;
			
			totalscore_renderer[0].material.mainTexture = best_score_texture[a];
			totalscore_renderer[1].material.mainTexture = best_score_texture[b];
			totalscore_renderer[2].material.mainTexture = best_score_texture[c];
			totalscore_renderer[3].material.mainTexture = best_score_texture[d];
			totalscore_renderer[3].GetComponent<Renderer>().enabled = true;
			
		}
		
		
	}

}

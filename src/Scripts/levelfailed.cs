/*
 * Replay button for a failed level. Releasing the mouse over it, or starting a touch on it, clears
 * the static score counters and the thrown-ball count, loads levelToLoad and hides this object's
 * GUITexture. On Android, Escape quits and Home reloads levelToLoad.
 */
using UnityEngine;

public class levelfailed : MonoBehaviour {

	public string levelToLoad;
	public Texture2D normalTexture;
	public Texture2D rollOverTexture;
	public GUITexture replay;
	public AudioClip beep;

	public virtual void OnMouseEnter () {
		replay.texture = rollOverTexture;

    }

	public virtual void OnMouseExit () {
		replay.texture = normalTexture;
    }

	public virtual void OnMouseUp() {
        	// These counters are static and survive the level load, so they must be cleared before
        	// loading.
        	score.total_can_falldown = 0;
			score.scores = 0;
        	Shooter.total_throw_ball = 0;
		Application.LoadLevel(levelToLoad);
		GetComponent<GUITexture>().enabled=false;
 	}

	public virtual void Update (){

		if (Input.touchCount > 0) {
					foreach(Touch touch in Input.touches) {
							if (touch.phase == TouchPhase.Began ) {
								if(replay.HitTest(touch.position)) {
								 score.total_can_falldown = 0;
 								score.scores = 0;
								Shooter.total_throw_ball = 0;
								Application.LoadLevel(levelToLoad);
								GetComponent<GUITexture>().enabled=false;
								}
							}
						
						
					}				
					
							
		}
		
		
		if (Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape)) {
				 Application.Quit ();
 		} else if (Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Home)) {
				Application.LoadLevel(levelToLoad);

 		}
	}
}

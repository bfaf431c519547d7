/*
 * When the ball touches ground before 5 throws, this resets Shooter's reposition flag and wait
 * timer. It then picks ballTexture, or ballFinalTexture once 4 throws are done.
 */
using UnityEngine;

public class relaunch_ball : MonoBehaviour {
	public Texture2D ballTexture;
	public Texture2D ballFinalTexture;
	public Renderer BallRenderer;

	public virtual void OnCollisionEnter (Collision col){
		if(Shooter.total_throw_ball < 5){
		if ( col.gameObject.tag == "ground" ) {
			Shooter.is_demand_for_set_position_of_ball = false;
				Shooter.waittimer=0;
				if(Shooter.total_throw_ball<4)
				BallRenderer.material.mainTexture=ballTexture;
				else
				BallRenderer.material.mainTexture=ballFinalTexture;
			}
  		}
	}
}

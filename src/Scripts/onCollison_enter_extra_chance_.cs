/*
 * When the launcher hits this bonus object, it spawns a particle effect and gives back up to two
 * throws. It then tells score_board to run throw_stone, destroys itself and launches an
 * ExtraEffect copy straight up.
 */
using UnityEngine;


public class onCollison_enter_extra_chance_ : MonoBehaviour {
	public 	Transform particals_system;
	private Transform theClonedExplosion ;
	public Transform ob_partical_position;
	public Rigidbody ExtraEffect;

	public virtual void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "launcher") {
			theClonedExplosion = Instantiate(particals_system,ob_partical_position.transform.position ,Quaternion.Euler(0, 180, 0));
			// The two guarded steps never go below 0: a count of 1 drops to 0, and a count of 3
			// drops to 1.
			if(Shooter.total_throw_ball>0)
			Shooter.total_throw_ball--;
			if(Shooter.total_throw_ball>0)
			Shooter.total_throw_ball--;
			GameObject.Find("score_board").gameObject.SendMessage("throw_stone");
			Destroy(gameObject);
			Rigidbody ExtraEffectclone = Instantiate (ExtraEffect, ob_partical_position.transform.position, Quaternion.Euler (0, 180, 0));
			ExtraEffectclone.velocity = 100 * Vector3.up;

		}

	}

}

/*
 * Explodes the object when something tagged "launcher" hits it. A copy of the particle prefab is
 * spawned at ob_partical_position. An explosion force centred on this object is then applied to
 * every object tagged "can", "extra", "Explosion_can" or "launcher", and the object destroys
 * itself.
 */
using UnityEngine;

public class onCollison_enter_explosion_ : MonoBehaviour {
	public float power;
	public float radius;
	public float upModifier;
	public 	Transform particals_system;
	private Transform theClonedExplosion;
	public Transform ob_partical_position;

	public virtual void add_explosion(){
 		Vector3 explosionPos = transform.position;
		theClonedExplosion = Instantiate(particals_system,ob_partical_position.transform.position ,transform.rotation);       
        foreach (GameObject obj in GameObject.FindGameObjectsWithTag("can")) {
			// Each tagged object must carry a Rigidbody, because GetComponent is used here without
			// a null check.
			obj.GetComponent<Rigidbody>().AddExplosionForce(power, explosionPos, radius, upModifier);
		}
 
		foreach (GameObject obj in GameObject.FindGameObjectsWithTag("extra")) {
			obj.GetComponent<Rigidbody>().AddExplosionForce(power, explosionPos, radius, upModifier);
		}
		foreach (GameObject obj in GameObject.FindGameObjectsWithTag("Explosion_can")) {
			obj.GetComponent<Rigidbody>().AddExplosionForce(power, explosionPos, radius, upModifier);
		}
					
		foreach (GameObject launch in GameObject.FindGameObjectsWithTag("launcher")) {
			launch.GetComponent<Rigidbody>().AddExplosionForce(power, explosionPos, radius, upModifier);
		}
		Destroy(gameObject);
	}


	public virtual void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "launcher") {
			add_explosion ();
			
		// From the fifth thrown ball on, the hit is recorded as the last ball having struck
		// something.
		if (Shooter.total_throw_ball >= 5) 
		Shooter.is_last_ball_collide_with_any_can = true;
		}
		
	}


}

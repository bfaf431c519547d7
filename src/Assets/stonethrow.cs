/*
 * On start, spawns one copy of projectile at this object's position and rotation, pushes it with
 * power along world forward, and sets its velocity to projectileSpeed.
 */
using UnityEngine;
[System.Serializable]
public class stonethrow : MonoBehaviour {
	
	public float power = 1000; 
	public Rigidbody projectile; 
	public float projectileSpeed = 20;
	
	
	public void Start () {

		Rigidbody instantiatedProjectile = Instantiate<Rigidbody>(projectile, transform.position, transform.rotation);
		// Both the push and the speed use world forward, not the spawner's facing.
		instantiatedProjectile.AddForce(Vector3.forward * power);
		instantiatedProjectile.velocity = Vector3.forward * projectileSpeed;
		
	}
	

	public void Update () {
		
	}
}

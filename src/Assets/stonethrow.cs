using UnityEngine;
[System.Serializable]
public class stonethrow : MonoBehaviour {
	
	public float power = 1000; 
	public Rigidbody projectile; 
	public float projectileSpeed = 20;
	
	
	public void Start () {

		Rigidbody instantiatedProjectile = Instantiate<Rigidbody>(projectile, transform.position, transform.rotation);
		instantiatedProjectile.AddForce(new Vector3(0, 0, 1) * power);
		instantiatedProjectile.velocity = new Vector3(0, 0, 1) * projectileSpeed;
		
	}
	

	public void Update () {
		
	}
}

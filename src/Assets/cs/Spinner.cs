/*
 * Stores two speed values that can be set in the inspector.
 */
using UnityEngine;

[System.Serializable]
public class Spinner : MonoBehaviour {
	public float speed = 100.0F;
	public float rotationSpeed = 50.0f;
	
	void FixedUpdate () {
	}

}

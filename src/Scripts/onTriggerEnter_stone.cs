/*
 * The collision callback has an empty body, so contacts cause no response.
 */
using UnityEngine;

public class onTriggerEnter_stone : MonoBehaviour {

	public virtual void OnCollisionEnter (Collision col){
		
	}

}

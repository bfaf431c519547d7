/*
 * Plays a one-shot clip on this object's AudioSource when it hits an object tagged frontwall,
 * table, Explosion_can, extra, grill or window. This happens only if the stored "sound" preference
 * was non-zero in Start.
 */
using UnityEngine;

[System.Serializable]
public class soundrelatedwithball : MonoBehaviour {
	
	public AudioClip SoundTable;
	public AudioClip SoundWall;
	public AudioClip SoundMirror;
	bool is_sound_on;
	public AudioClip Sound_Explosion;
	public AudioClip Sound_bonus;
	public AudioClip Sound_grill;
	public AudioClip Sound_window;


	public void Start () {
		// Read only once, so changing the setting later has no effect on this object; any non-zero
		// value counts as on.
		if(PlayerPrefs.GetInt("sound")==0){
			is_sound_on =  false;
		}
		else{
			is_sound_on =  true;
		}
	}
	
	public void Update () {
		
	}
	
	/// <summary>
	/// Each tag is checked on its own. A collider has one tag, so each collision plays at most one
	/// clip, and other tags stay silent.
	/// </summary>
	public void OnCollisionEnter(Collision col)
	{ 
		if ( col.transform.tag =="frontwall"){
			if(is_sound_on)GetComponent<AudioSource>().PlayOneShot(SoundWall);

		}

		if(col.transform.tag=="table"){  	
			if(is_sound_on)GetComponent<AudioSource>().PlayOneShot(SoundTable);
			
		}
		if(col.transform.tag=="Explosion_can"){  	
			if(is_sound_on)GetComponent<AudioSource>().PlayOneShot(Sound_Explosion);
		}
		
		if(col.transform.tag=="extra"){  	
			if(is_sound_on)GetComponent<AudioSource>().PlayOneShot(Sound_bonus);

		}
		
		if(col.transform.tag=="grill"){  	
			if(is_sound_on)GetComponent<AudioSource>().PlayOneShot(Sound_grill);

		}

		if(col.transform.tag=="window"){  	
			if(is_sound_on)GetComponent<AudioSource>().PlayOneShot(Sound_window);

		}
		
	}
	
	
}

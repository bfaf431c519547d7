/*
 * Steps a scene-preview index between 0 and 2 when an arrow button is clicked, and shows the
 * matching preview texture. The index lives in PlayerPrefs under "current_scene_index", so the
 * left and right arrow instances share one value. Mouse hover and touch phases swap the button
 * between its normal and roll-over textures. On Android, holding Escape quits the application.
 */
using UnityEngine;

public class leftandrightarrow : MonoBehaviour {

	public string buttonName;
	public Texture2D normalTexture;
	public Texture2D rollOverTexture;
	public GUITexture gui_texture;
	public Texture2D[] scenes;
	public GUITexture select_scene_gui_texture;
	private int current_scene_index=0;
	public static int selected_scene_index;
	public AudioClip beep;

 	/// <summary>
 	/// Every arrow instance writes 0 here when it starts, so a fresh scene always begins at the
 	/// first preview.
 	/// </summary>
 	public virtual void  Start (){
		current_scene_index=0;
		PlayerPrefs.SetInt("current_scene_index",current_scene_index);
	}


	public virtual void OnMouseEnter (){
		gui_texture.texture = rollOverTexture;
    }

	public virtual void OnMouseExit () {
		gui_texture.texture = normalTexture;
    }

	public virtual void OnMouseUp() {
				select_scene();
 	}


	public virtual void select_scene() {
		// Reads the shared stored value rather than the local field, because the other arrow may
		// have changed it. Example: with 1 stored, the right arrow gives 2, and a second press
		// gives 3, which is clamped back to 2.
		current_scene_index=PlayerPrefs.GetInt("current_scene_index");
		if(buttonName=="rightarrow")
		{
			current_scene_index++;
			if(current_scene_index>2)
				current_scene_index=2;
			PlayerPrefs.SetInt("current_scene_index",current_scene_index);
			Debug.Log("right  = "  + current_scene_index);

		}
		if(buttonName=="leftarrow")
		{
			current_scene_index--;
			if(current_scene_index<0)
				current_scene_index=0;
			PlayerPrefs.SetInt("current_scene_index",current_scene_index);
			Debug.Log("left  = "  + current_scene_index);

		}
		// This runs for any buttonName, and the clamps keep the index in 0..2, so scenes needs at
		// least three entries.
		select_scene_gui_texture.texture=scenes[current_scene_index];
	}

	public virtual void Update (){
		if (Input.touchCount > 0) {
					foreach(Touch touch in Input.touches) {
							// A touch that begins on the button highlights it, while ending or
							// moving on it restores the normal texture.
							if (touch.phase == TouchPhase.Began ) {
								if(gui_texture.HitTest(touch.position)) {
										gui_texture.texture = rollOverTexture;
			
									}
							}
							if (touch.phase == TouchPhase.Ended ) {
								if(gui_texture.HitTest(touch.position)) {
										gui_texture.texture = normalTexture;
			
									}
							}
						if (touch.phase == TouchPhase.Moved ) {
								if(gui_texture.HitTest(touch.position)) {
										gui_texture.texture = normalTexture;
			
									}
							}
						
						
					}				
					
							
		}
		
		
		if (Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape)) {
				 Application.Quit ();
 		} else if (Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Home)) {
 		}
	}
}

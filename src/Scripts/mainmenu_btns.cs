/*
 * Main-menu button whose action on mouse release is chosen by buttonName. "play" sends a "Fun"
 * message to this object and loads build index 2, "back" loads index 1, and "more", "Credits" and
 * "gift" open fixed URLs. The hover and touch handlers change nothing, and on Android Escape
 * quits.
 */
using UnityEngine;

public class mainmenu_btns : MonoBehaviour {

 	public string buttonName;
	/// <summary>
	/// These flags are static, so every button instance shares them and they persist across scene
	/// loads.
	/// </summary>
	public static bool is_sound_on=true;
	public static bool is_music_on=true;
	public Texture2D normalTexture;
	public Texture2D rollOverTexture;
	public GUITexture gui_texture;
	public AudioClip beep;
 	public Texture2D offTexture;
 	public Texture2D onTexture;

	public virtual void OnMouseEnter () {
  
    }

	public virtual void OnMouseExit () {
   
    }

	/// <summary>
	/// The tests are separate ifs rather than else-ifs, but each compares buttonName exactly, so
	/// one button runs at most one branch.
	/// </summary>
	public virtual void OnMouseUp() {
		if(buttonName=="play")
		{
			gameObject.SendMessage("Fun");
			Application.LoadLevel(2);
		}
		if(buttonName=="back")
			Application.LoadLevel(1);
		if(buttonName=="more")
			Application.OpenURL("market://search?q=pub:Sample+Studio ");
		if(buttonName=="Credits")
			Application.OpenURL("market://details?id=com.example.tin.knockdown.smashandhit");
		if(buttonName=="music")
		{
		}
		if(buttonName=="gift"){
 		 Application.OpenURL("http://ad.leadboltads.net/show_app_wall?section_id=YOUR_SECTION_ID");

		}
 	}

	public virtual void Update (){

		if (Input.touchCount > 0) {
					foreach(Touch touch in Input.touches) {
							if (touch.phase == TouchPhase.Began ) {
								if(gui_texture.HitTest(touch.position)) {
  									}
							}
							if (touch.phase == TouchPhase.Ended ) {
								if(gui_texture.HitTest(touch.position)) {
									}
							}
						if (touch.phase == TouchPhase.Moved ) {
								if(gui_texture.HitTest(touch.position)) {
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

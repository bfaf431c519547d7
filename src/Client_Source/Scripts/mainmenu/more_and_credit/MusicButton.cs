/*
 * Toggles the music setting from a GUITexture button, keeping the static is_music_on flag, the
 * button's texture and the PlayerPrefs key "music" (1 on, 0 off) in step. Start sets the key to 1
 * on the first run and then loads the flag from it. Update repaints the texture from the flag
 * every frame and handles touches, while the OnMouse callbacks handle mouse input. A touch's start
 * plays the beep when the "sound" key is 1, and its end flips the setting.
 */
using UnityEngine;

[System.Serializable]
public class MusicButton : MonoBehaviour
{
    [System.NonSerialized]
    public static float waittimer;
    public string buttonName;
    public Texture2D MusicOn;
    public Texture2D MusicOff;
    public GUITexture gui_texture;
    [System.NonSerialized]
    public static bool is_music_on = true;
    public AudioClip beep;
    //-------------------

    public void OnMouseEnter()
    {
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            GetComponent<AudioSource>().PlayOneShot(beep);
        }
    }

    public void OnMouseExit()
    {
    }

    public void OnMouseUp()
    {
        // A mouse release flips the state: on becomes off and stores 0, off becomes on and stores
        // 1.
        if (is_music_on)
        {
            is_music_on = false;
            gui_texture.texture = MusicOff;
            PlayerPrefs.SetInt("music", 0);
        }
        else
        {
            is_music_on = true;
            gui_texture.texture = MusicOn;
            PlayerPrefs.SetInt("music", 1);
        }
        // These checks run after the toggle, so a button named "play" or "gift" also flips music
        // before it loads the scene or opens the web page.
        if (buttonName == "play")
        {
            Application.LoadLevel("select_scene");
        }
        if (buttonName == "gift")
        {
            Application.OpenURL("http://ad.leadboltads.net/show_app_wall?section_id=YOUR_SECTION_ID_A");
        }
    }

    public void Start()
    {
        // music
        if (PlayerPrefs.GetInt("is_first_time_game_install_music") == 0)
        {
            // GetInt returns 0 for a missing key, so on the first run the marker reads 0 and music
            // defaults to on; setting the marker to 1 keeps a later choice of off from being
            // overwritten on the next start.
            PlayerPrefs.SetInt("music", 1);
            PlayerPrefs.SetInt("is_first_time_game_install_music", 1);
        }
        // Only a stored 0 means off; any other value counts as on.
        if (PlayerPrefs.GetInt("music") == 0)
        {
            is_music_on = false;
            gui_texture.texture = MusicOff;
        }
        else
        {
            is_music_on = true;
            gui_texture.texture = MusicOn;
        }
        //-------------------------------------------------------
    }

    public void Update()
    {
        // Repainting every frame keeps the texture matching the shared flag even when another
        // instance changed it.
        if (is_music_on)
            gui_texture.texture = MusicOn;
        else
            gui_texture.texture = MusicOff;
        if (Input.touchCount > 0)
        {
            foreach (Touch touch in Input.touches)
            {
                // Began only gives audio feedback; the state changes on Ended, and only if the
                // finger lifts inside the button.
                if (touch.phase == TouchPhase.Began)
                {
                    if (gui_texture.HitTest(touch.position))
                    {
                        if (PlayerPrefs.GetInt("sound") == 1)
                        {
                            GetComponent<AudioSource>().PlayOneShot(beep);
                        }
                    }
                }
                else if (touch.phase == TouchPhase.Ended)
                {
                    if (gui_texture.HitTest(touch.position))
                    {
                        if (is_music_on)
                        {
                            is_music_on = false;
                            gui_texture.texture = MusicOff;
                            PlayerPrefs.SetInt("music", 0);
                        }
                        else
                        {
                            is_music_on = true;
                            gui_texture.texture = MusicOn;
                            PlayerPrefs.SetInt("music", 1);
                        }
                    }
                }
            }
        }
    }
}

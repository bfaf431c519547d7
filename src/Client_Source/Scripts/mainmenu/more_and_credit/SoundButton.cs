/*
 * Toggles the sound-effects setting from a GUITexture button, keeping the static is_sound_on flag,
 * the texture and the PlayerPrefs key "sound" (1 on, 0 off) consistent. Start sets the key to 1 on
 * the first run and loads the flag from it. Update repaints from the flag each frame and handles
 * touches, and the mouse callbacks cover the same actions. The key this button writes is the one
 * the menu buttons here read before they play a beep, so switching it off silences them.
 */
using UnityEngine;

[System.Serializable]
public class SoundButton : MonoBehaviour
{
    [System.NonSerialized]
    public static float waittimer;
    public string buttonName;
    public Texture2D SoundOn;
    public Texture2D SoundOff;
    public GUITexture gui_texture;
    [System.NonSerialized]
    public static bool is_sound_on = true;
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
        // The new 0 or 1 is written at once, so the next OnMouseEnter beep already follows it.
        if (is_sound_on)
        {
            is_sound_on = false;
            gui_texture.texture = SoundOff;
            PlayerPrefs.SetInt("sound", 0);
        }
        else
        {
            is_sound_on = true;
            gui_texture.texture = SoundOn;
            PlayerPrefs.SetInt("sound", 1);
        }
        // These checks run after the toggle, so a button named "play" or "gift" flips sound as
        // well as navigating.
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
        // sound
        if (PlayerPrefs.GetInt("is_first_time_game_install_sound") == 0)
        {
            // A missing marker reads as 0, so the first launch turns sound on and records that the
            // default was applied, leaving later choices alone.
            PlayerPrefs.SetInt("sound", 1);
            PlayerPrefs.SetInt("is_first_time_game_install_sound", 1);
        }
        // Only an explicit 0 turns sound off.
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            is_sound_on = false;
            gui_texture.texture = SoundOff;
        }
        else
        {
            is_sound_on = true;
            gui_texture.texture = SoundOn;
        }
        //-------------------------------------------------------
    }

    public void Update()
    {
        // Repaints from the static flag each frame, so the texture follows changes made through
        // any instance.
        if (is_sound_on)
            gui_texture.texture = SoundOn;
        else
            gui_texture.texture = SoundOff;

        if (Input.touchCount > 0)
        {
            foreach (Touch touch in Input.touches)
            {
                if (touch.phase == TouchPhase.Began)
                {
                    if (gui_texture.HitTest(touch.position))
                    {
                        // The key is read when the touch starts, before this tap toggles anything:
                        // a tap that turns sound off still beeps, and a tap that turns it on is
                        // silent.
                        if (PlayerPrefs.GetInt("sound") == 1)
                        {
                            GetComponent<AudioSource>().PlayOneShot(beep);
                        }
                    }
                }
                else if (touch.phase == TouchPhase.Ended)
                {
                    // The toggle happens only when the finger is lifted inside the button.
                    if (gui_texture.HitTest(touch.position))
                    {
                        if (is_sound_on)
                        {
                            is_sound_on = false;
                            gui_texture.texture = SoundOff;
                            PlayerPrefs.SetInt("sound", 0);
                        }
                        else
                        {
                            is_sound_on = true;
                            gui_texture.texture = SoundOn;
                            PlayerPrefs.SetInt("sound", 1);
                        }
                    }
                }
            }
        }
    }
}

/*
 * Drives a blinking play or gift button chosen by buttonName. Update alternates its normal and
 * rollover textures on a one-second cycle and acts on touches, and the mouse callbacks give the
 * same actions for mouse input. Play loads the level select scene and gift opens a web page. A
 * beep plays on touch start, mouse enter and mouse release when the "sound" key is 1.
 */
using UnityEngine;

[System.Serializable]
public class play : MonoBehaviour
{
    [System.NonSerialized]
    public static float waittimer;
    public string buttonName;
    public Texture2D normalTexture;
    public Texture2D rollOverTexture;
    public GUITexture gui_texture;
    public AudioClip beep;
    [System.NonSerialized]
    public static bool is_sound_on = true;
    [System.NonSerialized]
    public static bool is_music_on = true;
    //-------------------

    public void OnMouseEnter()
    {
        gui_texture.texture = rollOverTexture;
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            GetComponent<AudioSource>().PlayOneShot(beep);
        }
        Debug.Log("PlayerPrefs.GetInt(sound)=  " + PlayerPrefs.GetInt("sound"));
    }

    public void OnMouseExit()
    {
        gui_texture.texture = normalTexture;
    }

    public void OnMouseUp()
    {
        if (PlayerPrefs.GetInt("sound") == 1)
            GetComponent<AudioSource>().PlayOneShot(beep);
        if (buttonName == "play")
        {
            Application.LoadLevel("select scene");
        }
        if (buttonName == "gift")
        {
            Application.OpenURL("http://ad.leadboltads.net/show_app_wall?section_id=YOUR_SECTION_ID_B");
        }
    }

    public void Start()
    {
    }

    public void Update()
    {
        waittimer += Time.deltaTime;
        // Sets game time to a quarter speed every frame, replacing the 0.55 set once by the main
        // menu, so a 1 s blink cycle takes about 4 s of real time.
        Time.timeScale = 0.25f;
        // Rollover for the first 0.5 s of each cycle and normal for the next 0.5 s; past 1 the
        // timer returns to 0 (for example 1.02 becomes 0), keeping the normal texture for that
        // frame and showing the rollover again on the next.
        if (waittimer <= 0.5f)
            gui_texture.texture = rollOverTexture;
        if (waittimer > .5f && waittimer <= 1)
        {
            gui_texture.texture = normalTexture;
        }
        if (waittimer > 1)
        {
            waittimer = 0;
        }
        if (Input.touchCount > 0)
        {
            foreach (Touch touch in Input.touches)
            {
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
                    // A release over the button acts no matter where the touch began.
                    if (gui_texture.HitTest(touch.position))
                    {
                        if (buttonName == "play")
                        {
                            Application.LoadLevel("select scene");
                        }
                        if (buttonName == "gift")
                        {
                            Application.OpenURL("http://ad.leadboltads.net/show_app_wall?section_id=YOUR_SECTION_ID_B");
                        }
                    }
                }
            }
        }
    }
}

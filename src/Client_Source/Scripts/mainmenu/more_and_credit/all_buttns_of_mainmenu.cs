/*
 * Drives the main menu's touch buttons (play, more, credit, music, sound, gift and back). Each
 * button is a GUITexture with a texture array in which index 0 is the normal or on look and index
 * 1 is the pressed or off look. Start slows game time, sets the "music" and "sound" keys on the
 * first run and loads the static on/off flags. Update repaints those two toggles every frame and
 * reads touches: a touch's start highlights the hit button, beeps and flips music or sound, and
 * its end performs the action and clears the highlights. The creditOn and is_credit_window_show
 * flags block menu input until resetbtn clears them.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class all_buttns_of_mainmenu : MonoBehaviour
{
    public GUITexture play;
    public GUITexture more;
    public GUITexture credit;
    public GUITexture music;
    public GUITexture sound;
    public GUITexture gift;
    public GUITexture back;

    [System.NonSerialized]
    public static bool creditOn;
    //----------------------------
    public Texture2D[] play_texture;
    public Texture2D[] more_texture;
    public Texture2D[] credit_texture;
    public Texture2D[] music_texture;
    public Texture2D[] sound_texture;
    public Texture2D[] gift_texture;
    public Texture2D[] back_texture;
    //----------------------------
    public GameObject gameCredits;
    public AudioClip beep;
    private bool is_go_back = true;
    [System.NonSerialized]
    public static bool is_music_on = true;
    [System.NonSerialized]
    public static bool is_sound_on = true;
    [System.NonSerialized]
    public static bool is_first_time_move_btns = true;
    [System.NonSerialized]
    public static bool is_credit_window_show = false;

    public void Start()
    {
        Debug.Log("C" + creditOn);
        // Sets game time to 0.55 of real time, which scales Time.deltaTime and WaitForSeconds:
        // resetbtn's 0.5 s wait lasts about 0.5 / 0.55 ≈ 0.91 s of real time.
        Time.timeScale = 0.55f;
        PlayerPrefs.SetInt("first_time_activity_start", 0);
        is_go_back = true;
        //------------------------------------
        // music
        if (PlayerPrefs.GetInt("is_first_time_game_install_music") == 0)
        {
            // A missing marker reads as 0, so music is switched on once on the first launch, and
            // the marker stops later starts from overriding the player's choice.
            PlayerPrefs.SetInt("music", 1);
            PlayerPrefs.SetInt("is_first_time_game_install_music", 1);
        }
        if (PlayerPrefs.GetInt("music") == 0)
        {
            is_music_on = false;
            music.texture = music_texture[1];
        }
        else
        {
            is_music_on = true;
            music.texture = music_texture[0];
        }
        //-------------------------------------------------------
        // sound
        if (PlayerPrefs.GetInt("is_first_time_game_install_sound") == 0)
        {
            // Same first-launch default for sound, with its own marker key.
            PlayerPrefs.SetInt("sound", 1);
            PlayerPrefs.SetInt("is_first_time_game_install_sound", 1);
        }
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            is_sound_on = false;
            sound.texture = sound_texture[1];
        }
        else
        {
            is_sound_on = true;
            sound.texture = sound_texture[0];
        }
        //------------------------------------
    }

    public void Update()
    {
        // On Android, releasing the back key quits the app unless the credit window is open.
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyUp(KeyCode.Escape) && !is_credit_window_show)
        {
            Application.Quit();
        }

        // Repainted every frame from the statics; the touch handling below changes the same
        // statics, so the texture and the setting stay in agreement.
        if (is_music_on)
            music.texture = music_texture[0];
        else
            music.texture = music_texture[1];
        if (is_sound_on)
            sound.texture = sound_texture[0];
        else
            sound.texture = sound_texture[1];
        //-------------------------------------
        if (Input.touchCount > 0)
        {
            // While credits are shown, no touch is handled at all, including the highlight resets
            // on release.
            if (!is_credit_window_show)
            {
                foreach (Touch touch in Input.touches)
                {
                    if (touch.phase == TouchPhase.Began)
                    {
                        // The else-if chain lets one touch affect at most one button, tested in
                        // this order.
                        if (play.HitTest(touch.position))
                        {
                            if (PlayerPrefs.GetInt("sound") == 1)
                            {
                                GetComponent<AudioSource>().PlayOneShot(beep);
                            }
                            play.texture = play_texture[1];
                        }
                        else if (more.HitTest(touch.position))
                        {
                            if (PlayerPrefs.GetInt("sound") == 1)
                            {
                                GetComponent<AudioSource>().PlayOneShot(beep);
                            }
                            more.texture = more_texture[1];
                        }
                        else if (credit.HitTest(touch.position))
                        {
                            if (PlayerPrefs.GetInt("sound") == 1)
                            {
                                GetComponent<AudioSource>().PlayOneShot(beep);
                            }
                            credit.texture = credit_texture[1];
                        }
                        else if (music.HitTest(touch.position))
                        {
                            if (PlayerPrefs.GetInt("sound") == 1)
                            {
                                GetComponent<AudioSource>().PlayOneShot(beep);
                            }
                            // Music flips when the touch starts, unlike play, credit and gift,
                            // which act on release.
                            if (is_music_on)
                            {
                                is_music_on = false;
                                music.texture = music_texture[1];
                                PlayerPrefs.SetInt("music", 0);
                            }
                            else
                            {
                                is_music_on = true;
                                music.texture = music_texture[0];
                                PlayerPrefs.SetInt("music", 1);
                            }
                        }
                        else if (sound.HitTest(touch.position))
                        {
                            // No beep setting is checked first: turning sound off is silent, and
                            // turning it on beeps after the key is already 1.
                            if (is_sound_on)
                            {
                                is_sound_on = false;
                                sound.texture = sound_texture[1];
                                PlayerPrefs.SetInt("sound", 0);
                            }
                            else
                            {
                                is_sound_on = true;
                                sound.texture = sound_texture[0];
                                PlayerPrefs.SetInt("sound", 1);
                                GetComponent<AudioSource>().PlayOneShot(beep);
                            }
                        }
                        else if (gift.HitTest(touch.position))
                        {
                            if (PlayerPrefs.GetInt("sound") == 1)
                            {
                                GetComponent<AudioSource>().PlayOneShot(beep);
                            }
                            gift.texture = gift_texture[1];
                        }
                        else if (back.HitTest(touch.position))
                        {
                            if (PlayerPrefs.GetInt("sound") == 1)
                            {
                                GetComponent<AudioSource>().PlayOneShot(beep);
                            }
                            back.texture = back_texture[1];
                        }
                    }
                    else if (touch.phase == TouchPhase.Ended)
                    {
                        // Release actions depend only on where the finger lifts, so a press that
                        // starts on one button and ends on another triggers the second button's
                        // action.
                        if (play.HitTest(touch.position))
                        {
                            Application.LoadLevel("select scene");
                        }
                        else if (more.HitTest(touch.position))
                        {
                        }
                        else if (credit.HitTest(touch.position))
                        {
                            // Both flags are raised together, so this Update and throw_stones stop
                            // reacting until resetbtn clears them.
                            creditOn = true;
                            is_credit_window_show = true;
                        }
                        else if (gift.HitTest(touch.position))
                        {
                            // Needs an active object named "giftAds" in the scene with a handler
                            // for "playAds", because GameObject.Find returns null when no such
                            // object exists.
                            GameObject.Find("giftAds").SendMessage("playAds");
                        }

                        // Every release clears all five highlightable buttons, wherever the finger
                        // lands, so none stays pressed after a finger slides off it.
                        gift.texture = gift_texture[0];
                        play.texture = play_texture[0];
                        more.texture = more_texture[0];
                        credit.texture = credit_texture[0];
                        back.texture = back_texture[0];
                    }
                }
            }//------
        }
    }

    /// <summary>
    /// Coroutine that waits 0.5 s of scaled game time and then reopens menu input by clearing both
    /// credit flags.
    /// </summary>
    public IEnumerator resetbtn()
    {
        yield return new WaitForSeconds(.5f);
        is_credit_window_show = false;
        creditOn = false;
    }
}

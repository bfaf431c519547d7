/*
 * Handles the credit and more buttons, with buttonName choosing the behaviour of each instance and
 * a normal and a rollover texture for display. Mouse enter and touch start show the rollover
 * texture and beep when the "sound" key is 1. A release over the button on credit sends
 * "credit_menu_call" to the object named "credits", and on more it opens a store page in the
 * browser. Start copies the "sound" key into the static is_sound_on flag.
 */
using UnityEngine;

[System.Serializable]
public class moreandcreadit : MonoBehaviour
{
    [System.NonSerialized]
    public static float waittimer;
    public string buttonName;
    public Texture2D normalTexture;
    public Texture2D rollOverTexture;
    public GUITexture gui_texture;
    public AudioClip ButtonSound;
    public GameObject gameobject_mainmenu;
    [System.NonSerialized]
    public static bool is_sound_on = true;
    [System.NonSerialized]
    public static bool is_music_on = true;
    //-------------------

    public void OnMouseEnter()
    {
        // The rollover texture is set before the beep check, so the highlight appears even with
        // sound off.
        gui_texture.texture = rollOverTexture;
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            GetComponent<AudioSource>().PlayOneShot(ButtonSound);
        }
        Debug.Log("PlayerPrefs.GetInt(sound)=  " + PlayerPrefs.GetInt("sound"));
    }

    public void OnMouseExit()
    {
        gui_texture.texture = normalTexture;
    }

    public void OnMouseUp()
    {
        if (buttonName == "credit")
        {
            // Requires an active object named "credits" with a handler for credit_menu_call, since
            // GameObject.Find returns null otherwise.
            GameObject.Find("credits").gameObject.SendMessage("credit_menu_call");
        }
        else if (buttonName == "more")
        {
            Application.OpenURL("https://play.google.com/store/apps/developer?id=studio.example");
        }
    }

    public void Start()
    {
        // Only a stored 0 means off, matching the other buttons.
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            is_sound_on = false;
        }
        else
        {
            is_sound_on = true;
        }
    }

    public void Update()
    {
        if (Input.touchCount > 0)
        {
            foreach (Touch touch in Input.touches)
            {
                if (touch.phase == TouchPhase.Began)
                {
                    if (gui_texture.HitTest(touch.position))
                    {
                        gui_texture.texture = rollOverTexture;
                        if (PlayerPrefs.GetInt("sound") == 1)
                        {
                            GetComponent<AudioSource>().PlayOneShot(ButtonSound);
                        }
                    }
                }
                else if (touch.phase == TouchPhase.Ended)
                {
                    // A release inside the button clears the highlight and performs the action; a
                    // release outside leaves the rollover texture showing.
                    if (gui_texture.HitTest(touch.position))
                    {
                        gui_texture.texture = normalTexture;
                        if (buttonName == "credit")
                        {
                            GameObject.Find("credits").gameObject.SendMessage("credit_menu_call");
                        }
                        else if (buttonName == "more")
                        {
                            Application.OpenURL("https://play.google.com/store/apps/developer?id=studio.example");
                        }
                    }
                }
                else if (touch.phase == TouchPhase.Moved)
                {
                    // Any movement while still over the button clears the rollover, so the
                    // highlight lasts only while the finger is held still.
                    if (gui_texture.HitTest(touch.position))
                    {
                        gui_texture.texture = normalTexture;
                    }
                }
            }
        }
    }
}

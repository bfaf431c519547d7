/*
 * Runs the yes/no prompt that advances to the next scene. Each frame it casts a ray from the mouse
 * position and reacts to the tag of the collider hit. Pressing Fire1 over a button shows its
 * pressed texture. Releasing over yes adds score.scores to the saved total for the previous scene
 * (capped at 9999), resets the Shooter and score statics, and starts a half-second wait before the
 * next scene's first level loads. Releasing over no moves this object away and clears
 * Shooter.not_now_open_scene.
 */
using UnityEngine;

[System.Serializable]
public class nextsceneplayscenewindow : MonoBehaviour
{
    public Texture2D[] yes_texture;
    public Renderer yes_renderer;
    private bool is_press_next_scene_btn = false;
    public Texture2D[] no_texture;
    public Renderer no_renderer;
    [System.NonSerialized]
    public static float waittimer;
    [System.NonSerialized]
    public static int sceneno = 1;
    private int total_score;
    //---------------------------
    public void Start()
    {
    }

    public void Update()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;
        // Press and release only count when the ray hits a collider, so releasing over empty space
        // leaves any pressed texture in place.
        if (Physics.Raycast(ray.origin, ray.direction, out hit))
        {
            if (Input.GetButtonDown("Fire1"))
            {
                if (hit.collider.tag == "nextsceneplay")
                {
                    yes_renderer.GetComponent<Renderer>().material.mainTexture = yes_texture[1];
                }
                if (hit.collider.tag == "notnowplaynextscene")
                {
                    no_renderer.GetComponent<Renderer>().material.mainTexture = no_texture[1];
                }
            }
            if (Input.GetButtonUp("Fire1"))
            {
                if (hit.collider.tag == "nextsceneplay")
                {
                    // Read, add, then read again: a stored 9800 plus 300 scores writes 10100,
                    // which the check below lowers to 9999.
                    total_score = PlayerPrefs.GetInt("Total Score" + (sceneno - 1));
                    Debug.Log("aaaaaaaaaaaaatotal score  = " + total_score + "sceneno" + sceneno);
                    PlayerPrefs.SetInt("Total Score" + (sceneno - 1), (total_score + score.scores));
                    total_score = PlayerPrefs.GetInt("Total Score" + (sceneno - 1));
                    if (total_score >= 9999)
                    {
                        PlayerPrefs.SetInt("Total Score" + (sceneno - 1), 9999);
                    }
                    total_score = PlayerPrefs.GetInt("Total Score" + (sceneno - 1));
                    Debug.Log("aaaaaaaaaatotal score  = " + total_score);
                    is_press_next_scene_btn = true;
                    // Clears the shared run state in Shooter and score so the next scene starts
                    // its counts fresh.
                    Shooter.not_now_open_scene = false;
                    Shooter.levelNo = 1;
                    score.total_can_falldown = 0;
                    score.scores = 0;
                    Shooter.total_throw_ball = 0;
                    Shooter.scoreMultiples = 1;
                }
                if (hit.collider.tag == "notnowplaynextscene")
                {
                    // Moves this object to a fixed position with x at 100 instead of deactivating
                    // it.
                    transform.position = new Vector3(100, 23.77863f, -52.66117f);
                    Shooter.not_now_open_scene = false;
                }
                // Every release that hits a collider returns both buttons to their normal
                // textures.
                no_renderer.GetComponent<Renderer>().material.mainTexture = no_texture[0];
                yes_renderer.GetComponent<Renderer>().material.mainTexture = yes_texture[0];
            }
        }
        // After the yes release, waittimer collects scaled time, and the next scene's first level
        // loads once it reaches 0.5.
        if (is_press_next_scene_btn)
        {
            waittimer += Time.deltaTime;
            if (waittimer >= .5f)
            {
                Application.LoadLevel("s" + sceneno + "_level1");
            }
        }
    }
}

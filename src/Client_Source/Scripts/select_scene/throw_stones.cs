/*
 * Throws one projectile from a random start point toward its matching end point, taking its power,
 * upward speed and texture from a second random index. After six seconds it loads "mainmenu 1"
 * unless credits are open. Update pauses all of this while crdit.is_credit_model_show is true.
 */
using UnityEngine;

[System.Serializable]
public class throw_stones : MonoBehaviour
{
    public Transform[] StartingPosition;
    public Transform[] EndingPosition;
    public int[] Power;
    public int[] speed;
    public Rigidbody projectile;
    public Texture2D[] simple_ball_texture;
    private float waittimer;
    private int random_position;
    private int random_powerandspeed;
    private bool is_shoot_ball;
    public GameObject _light;
    [System.NonSerialized]
    public static float timer = 0.0f;
    //-------------------
    public void Start()
    {
        waittimer = 0;
        timer = 0;
        // Only Start clears this flag, and the first throw sets it, so each load throws exactly
        // one projectile.
        is_shoot_ball = false;
    }

    public void Update()
    {
        if (!crdit.is_credit_model_show)
        {
            waittimer += Time.deltaTime;
            // When credits are open at the 6 s mark, waittimer is not reset, so the menu loads on
            // the first frame creditOn becomes false.
            if (waittimer > 6)
            {
                if (!all_buttns_of_mainmenu.creditOn)
                {
                    waittimer = 0;
                    Application.LoadLevel("mainmenu 1");
                }
                Debug.Log("random =" + random_position);
            }
            if (!is_shoot_ball)
            {
                // The integer Random.Range excludes its upper bound and gives 0 to 5, so all six
                // arrays need at least six entries.
                random_position = Random.Range(0, 6);

                is_shoot_ball = true;
                Rigidbody rigidbody;

                rigidbody = Instantiate(projectile, StartingPosition[random_position].position, Quaternion.identity);
                random_powerandspeed = Random.Range(0, 6);
                // The force is the start-to-end vector scaled by Power, and the velocity
                // assignment sets the upward launch speed; the same index also picks the texture.
                rigidbody.AddForce((EndingPosition[random_position].position - StartingPosition[random_position].position) * Power[random_powerandspeed]);
                rigidbody.velocity = speed[random_powerandspeed] * Vector3.up;
                rigidbody.GetComponent<Renderer>().material.mainTexture = simple_ball_texture[random_powerandspeed];
            }
        }
        // timer counts up to just past 1 s of scaled time and then stops; only Start resets it.
        if (timer < 1)
        {
            timer += Time.deltaTime;
        }
    }
}

/*
 * When an object tagged "launcher" hits this one, spawns a copy of particals_system at
 * ob_partical_position and, once Shooter.total_throw_ball is 5 or more, sets
 * Shooter.is_last_ball_collide_with_any_can.
 */
using UnityEngine;

[System.Serializable]
public class onCollison_enter_dust_ : MonoBehaviour
{
    public Transform particals_system;
    public Transform ob_partical_position;
    private Transform theClonedExplosion;

    public void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "launcher")
        {
            theClonedExplosion = Instantiate(particals_system, ob_partical_position.transform.position, transform.rotation);
            if (Shooter.total_throw_ball >= 5)
                Shooter.is_last_ball_collide_with_any_can = true;
        }
    }
}

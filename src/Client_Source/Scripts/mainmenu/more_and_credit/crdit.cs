/*
 * Runs the credits view: credit_menu_call moves the main menu to (10, 10, 10), turns the light off
 * and sets the static flag. While the flag is set, Update scrolls credit_p upward each frame. On
 * Android, Escape clears the flag, puts credit_p, the light and the menu back where the scene
 * built them, zeroes throw_stones.timer and sends resetbtn to the menu.
 */
using UnityEngine;

[System.Serializable]
public class crdit : MonoBehaviour
{
    public GameObject gameobject_mainmenu;
    public GameObject Directional_light;
    public GameObject credit_p;
    [System.NonSerialized]
    public static bool is_credit_model_show = false;
    //----------------
    public void Start()
    {
        is_credit_model_show = false;
    }

    //--------------
    public void Update()
    {
        if (is_credit_model_show)
        {
            set_position_of_credit_model();
            if (Application.platform == RuntimePlatform.Android && Input.GetKey(KeyCode.Escape))
            {
                throw_stones.timer = 0;
                is_credit_model_show = false;
                credit_p.transform.position = new Vector3(-0.229269f, -38.64478f, -16.00513f);
                Directional_light.GetComponent<Light>().intensity = 0.5f;
                gameobject_mainmenu.transform.position = new Vector3(5.985736f, 24.55884f, 19.1217f);
                gameobject_mainmenu.SendMessage("resetbtn");
            }
        }
    }

    public void credit_menu_call()
    {
        is_credit_model_show = true;
        gameobject_mainmenu.transform.position = new Vector3(10, 10, 10);
        Directional_light.GetComponent<Light>().intensity = 0;
    }

    public void set_position_of_credit_model()
    {
        // Reaching the top wraps credit_p back to y -39. Below that, it rises 20 units a second,
        // so with deltaTime 1/60 each frame adds one third.
        if (credit_p.transform.position.y >= 77.66246f)
        {
            Vector3 position = credit_p.transform.position;
            position.y = -39;
            credit_p.transform.position = position;
        }
        else
        {
            Vector3 position = credit_p.transform.position;
            position.y = (credit_p.transform.position.y + 20 * Time.deltaTime);
            credit_p.transform.position = position;
        }
    }
}

/*
 * Animates one walking character with InvokeRepeating timers instead of Update: walk_ or walk_side
 * loops its sprites while chancter_state is 1 or 2, and animation_state_change swaps between them.
 * In state 2, Update also moves it along its local left and turns it around past x ±2.6. A tap or
 * a power1 overlap cancels the walk timer, sets state -10 and starts a repeating Death that fades
 * and destroys it. A tap also rolls for drops, scores, and adds to a PlayerPrefs counter chosen by
 * the parent's name. An object named villeger gives no score and instead sets main_handler's
 * restart-menu state.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class sprite_player_cs : MonoBehaviour
{

    public Sprite[] walk;
    public Sprite[] death_;
    public Sprite[] walk_sider;

    public GameObject creater_script_object;

    /// <summary>
    /// Frame within whichever array the running timer shows; animation_state_change zeroes it only
    /// when switching back to walk.
    /// </summary>
    int index;
    /// <summary>
    /// 1 walk, 2 side walk, -10 dying; Awake reads the value already set on the component to pick
    /// the starting timer.
    /// </summary>
    public int chancter_state;

    /// <summary>
    /// Seconds between timer calls for walking and for a death started by a tap; a power1 death is
    /// called twice as fast.
    /// </summary>
    public float sprite_speed;

    /// <summary>
    /// Death's alpha, starting at 1; the object is destroyed once it reaches 0 or below.
    /// </summary>
    float time_for_traparency;

    /// <summary>
    /// Overwritten every frame in state 2: 1 below scene 32, 3.4 from scene 32 on.
    /// </summary>
    public float speed;

    /// <summary>
    /// Int Random.Range excludes 7, so this starts as a whole number from 2 to 6 and drops by
    /// deltaTime each frame.
    /// </summary>
    float time_turn;

    int animation_phase;

    float count;
    /// <summary>
    /// Seconds since the last edge turn; it limits turns to one per second, and starting at 1 lets
    /// the first turn come almost at once.
    /// </summary>
    float rotation_count;

    RaycastHit2D hit;

    /// <summary>
    /// Keeps the lost-life report to one per object.
    /// </summary>
    bool one_live_down;

    public bool for_rotation_script;

    /// <summary>
    /// Lost-life cap: 3 plus the stored Upgrade_live.
    /// </summary>
    int total_live;

    /// <summary>
    /// Hidden combo popup parented one unit above the character.
    /// </summary>
    GameObject combo_object;
    /// <summary>
    /// Makes a repeated tap skip the kill, drop and score block.
    /// </summary>
    bool check_for_click_on_mouse_down;

    public GameObject Game_center;

    // Use this for initialization
    void Awake()
    {

        check_for_click_on_mouse_down = false;

        // instantiate_combo runs to its first yield inside this call, so combo_object is ready at
        // once.
        StartCoroutine(instantiate_combo());

        index = 0;

        time_for_traparency = 1;

        // animation_phase starts at 1. It is set to 0 only on death, so Death resets index exactly
        // once.
        animation_phase = 1;
        time_turn = Random.Range(2, 7);

        rotation_count = 1;

        one_live_down = false;

        count = 0;

        if (PlayerPrefs.GetInt("Upgrade_live") == 0)
        {
            total_live = 3;
        }
        else
        {
            total_live = 3 + PlayerPrefs.GetInt("Upgrade_live");
        }


        // Only states 1 and 2 start a frame timer here; any other starting state shows no walk
        // frames until animation_state_change or a kill.
        if (chancter_state == 1)
        {

            InvokeRepeating("walk_", 0, sprite_speed);
        }

        if (chancter_state == 2)
        {

            InvokeRepeating("walk_side", 0, sprite_speed);
        }

        
    }

    // Update is called once per frame
    void Update()
    {

        if (chancter_state == 2)
        {

            if (count > 1)
            {
                count += Time.deltaTime;
            }

            rotation_count += Time.deltaTime;

            // Past x ±2.6 the character turns 180° on Y, which reverses the local left that
            // Translate uses. The turn is allowed when y < 5, on scenes below 30, or on scenes 64
            // and 65 while Wave_create_survival.rotation_state_of_Wave is -10. rotation_count
            // holds off a second turn for one second, giving the character time to move back
            // inside.
            if (transform.position.x < -2.6 || transform.position.x > 2.6)
            {

                if (transform.position.y < 5 || Application.loadedLevel < 30 || (Application.loadedLevel == 64 && Wave_create_survival.rotation_state_of_Wave == -10) || (Application.loadedLevel == 65 && Wave_create_survival.rotation_state_of_Wave == -10) )
                {

                    if (rotation_count > 1)
                    {
                        transform.Rotate(0f, 180f, 0f);
                        rotation_count = 0;
                    }
                }

            }

            // Below scene 32 it moves 1 × 2 = 2 units per second; from scene 32 on it moves 3.4 /
            // 1.5, about 2.27.
            if (Application.loadedLevel < 32)
            {
                speed = 1f;

                transform.Translate(Vector3.left * Time.deltaTime * speed * 2);
            }
            else
            {
                speed = 3.4f;

                transform.Translate(Vector3.left * Time.deltaTime * speed / 1.5f);
            }

        }

        if (transform.position.y < -6f)
        {
            Destroy(gameObject);
        }

        // Crossing y -5.5 raises main_handler.lives toward total_live and calls live_one_down
        // once; objects named villeger and scene 65 never cost a life.
        if (transform.position.y < -5.5 && one_live_down == false && gameObject.name != "villeger" && main_handler.lives < total_live && Application.loadedLevel != 65)
        {
            main_handler.lives++;

            GameObject.FindGameObjectWithTag("main_handler").GetComponent<main_handler>().live_one_down();

            one_live_down = true;

            
        }

        time_turn -= Time.deltaTime;

    }

    public void OnMouseDown_()
    {

        // The first tap stops the running walk timer so it cannot keep replacing the death
        // sprites.
        if( check_for_click_on_mouse_down == false )
        {
            if (chancter_state == 1)
            {
                CancelInvoke("walk_");
            }

            if (chancter_state == 2)
            {
                CancelInvoke("walk_side");
            }


            //disable mouse down click

            check_for_click_on_mouse_down = true;

            gameObject.tag = "Untagged";

            if (gameObject.name != "villeger")
            {

                // Same odds as elsewhere: a 1 in 100 drop on scenes 4 to 63, where a 1 to 7 roll
                // picks soul, meteor or slow_time behind their stock and progress gates, and brain
                // otherwise. Scene 65 gives a clock and scene 64 a brain, each at 2 in 100.
                if (Application.loadedLevel >= 4 && Application.loadedLevel <= 63 && Random.Range(0, 100) >= 99)
                {
                    int random_for_guts_drop = Random.Range(1, 8);

                    if (random_for_guts_drop == 1 && PlayerPrefs.GetInt("light") < 36 && PlayerPrefs.GetInt("last_level_complete") >= 10)
                    {
                        Instantiate(Resources.Load("prefab_of_every_stage/soul"), new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, -3), Quaternion.identity);
                    }
                    else if (random_for_guts_drop == 2 && PlayerPrefs.GetInt("splash") < 36 && PlayerPrefs.GetInt("last_level_complete") >= 5)
                    {
                        Instantiate(Resources.Load("prefab_of_every_stage/meteor"), new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, -3), Quaternion.identity);
                    }
                    else if (random_for_guts_drop == 3 && PlayerPrefs.GetInt("slowtime") < 36 && PlayerPrefs.GetInt("last_level_complete") >= 15)
                    {
                        Instantiate(Resources.Load("prefab_of_every_stage/slow_time"), new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, -3), Quaternion.identity);
                    }
                    else
                    {
                        Instantiate(Resources.Load("prefab_of_every_stage/brain"), new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, -3), Quaternion.identity);
                    }

                       

                }
                else if (Application.loadedLevel == 65 && Random.Range(0, 100) >= 98)
                {
                    Instantiate(Resources.Load("prefab_of_every_stage/clock"), new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, -3), Quaternion.identity);
                }
                else if (Application.loadedLevel == 64 && Random.Range(0, 100) >= 98)
                {
                    Instantiate(Resources.Load("prefab_of_every_stage/brain"), new Vector3(gameObject.transform.position.x , gameObject.transform.position.y, - 3), Quaternion.identity);
                }


                if(main_handler.combo_points>0)
                {
                    // Zeroing the world rotation cancels the 180° Y turn the popup inherits from a
                    // turned character.
                    combo_object.transform.eulerAngles = new Vector3(0, 0, 0);
                    combo_object.SetActive(true);
                    combo_object.GetComponentInChildren<combo_>().for_combo_active_task();
                }


                Score_Add_Corutine();

            }
            else
            {
                // Tapping a villeger scores nothing and sets the restart-menu state to 1.
                main_handler.game_state_for_restart_menu = 1;
            }

            //set died
            animation_phase = 0;
            chancter_state = -10;
            GetComponent<Collider2D>().enabled = false;

        }




        // InvokeRepeating only schedules Death, so the parent that Death clears is still attached
        // for the name checks below.
        InvokeRepeating("Death", 0, sprite_speed);
       

        // The parent's clone name picks which persistent counter grows. Goblin also reports at its
        // very first kill, villeger has no achievement, and any other parent name counts nothing.
        if (gameObject.transform.parent.name == "enemy_gull_straight(Clone)" || gameObject.transform.parent.name == "enemy_gull_turn(Clone)")
        {

            PlayerPrefs.SetInt("goblin", PlayerPrefs.GetInt("goblin", 0) + 1);
            if (PlayerPrefs.GetInt("goblin") == 1 || PlayerPrefs.GetInt("goblin") == 40 || PlayerPrefs.GetInt("goblin") == 200 || PlayerPrefs.GetInt("goblin") == 500 || PlayerPrefs.GetInt("goblin") == 1000 || PlayerPrefs.GetInt("goblin") == 5000)
            {
                Game_center = GameObject.FindGameObjectWithTag("android_achievement");
                Game_center.GetComponent<for_Android_Achievement>().function_for_achivemnet_goblin();
            }
        }
        else if (gameObject.transform.parent.name == "zombie_straight(Clone)")
        {

            PlayerPrefs.SetInt("Zombie", PlayerPrefs.GetInt("Zombie") + 1);

            if (PlayerPrefs.GetInt("Zombie") == 40 || PlayerPrefs.GetInt("Zombie") == 200 || PlayerPrefs.GetInt("Zombie") == 500 || PlayerPrefs.GetInt("Zombie") == 1000 || PlayerPrefs.GetInt("Zombie") == 5000)
            {

                Game_center = GameObject.FindGameObjectWithTag("android_achievement");
                Game_center.GetComponent<for_Android_Achievement>().function_for_achivemnet_zombie();

            }

        }
        else if (gameObject.transform.parent.name == "villeger_straight(Clone)" || gameObject.transform.parent.name == "villeger_turn(Clone)")
        {

            PlayerPrefs.SetInt("villeger", PlayerPrefs.GetInt("villeger") + 1);

        }
        else if (gameObject.transform.parent.name == "ghost_straight(Clone)" || gameObject.transform.parent.name == "ghost_turn(Clone)")
        {

            PlayerPrefs.SetInt("skull", PlayerPrefs.GetInt("skull") + 1);

            if (PlayerPrefs.GetInt("skull") == 40 || PlayerPrefs.GetInt("skull") == 200 || PlayerPrefs.GetInt("skull") == 500 || PlayerPrefs.GetInt("skull") == 1000 || PlayerPrefs.GetInt("skull") == 5000)
            {

                Game_center = GameObject.FindGameObjectWithTag("android_achievement");
                Game_center.GetComponent<for_Android_Achievement>().function_for_achivemnet_skull();

            }
        }
        else if (gameObject.transform.parent.name == "spider_straight(Clone)" || gameObject.transform.parent.name == "spider_turn(Clone)")
        {

            PlayerPrefs.SetInt("big_spider", PlayerPrefs.GetInt("big_spider") + 1);

            if (PlayerPrefs.GetInt("big_spider") == 40 || PlayerPrefs.GetInt("big_spider") == 200 || PlayerPrefs.GetInt("big_spider") == 500 || PlayerPrefs.GetInt("big_spider") == 1000 || PlayerPrefs.GetInt("big_spider") == 5000)
            {

                Game_center = GameObject.FindGameObjectWithTag("android_achievement");
                Game_center.GetComponent<for_Android_Achievement>().function_for_achivemnet_big_spider();

            }
        }
        else if (gameObject.transform.parent.name == "small_spider_straight(Clone)" || gameObject.transform.parent.name == "small_spider_turn(Clone)")
        {

            PlayerPrefs.SetInt("small_spider", PlayerPrefs.GetInt("small_spider") + 1);

            if (PlayerPrefs.GetInt("small_spider") == 40 || PlayerPrefs.GetInt("small_spider") == 200 || PlayerPrefs.GetInt("small_spider") == 500 || PlayerPrefs.GetInt("small_spider") == 1000 || PlayerPrefs.GetInt("small_spider") == 5000)
            {

                Game_center = GameObject.FindGameObjectWithTag("android_achievement");
                Game_center.GetComponent<for_Android_Achievement>().function_for_achivemnet_small_spider();

            }
        }

    }

    //--------------------------function--------------------

    void walk_()
    {
        // The timer calls this every sprite_speed seconds; after the last frame index returns to
        // 0, so 6 frames play 0 to 5 and then wrap.
        GetComponent<SpriteRenderer>().sprite = walk[index];

        if (index > walk.Length - 2)
        {
            index = 0;
        }
        else
        {
            index++;
        }
    }


    void Death()
    {

        gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, -0.2f);
        gameObject.transform.parent = null;

        // animation_phase 0, set at the kill, restarts index on the first call only.
        if (animation_phase == 0)
        {
            index = 0;
            animation_phase++;
        }


        GetComponent<SpriteRenderer>().sprite = death_[index];

        if (index < death_.Length - 1)
        {
            index++;
        }

        // Each call takes 2.5 times that frame's deltaTime: about 0.042 at 60 fps, so about 24
        // calls, roughly 2.4 seconds at sprite_speed 0.1.
        time_for_traparency -= Time.deltaTime * 2.5f;

        GetComponent<Renderer>().material.color = new Vector4(GetComponent<Renderer>().material.color.r, GetComponent<Renderer>().material.color.g, GetComponent<Renderer>().material.color.b, time_for_traparency);

        // This check comes after the fade, so destruction happens on the call that reaches 0.
        if (time_for_traparency <= 0)
        {
            Destroy(gameObject);
        }
    }

    void walk_side()
    {

        // Same wraparound as walk_, over walk_sider.
        GetComponent<SpriteRenderer>().sprite = walk_sider[index];

        if (index > walk_sider.Length - 2)
        {
            index = 0;
        }
        else
        {
            index++;
        }
    }


    //--------------------------function--------------------

    public void Character_state_change(int state)
    {
        // Changes state and index but starts or stops no timer.
        index = 0;
        chancter_state = state;
    }

    public void OnTriggerStay2D(Collider2D obj)
    {
        // A power1 overlap kills any object not named villeger. It scores but drops nothing and
        // adds to no counter, and Death runs at sprite_speed / 2, twice as fast as after a tap.
        // Disabling the collider ends further stay callbacks.
        if (obj.gameObject.tag == "power1" && gameObject.name != "villeger")
        {
            if (chancter_state == 1)
            {
                CancelInvoke("walk_");
            }

            if (chancter_state == 2)
            {
                CancelInvoke("walk_side");
            }


            Score_Add_Corutine();
            animation_phase = 0;
            chancter_state = -10;
            gameObject.tag = "Untagged";
            GetComponent<Collider2D>().enabled = false;
            InvokeRepeating("Death", 0, sprite_speed / 2);
            
        }
    }


    /// <summary>
    /// Toggles between walk and side walk by swapping timers. Going to side walk keeps index and
    /// turns 180° on Y when Random.Range(0, 10) gives 0 to 5, a 6 in 10 chance. Going back to walk
    /// restarts at frame 0. Other states are left alone.
    /// </summary>
    public void animation_state_change()
    {
        if (chancter_state == 1)
        {

            CancelInvoke("walk_");

            InvokeRepeating("walk_side", 0, sprite_speed);

            chancter_state = 2;

            if (Random.Range(0 , 10 ) < 6)
            {
                transform.Rotate(0f, 180f, 0f);
            }

        }
        else if (chancter_state == 2)
        {
            index = 0;

            chancter_state = 1;

            CancelInvoke("walk_side");

            InvokeRepeating("walk_", 0, sprite_speed);
        }

    }

    //The Score is added
    void Score_Add_Corutine()
    {
        main_handler.score_add();
    }


    IEnumerator instantiate_combo()
    {

        // The popup is placed one unit above the character, hidden, and parented so it follows the
        // character and is destroyed with it.
        combo_object = Instantiate(Resources.Load("prefab_of_every_stage/combo_points"), new Vector3( gameObject.transform.position.x, gameObject.transform.position.y + 1, gameObject.transform.position.z ), Quaternion.identity) as GameObject;

        combo_object.SetActive(false);

        combo_object.transform.parent = gameObject.transform;

        yield return true;
    }




}

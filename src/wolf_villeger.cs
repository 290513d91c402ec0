/*
 * Drives one tapped enemy sprite that walks, turns into a wolf, dashes, and dies. An integer state
 * picked each frame in Update selects the animation (1 walk, 2 transform, 3 dash, -10 death), and
 * all animations share one frame timer and one frame index. Dropping to y <= 0 starts the
 * transform, which switches to the dash when it ends. A tap or a "power1" trigger during the dash
 * scores and starts the death fade. Lives, kill counts, unlocks and the speed setting are read
 * from and written to PlayerPrefs.
 */
using UnityEngine;
using System.Collections;

public class wolf_villeger : MonoBehaviour {

    public Sprite[] walk;
    public Sprite[] death_;
    public Sprite[] wolf_maker;
    public Sprite[] dash_;
   /// <summary>
   /// Time since the last sprite change, shared by every animation and reset to 0 on each change.
   /// </summary>
   float time_count;
    /// <summary>
    /// Frame index shared by all animations; state changes set it to 0 so the next animation starts
    /// at its first frame.
    /// </summary>
    int index;
    public int chancter_state;
    public float sprite_speed;
    float time_for_traparency;
    public float speed;
    /// <summary>
    /// Stays true until the y &lt;= 0 switch to the transform has happened once, so that switch
    /// fires only once; Death also reads it to pick the human or wolf death frame.
    /// </summary>
    bool check_character_state_is_two;
    int animation_phase;
    bool one_live_down;
    int total_live;
    GameObject combo_object;
    public GameObject Game_center;

    /// <summary>
    /// Makes the tap handler act only on the first tap.
    /// </summary>
    bool check_for_click_on_mouse_down;
    private void Awake()
    {
        check_for_click_on_mouse_down = false;
        // The coroutine runs up to its yield at once, so combo_object is set before Awake returns.
        StartCoroutine(instantiate_combo());
        index = 0;
        time_for_traparency = 1;
        animation_phase = 0;
        one_live_down = false;
        // Both branches give 3 plus the upgrade count, for example 3 + 2 = 5 lives with
        // Upgrade_live at 2.
        if(PlayerPrefs.GetInt("Upgrade_live") == 0)
        {
            total_live = 3;
        }
        else
        {
            total_live=3 + PlayerPrefs.GetInt("Upgrade_live");
        }

        speed = PlayerPrefs.GetFloat("speed");

        check_character_state_is_two = true;
        // Scene 65 skips the walk and transform and starts in the dash.
        if (Application.loadedLevel == 65)
        {
            chancter_state = 3;
        }

    }
    // Update is called once per frame
    void Update () {
        if (chancter_state == 1) walk_();
        // The werewolf_speed component on the parent is off while transforming and back on while
        // dashing.
        if (chancter_state == 2) { GetComponentInParent<werewolf_speed>().enabled=false; make_wolf(); }
        if (chancter_state == 3) { GetComponentInParent<werewolf_speed>().enabled=true; dash_sprite(); }
        if(transform.position.y<=0 && check_character_state_is_two && Application.loadedLevel !=65)
        {
            index = 0;
            chancter_state = 2;
            check_character_state_is_two = false;
        }

        // Runs at most once per enemy thanks to one_live_down, and only while still dashing, so a
        // killed enemy, already at -10, never costs a life.
        if(transform.position.y < -5.5 && one_live_down==false && main_handler.lives < total_live && chancter_state == 3 && Application.loadedLevel != 65)
        {
            main_handler.lives++;
            GameObject.FindGameObjectWithTag("main_handler").GetComponent<main_handler>().live_one_down();
            one_live_down = true;
        }

        if (chancter_state == -10)  Death();
        if(transform.position.y < -6)  Destroy(gameObject); 
    }
    public void OnMouseDown_()
    {
        // Taps during the transform are ignored and do not use up the single allowed tap.
        if (chancter_state != 2)
            if (!check_for_click_on_mouse_down)
            {
                check_for_click_on_mouse_down = true;
                if (chancter_state == 3)
                {
                    // Counts werewolf kills across sessions; the totals checked further down
                    // trigger achievements.
                    PlayerPrefs.SetInt("werewolf", PlayerPrefs.GetInt("werewolf") + 1);
                    if (main_handler.combo_points > 0)
                    {
                        combo_object.SetActive(true);
                        combo_object.GetComponentInChildren<combo_>().for_combo_active_task();
                    }
                    Score_Add_Corutine();
                    chancter_state = -10;
                    index = 0;
                    gameObject.tag = "Untagged";
                    GetComponent<Collider2D>().enabled = false;
                    // Random.Range with ints excludes the upper bound, so >= 99 is 1 chance in 100
                    // and >= 98 below is 2 in 100.
                    if (Application.loadedLevel >= 4 && Application.loadedLevel <= 63 && Random.Range(0, 100) >= 99)
                    {

                        // Gives 1 to 7; values 1 to 3 give a power-up only if its stored count is
                        // under 36 and enough levels are complete, and everything else, including
                        // those blocked cases, drops a brain.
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
                        Instantiate(Resources.Load("prefab_of_every_stage/brain"), new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, -3), Quaternion.identity);
                    }

                    if (PlayerPrefs.GetInt("werewolf") == 40 || PlayerPrefs.GetInt("werewolf") == 200 || PlayerPrefs.GetInt("werewolf") == 500 || PlayerPrefs.GetInt("werewolf") == 1000 || PlayerPrefs.GetInt("werewolf") == 5000)
                    {
                        Game_center = GameObject.FindGameObjectWithTag("android_achievement");
                        Game_center.GetComponent<for_Android_Achievement>().function_for_achivemnet_werewolf();
                    }
                }
                else if (chancter_state == 1)
                {
                    // Tapping a still-walking villager sets lives to 10 before calling
                    // live_one_down and plays sound 3.
                    main_handler.lives = 10;
                    GameObject.FindGameObjectWithTag("main_handler").GetComponent<main_handler>().live_one_down();
                    GameObject.Find("Sounds_for_zombie").GetComponent<Sounds>().Others(3);
                }
            }
    }
    void walk_()
    {
        // animation_phase is reset to 0 when each phase starts, so the first frame of a phase
        // restarts the animation from frame 0.
        if (animation_phase == 0) { index = 0; animation_phase = animation_phase + 1; }
        time_count = time_count + Time.deltaTime;
        if (time_count > sprite_speed)
        {
            GetComponent<SpriteRenderer>().sprite = walk[index];
            // Wraps after the last frame: with 4 sprites it shows 0, 1, 2, 3 and then goes back to
            // 0.
            if (index > walk.Length - 2)
            {
                index = 0;
            }
            else
            {
                index++;
            }
            time_count = 0.0f;
        }
    }
    void Death()
    {
        // Detaching keeps the fading body from moving with its parent.
        gameObject.transform.parent = null;
        time_count = time_count + Time.deltaTime;
        if (time_count > (sprite_speed / 2))
        {
            if (check_character_state_is_two && Application.loadedLevel != 65)
            {
                // index is 0 here, so a villager that never transformed shows death_[0] and a wolf
                // shows death_[1].
                GetComponent<SpriteRenderer>().sprite = death_[index];
            }
            else
                GetComponent<SpriteRenderer>().sprite = death_[index + 1];
            time_count = 0.0f;
            // Alpha drops by twice the current frame's deltaTime on each sprite tick, not per
            // second. At 60 fps each tick removes about 0.033, so the fade takes roughly 30 ticks
            // before the object is destroyed.
            time_for_traparency = time_for_traparency  - Time.deltaTime * 2;
            GetComponent<Renderer>().material.color = new Vector4(GetComponent<Renderer>().material.color.r, GetComponent<Renderer>().material.color.g, GetComponent<Renderer>().material.color.b, time_for_traparency);
            if (time_for_traparency <= 0)
            {
                Destroy(gameObject);
            }
        }
    }

    void make_wolf()
    {
        time_count = time_count + Time.deltaTime;
        if (time_count > sprite_speed)
        {
            GetComponent<SpriteRenderer>().sprite = wolf_maker[index];
            // index is not wrapped here, so wolf_maker needs at least 8 sprites to reach the check
            // below.
            index++;
            time_count = 0.0f;
        }
        // The transform needs exactly 8 wolf_maker frames; after that the dash begins and
        // animation_phase is reset to 0 for the speed-up.
        if(index == 8) { chancter_state = 3; animation_phase = 0; }
    }
    void dash_sprite()
    {
        // Runs once per dash because animation_phase is then 1, adding 0.5 to speed.
        if (animation_phase == 0) { speed = speed + 0.5f; index = 0; animation_phase = animation_phase + 1; }
        time_count = time_count + Time.deltaTime;
        if (time_count > sprite_speed)
        {
            GetComponent<SpriteRenderer>().sprite = dash_[index];
            if (index > dash_.Length - 2)
            {
                index = 0;
            }
            else
            {
                index++;
            }
            time_count = 0.0f;
        }
    }

    /// <summary>
    /// While dashing, touching a "power1" object kills the wolf and scores, but it does not count a
    /// werewolf kill, roll a drop or show the combo.
    /// </summary>
    public void OnTriggerStay2D(Collider2D obj)
    {
        if (obj.gameObject.tag == "power1" && chancter_state == 3)
        {
            
            Score_Add_Corutine();
            index = 0;
            chancter_state = -10;
            // Clearing the tag and the collider stops further taps and trigger hits on the dying
            // enemy.
            gameObject.tag = "Untagged";
            GetComponent<Collider2D>().enabled = false;
        }
    }
    /// <summary>
    /// Lets other code force a state; the index reset restarts the animation at its first frame.
    /// </summary>
    public void Character_state_change(int state)
    {
        index = 0;
        chancter_state = state;
    }
    void Score_Add_Corutine()
    {
        main_handler.score_add();
    }
    IEnumerator instantiate_combo()
    {
        // Spawns the combo display 1 unit above the enemy, hidden and parented so it moves with it
        // until the tap handler shows it.
        combo_object =Instantiate(Resources.Load("prefab_of_every_stage/combo_points"), new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + 1, gameObject.transform.position.z), Quaternion.identity) as GameObject;
        combo_object.SetActive(false);
        combo_object.transform.parent = gameObject.transform;
        yield return true;
    }

}

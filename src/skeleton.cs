/*
 * Drives one skeleton enemy as a per-frame state machine on chancter_state. Update plays the
 * appear, walk, hide and death sprite cycles, and after hiding the skeleton reappears at a random
 * object tagged empty_slots. A tap through OnMouseDown_ or an overlap with a power1-tagged
 * collider switches it to the death cycle, which adds score, fades the sprite and destroys it. All
 * cycles share time_count and index, and animation_phase decides when a cycle restarts index at 0.
 * Falling below y -5.5 reports one lost life to main_handler, and falling below y -6 destroys the
 * object.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class skeleton : MonoBehaviour {

    public Sprite[] walk;
    public Sprite[] death_;
    public Sprite[] apper_;
    public Sprite[] disappear_;

    /// <summary>
    /// Seconds gathered since the last frame step; each cycle advances one frame once this passes
    /// its threshold, then sets it back to zero.
    /// </summary>
    float time_count;
    /// <summary>
    /// Current frame in whichever sprite array is playing; because it is shared, each state change
    /// either resets it or carries on from the old value.
    /// </summary>
    int index;
    /// <summary>
    /// 0 appear, 1 walk, 3 hide, 4 necromancer appear, 5 walk, -10 dying; Update dispatches on it
    /// every frame.
    /// </summary>
    public int chancter_state;

    /// <summary>
    /// Seconds per frame for appear, walk and hide; the death cycle steps at half this.
    /// </summary>
    public float sprite_speed;

    /// <summary>
    /// Alpha of the death fade, starting at 1; the object is destroyed once it reaches 0 or below.
    /// </summary>
    float time_for_traparency;

    public float speed;
    /// <summary>
    /// Restart marker for index. Starting from 0, walk_ moves it to 1, disapper moves 1 to 2,
    /// apper_for moves 2 to 3, and walk_ moves 3 to 4, each time zeroing index.
    /// </summary>
    int animation_phase;

    /// <summary>
    /// Height at or below which a walking skeleton starts to hide; Awake fixes it at 2.
    /// </summary>
    float random_position_for_hide;
    /// <summary>
    /// Arms the hide check in Update; it is cleared when the hide starts, so each arming causes at
    /// most one hide.
    /// </summary>
    public bool check_random_position_for_hide;

    public float[] position_array_skeleton;
    float position_skeleton_change;

    int random_index;

    /// <summary>
    /// Keeps the lost-life report to one per skeleton.
    /// </summary>
    bool one_live_down;

    public bool check_necromancer_create;

    /// <summary>
    /// Lost-life cap: 3 plus the stored Upgrade_live, so Upgrade_live 2 gives 5.
    /// </summary>
    int total_live;

    /// <summary>
    /// Combo popup created in Awake and kept hidden until a tap made while combo points are held
    /// shows it.
    /// </summary>
    GameObject combo_object;
    /// <summary>
    /// Guards OnMouseDown_ so a kill is counted, rolled for drops and scored only once.
    /// </summary>
    bool check_for_click_on_mouse_down;

    public GameObject Game_center;


    // Use this for initialization
    void Awake() {

        check_for_click_on_mouse_down = false;

        // StartCoroutine runs instantiate_combo up to its first yield straight away, so
        // combo_object already exists when Awake returns.
        StartCoroutine(instantiate_combo());

        index = 0;

        time_for_traparency = 1f;

        animation_phase = 0;

        random_position_for_hide = 2f;

        one_live_down = false;

        if (PlayerPrefs.GetInt("Upgrade_live") == 0)
        {
            total_live = 3;
        }
        else
        {
            total_live = 3 + PlayerPrefs.GetInt("Upgrade_live");
        }


    }
	
	// Update is called once per frame
	void Update () {

        // While appearing, any skeleton_speed component on a parent is switched off; state 1 turns
        // it back on and state 3 turns it off again, while states 4 and 5 leave it as it is.
        if (chancter_state == 0)
        {

            if (gameObject.GetComponentInParent<skeleton_speed>() != null)
            {
                gameObject.GetComponentInParent<skeleton_speed>().enabled = false;
            }

            apper_for();
        }


        // This check runs before the state branches, so a switch to 3 plays its first hide step in
        // this same frame; states 4 and 5 never hide.
        if (gameObject.transform.position.y <= random_position_for_hide && check_random_position_for_hide == true)
        {

            if (chancter_state != 4 && chancter_state != 5)
            {
                chancter_state = 3;
                check_random_position_for_hide = false;
            }

        }


        if (chancter_state == 1)
        {
            if (gameObject.GetComponentInParent<skeleton_speed>() != null)
            {
                gameObject.GetComponentInParent<skeleton_speed>().enabled = true;
            }

            walk_();
        }

        if (chancter_state == 3)
        {
            if (gameObject.GetComponentInParent<skeleton_speed>() != null)
            {
                gameObject.GetComponentInParent<skeleton_speed>().enabled = false;
            }

            disapper();
        }

        if (chancter_state == 4)
        {
            apper_for_necromancer();
        }

        if (chancter_state == 5)
        {
            walk_();
        }

        if (chancter_state == -10)
        {
            Death();
        }

        // Destroying here also removes combo_object, which is a child of this object.
        if (transform.position.y < -6f)
        {
            Destroy(gameObject);
        }

        // Passing y -5.5 costs one life before the -6 cutoff destroys the object:
        // main_handler.lives counts up toward total_live and live_one_down is called once. This is
        // skipped on scene 65 or when the count has already reached the cap.
        if(transform.position.y < -5.5 && one_live_down == false && main_handler.lives < total_live && Application.loadedLevel != 65)
        {
            main_handler.lives ++;
            GameObject.FindGameObjectWithTag("main_handler").GetComponent<main_handler>().live_one_down();
            one_live_down = true;

            combo_object.transform.parent = gameObject.transform;
        }
    }

    public void OnMouseDown_()
    {

        // Only a walking skeleton (state 1 or 5) reacts; once it is dying the check fails, so the
        // achievement check below also runs only for the tap that killed it.
        if (chancter_state == 1 || chancter_state == 5)
        {

            if (check_for_click_on_mouse_down == false)
            {

                check_for_click_on_mouse_down = true;

                // Persistent skeleton kill count, read by the achievement thresholds below.
                PlayerPrefs.SetInt("skeleton", PlayerPrefs.GetInt("skeleton") + 1);

                // Setting animation_phase to 0 makes Death reset index on its first frame change.
                // The collider and tag are removed so no other tap or power-up counts this kill
                // again.
                chancter_state = -10;
                animation_phase = 0;
                GetComponent<Collider2D>().enabled = false;
                gameObject.tag = "Untagged";


                if (main_handler.combo_points > 0)
                {
                    combo_object.SetActive(true);
                    combo_object.GetComponentInChildren<combo_>().for_combo_active_task();
                }

                // Random.Range(0, 100) with ints gives 0 to 99, so >= 99 is a 1 in 100 drop on
                // scenes 4 to 63. The second roll gives 1 to 7: 1, 2 or 3 pick soul, meteor or
                // slow_time if its stored stock is under 36 and last_level_complete reaches 10, 5
                // or 15. Rolls 4 to 7, or a failed gate, give brain.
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
                    // Scene 65 drops a clock on a roll of 98 or more, a 2 in 100 chance; scene 64
                    // drops a brain at the same odds.
                    Instantiate(Resources.Load("prefab_of_every_stage/clock"), new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, -3), Quaternion.identity);
                }
                else if (Application.loadedLevel == 64 && Random.Range(0, 100) >= 98)
                {
                    Instantiate(Resources.Load("prefab_of_every_stage/brain"), new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, -3), Quaternion.identity);
                }


                Score_Add_Corutine();

            }



            // The achievement hook fires only when the count lands exactly on 40, 200, 500, 1000
            // or 5000.
            if (PlayerPrefs.GetInt("skeleton") == 40 || PlayerPrefs.GetInt("skeleton") == 200 || PlayerPrefs.GetInt("skeleton") == 500 || PlayerPrefs.GetInt("skeleton") == 1000 || PlayerPrefs.GetInt("skeleton") == 5000)
            {

                Game_center = GameObject.FindGameObjectWithTag("android_achievement");
                Game_center.GetComponent<for_Android_Achievement>().function_for_achivemnet_skeleton();

            }

        }



    }



    void walk_()
    {

        // Phases 0 and 3 mark a fresh walk, either the first one or the one after an appear, so
        // index restarts once and the phase moves on to 1 or 4.
        if (animation_phase == 0 || animation_phase == 3)
        {
            index = 0;
            animation_phase++;
        }


        time_count += Time.deltaTime;

        if (time_count > sprite_speed)
        {
            GetComponent<SpriteRenderer>().sprite = walk[index];

            // Wraps after the last frame: with 8 walk sprites it shows frames 0 to 7, then index
            // returns to 0.
            if (index > walk.Length - 2)
            {
                index = 0;
            }
            else
            {
                index++;
            }

            time_count = 0;
        }
    }


    void Death()
    {
        // Setting z to -0.2 and dropping the parent means the dying skeleton no longer follows
        // whatever it was attached to.
        gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, -0.2f);
        gameObject.transform.parent = null;

        time_count += Time.deltaTime;

        if (time_count > sprite_speed / 2)
        {

            if (animation_phase == 0)
            {
                index = 0;
                animation_phase++;
            }

            GetComponent<SpriteRenderer>().sprite = death_[index];

            // Index stops at the last death frame, which then holds while the fade finishes.
            if (index < death_.Length - 1)
            {
                index++;
            }

            // Destruction is checked before this step's fade, so the object lasts one step past
            // alpha 0. Each step removes only one frame's deltaTime. With sprite_speed 0.1 at 60
            // fps, a step comes about every fourth frame and takes off about 0.017, so the fade
            // lasts about 60 steps, roughly four seconds.
            if (time_for_traparency <= 0)
            {
                Destroy(gameObject);
            }



            time_for_traparency -= Time.deltaTime;
            GetComponent<Renderer>().material.color = new Vector4(GetComponent<Renderer>().material.color.r, GetComponent<Renderer>().material.color.g, GetComponent<Renderer>().material.color.b, time_for_traparency);
            time_count = 0;
        }





    }

    void disapper()
    {

        // Phase 1, left by the first walk, restarts index here and moves the phase on to 2.
        if (animation_phase == 1)
        {
            index = 0;
            animation_phase++;
        }


        time_count += Time.deltaTime;

        if (time_count > sprite_speed)
        {
            GetComponent<SpriteRenderer>().sprite = disappear_[index];

            if (index > disappear_.Length - 2)
            {
                index = 0;
            }
            else
            {
                index++;
            }

            time_count = 0;
        }

        // Index 7 ends the hide. The skeleton jumps to a random empty_slots object, keeping its
        // own z, and destroys that slot so later searches skip it, then starts appearing. With no
        // slot left, it reappears where it is. With 8 frames, index reaches 7 right after frame 6
        // is shown, in the same call.
        if (index == 7)
        {

            if (GameObject.FindWithTag("empty_slots") != null)
            {
                GameObject[] chancter_empty = GameObject.FindGameObjectsWithTag("empty_slots");

                GameObject empty = chancter_empty[Random.Range(0, chancter_empty.Length)];

                gameObject.transform.position = new Vector3(empty.transform.position.x, empty.transform.position.y, gameObject.transform.position.z);

                Destroy(empty);

            }



            chancter_state = 0;
        }


    }

    void apper_for()
    {

        // Phase 2, left by the hide, restarts index and moves the phase to 3, so the next walk
        // restarts index too.
        if (animation_phase == 2)
        {
            index = 0;
            animation_phase++;
        }

        time_count += Time.deltaTime;

        if (time_count > sprite_speed)
        {
            GetComponent<SpriteRenderer>().sprite = apper_[index];

            if (index > apper_.Length - 2)
            {
                index = 0;
            }
            else
            {
                index++;
            }

            time_count = 0;
        }

        // Reaching index 7 hands over to walking in state 1.
        if (index == 7)
        {
            chancter_state = 1;
        }
    }

    void apper_for_necromancer()
    {
        if (animation_phase == 0)
        {
            index = 0;
            // animation_phase goes to 3 so walk_ resets index once more when state 5 begins.
            animation_phase = 3;
        }

        time_count += Time.deltaTime;

        if (time_count > sprite_speed)
        {
            GetComponent<SpriteRenderer>().sprite = apper_[index];

            if (index > apper_.Length - 2)
            {
                index = 0;
            }
            else
            {
                index++;
            }

            time_count = 0;
        }

        // Reaching index 7 ends the rise: index returns to 0 and state 5 starts walking.
        if (index == 7)
        {
            index = 0;
            chancter_state = 5;
        }


    }




    //--------------------------function--------------------

    public void Character_state_change(int state)
    {
        // Only index and state change; time_count and animation_phase carry over, so the phase
        // still decides whether the new cycle restarts index.
        index = 0;
        chancter_state = state;
    }

    //--------------------------function--------------------

    public void OnTriggerStay2D(Collider2D obj)
    {
        // A power1 overlap kills a walking skeleton. It scores, but unlike a tap it adds no kill
        // count, drop or combo. Disabling the collider and clearing the tag stop further stay
        // callbacks from killing it again.
        if (obj.gameObject.tag == "power1")
        {
            if (chancter_state == 1 || chancter_state == 5)
            {
                CancelInvoke("walk_");
                Score_Add_Corutine();
                animation_phase = 0;
                chancter_state = -10;
                gameObject.tag = "Untagged";
                GetComponent<Collider2D>().enabled = false;

            }

        }
    }


    //The Score is added
    void Score_Add_Corutine()
    {
        main_handler.score_add();
    }


    IEnumerator instantiate_combo()
    {

        // The popup is placed one unit above the skeleton, hidden, and parented so it moves with
        // the skeleton and is destroyed with it.
        combo_object = Instantiate(Resources.Load("prefab_of_every_stage/combo_points"), new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + 1, gameObject.transform.position.z), Quaternion.identity) as GameObject;

        combo_object.SetActive(false);

        combo_object.transform.parent = gameObject.transform;

        yield return true;
    }



}

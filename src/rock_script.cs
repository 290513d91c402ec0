/*
 * Runs one rock enemy as a per-frame state machine: Update reads chancter_state each frame, moves
 * the rock, and calls the matching sprite routine, which may switch the state. The rock appears (0
 * or 5), then walks straight down (1, 3, 6) or zig-zags sideways (2, 4), flipping at the screen
 * edges. A tap through OnMouseDown_ or contact with a "power1" object moves it to state -10, which
 * plays the death frames and destroys it. All animation routines share index, time_count and
 * animation_phase. Score and lives go through main_handler's statics, and kill counts are stored
 * in PlayerPrefs.
 */
using UnityEngine;
using System.Collections;

public class rock_script : MonoBehaviour {

	public Sprite[] walk;
	public Sprite[] walk_side_;
	public Sprite[] death_;
	public Sprite[] apper_;
	/// <summary>
	/// One timer and frame counter serve every animation routine, so a state change keeps the old
	/// index unless the new routine or Character_state_change resets it.
	/// </summary>
	private float time_count;
	private int index;
    public bool check_straight_or_sidewalk;
    public int chancter_state;
	public float sprite_speed;
	public float speed;
	/// <summary>
	/// Zero means the next walk or death routine starts from frame 0 and then sets this to 1.
	/// </summary>
	private int animation_phase;
	public bool check_turn_or_not;
	private float time_turn;
	/// <summary>
	/// Seconds since the last sideways turn; starting at 1 lets the first edge turn happen with no
	/// wait.
	/// </summary>
	private float rotation_count;
    private float timing_for_index_one;
    private bool one_live_down;
    /// <summary>
    /// Only walk_in_different_style, used in state 3, reads these two flags.
    /// </summary>
    private bool position_for_close_eye_match;
    private bool position_for_reopen_eye_match;
    private int total_live;
    /// <summary>
    /// Set by the first accepted tap so a rock is counted at most once.
    /// </summary>
    private bool check_for_click_on_mouse_down;
    private GameObject combo_object;
    [Header("Android Achievement")]
    public GameObject Game_center;



    // Use this for initialization
    void Awake () {
        check_for_click_on_mouse_down = false;
        // A coroutine runs up to its first yield inside StartCoroutine, so combo_object is already
        // set when Awake continues.
        StartCoroutine(instantiate_combo());

        index = 0;

        animation_phase = 0;
        // Whole-number range, so the value is 2 to 6.
        time_turn = Random.Range(2, 7);
        rotation_count = 1;
        one_live_down = false;
        position_for_close_eye_match = false;
        position_for_reopen_eye_match = false;

        // Cap on lives lost that this rock may still add to, e.g. Upgrade_live 1 gives 4; once
        // main_handler.lives reaches it, a passing rock costs nothing.
        if (PlayerPrefs.GetInt ("Upgrade_live") == 0) {
			total_live=3;

		} else {
			total_live = 3+PlayerPrefs.GetInt("Upgrade_live");

		}
	}
	
	// Update is called once per frame
	void Update () {

        // Eyes close once while passing between y 3 and 2.5, and reopen once below y 0; the reopen
        // flag never clears.
        if (gameObject.transform.position.y < 3)
        {
            if (gameObject.transform.position.y > 2.5f)
            {
                position_for_close_eye_match = true;
            }
        }
        if (gameObject.transform.position.y < 0 && !position_for_reopen_eye_match)
        {
            position_for_close_eye_match = false;
            position_for_reopen_eye_match = true;
        }

            // States are tested in order within one frame, so a state set by an earlier branch (0
            // to 1 or 2, 5 to 6) also runs its own branch on that frame.
            if (chancter_state == 0) {
			
			apper_for ();	
		}

        
        if (chancter_state == 1) {
					


			transform.Translate(Vector3.down*Time.deltaTime*speed);
			walk_();
		}

        if (chancter_state == 2)
        {

            rotation_count += Time.deltaTime;

            // Rotate by 180 on y mirrors the rock, and Translate moves in local space by default,
            // so the same Vector3.left then carries it the other way; this is how the bounce
            // reverses.
            if ((transform.position.x < -2.8) || (transform.position.x > 2.8))
            {

                // Turns at the side edges only below y 4, and at most once per second of
                // rotation_count.
                if (transform.position.y < 4 && rotation_count > 1)
                {
                    transform.Rotate(0, 180, 0);

                    rotation_count = 0;
                }

            }

                // Scenes below 32 move at 2 units a second, later ones at about 2.27; speed is
                // overwritten each frame.
                if (Application.loadedLevel < 32)
                {
                    speed = 1;
                    transform.Translate(Vector3.left * Time.deltaTime * speed * 2);
                }
                else
                {
                    speed = 3.4f;
                    transform.Translate(Vector3.left * Time.deltaTime * speed / 1.5f);
                }
                // Steps through the side frames, so a tap only lands on the ticks where index is
                // back at 0.
                walk_side();
            
        }
        if (chancter_state == 3)
        {

            transform.Translate(Vector3.down * Time.deltaTime * speed);
            walk_in_different_style();
        }
        if (chancter_state == 4)
        {

            rotation_count += Time.deltaTime;


            if ((transform.position.x < -2.6) || (transform.position.x > 2.6))
            {
                // Early scenes, or survival scenes 64 and 65 in wave state -10, allow turning at
                // any height; otherwise only below y 6.
                if (transform.position.y < 6 || Application.loadedLevel < 30 || (Application.loadedLevel == 64 && Wave_create_survival.rotation_state_of_Wave == -10) || (Application.loadedLevel == 65 && Wave_create_survival.rotation_state_of_Wave == -10))
                {


                    if (rotation_count > 1)
                    {

                        transform.Rotate(0, 180, 0);
                        rotation_count = 0;
                    }

                }



            }

            if (Application.loadedLevel < 32)
            {
                speed = 1;
                transform.Translate(Vector3.left * Time.deltaTime * speed * 2);
            }
            else
            {
                speed = 3.4f;
                transform.Translate(Vector3.left * Time.deltaTime * speed / 1.5f);
            }
            // side_walk_different_style holds index at 0, so in this state a rock can be tapped on
            // any frame.
            side_walk_different_style();
     

        }

        if (chancter_state == 5)
        {

            // If check_straight_or_sidewalk is false, this state loops the appear frames forever
            // and never moves.
            apper_for_simple_walk();
        }
        if (chancter_state == 6)
        {

            transform.Translate(Vector3.down * Time.deltaTime * speed);
            walk_simple_eyes_open_or_close();
        }
        if (chancter_state == -10)
        {
            Death();



        }
        // Destroy takes effect only after the frame's updates, so the life check below still runs
        // on this frame.
        if (transform.position.y < -6)
        {
            Destroy(gameObject);
        }

        time_turn = time_turn - Time.deltaTime;
        // Passing y -5.5 adds one to main_handler.lives and tells the handler; one_live_down keeps
        // this to once per rock.
        if (transform.position.y < -5.5 && !one_live_down && gameObject.name != "villeger" && Application.loadedLevel != 65 && main_handler.lives < total_live)
        {
            main_handler.lives++;
            GameObject.FindGameObjectWithTag("main_handler").GetComponent<main_handler>().live_one_down();
            one_live_down = true;

        }

    }



    public void OnMouseDown_() {
        // Taps are ignored while appearing in state 0 and while dying.
        if (chancter_state == 1 || chancter_state == 2 || chancter_state == 3 || chancter_state == 4 || chancter_state == 6 || chancter_state == 5) {
            // A tap counts only on frame 0 and only once per rock; the flag stays set even if the
            // kill fails.
            if (index == 0 && !check_for_click_on_mouse_down) {
                check_for_click_on_mouse_down = true;
                // The count is raised before the achievement check below, which reads the new
                // total.
                PlayerPrefs.SetInt("rocks", PlayerPrefs.GetInt("rocks") + 1);

                // Integer Random.Range leaves out its upper bound, so sound 0, 1 or 2 plays.
                GameObject.Find("Sounds_for_zombie").GetComponent<Sounds>().Others(Random.Range(0, 3));
                chancter_state = -10;

                // Disabling the collider stops further taps and trigger contacts; unlike the
                // power1 path, the tag is kept.
                gameObject.GetComponent<Collider2D>().enabled = false;
                check_turn_or_not = false;

                Score_Add_Corutine();

                if (main_handler.combo_points > 0)
                {

                    combo_object.SetActive(true);

                    // The combo object is a child, so it takes on the rock's 180 degree turns;
                    // zeroing its world angles keeps it unmirrored.
                    combo_object.transform.eulerAngles = new Vector3(0, 0, 0);

                    combo_object.GetComponentInChildren<combo_>().for_combo_active_task();

                }

                // About a 1 in 100 chance in scenes 4 to 63. random_for_guts_drop is 1 to 7, and
                // any roll whose power-up is capped or still locked gives a brain.
                if (Application.loadedLevel >= 4 && Application.loadedLevel <= 63 && Random.Range(0, 100) >= 99)
                {
                    int random_for_guts_drop = Random.Range(1, 8);
                    // For example, a roll of 1 needs light below 36 and at least 10 completed
                    // levels; the same roll with 8 levels completed drops a brain.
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
                    // Scene 65 instead has a 2 in 100 chance, on rolls 98 or 99, of dropping a
                    // clock.
                    Instantiate(Resources.Load("prefab_of_every_stage/clock"), new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, -3), Quaternion.identity);


                }
                else if (Application.loadedLevel == 64 && Random.Range(0, 100) >= 98)
                {
                    // Scene 64 has the same 2 in 100 chance, but drops a brain.
                    Instantiate(Resources.Load("prefab_of_every_stage/brain"), new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, -3), Quaternion.identity);
                }

               // The rock achievement fires only when the saved count lands exactly on one of
               // these totals.
               if (PlayerPrefs.GetInt("rocks") == 40 || PlayerPrefs.GetInt("rocks") == 200 || PlayerPrefs.GetInt("rocks") == 500 || PlayerPrefs.GetInt("rocks") == 1000 ||
                    PlayerPrefs.GetInt("rocks") == 5000)
                {

                    Game_center = GameObject.FindGameObjectWithTag("android_achievement");
                    Game_center.GetComponent<for_Android_Achievement>().function_for_achivemnet_rock();

                }
            }




        }

    }
    /// <summary>
    /// Loops through every walk frame from the current index, with no reset on entry, so it carries
    /// on from the index the appear cycle left.
    /// </summary>
    void walk_simple_eyes_open_or_close()
    {
        time_count += Time.deltaTime;
        if (time_count > sprite_speed)
        {
            GetComponent<SpriteRenderer>().sprite = walk[index];
            if (index > walk.Length - 2)
            {
                index = 0;
            }
            else
            {
                index = index + 1;
            }
            time_count = 0;
        }
        
    }
	
	/// <summary>
	/// While index is 0 it shows walk[0] and keeps timing_for_index_one at zero; index only
	/// advances inside the guarded branch, which needs index above 0.
	/// </summary>
	void walk_()
	{
		if (animation_phase == 0) {
			index = 0;
			animation_phase = animation_phase + 1;
		}
		time_count += Time.deltaTime;
        timing_for_index_one = timing_for_index_one + Time.deltaTime;
        if (index == 0)
        {
            GetComponent<SpriteRenderer>().sprite = walk[index];
            timing_for_index_one = 0;
        }
        // After frame 0 the sprite stays on walk[4] and only changes after 4 seconds, so walk
        // needs at least 5 frames.
        if (time_count > sprite_speed && index > 0 && timing_for_index_one > 4)
        {
            GetComponent<SpriteRenderer>().sprite = walk[4];
            if (index > walk.Length - 2)
            {
                index = 0;
            }
            else
            {
                index = index + 1;
            }
            time_count = 0;
        }
			

	}



	/// <summary>
	/// Frames advance three times as fast as walking. On the tick that sets the last frame, the
	/// object is also destroyed, so with 4 frames only frames 0 to 2 each hold for a whole tick.
	/// </summary>
	void Death()
	{
        // Pulled to z -0.2 and unparented so the death frames draw in front and are not moved by a
        // parent.
        gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y, -0.2f);
        gameObject.transform.parent = null;
		time_count += Time.deltaTime;
		if (time_count > sprite_speed / 3) {
			if (animation_phase == 0) {
				index = 0;
				animation_phase = animation_phase + 1;
			}
			GetComponent<SpriteRenderer> ().sprite = death_ [index];
			if (index < death_.Length - 1) {
				index++;
			} else {
				Destroy (gameObject);
			}
			time_count = 0;


		}
	
	}

	/// <summary>
	/// Steps the appear frames and hands off once index reaches 5, right after frame 4 is shown;
	/// index only gets to 5 if apper_ has at least 6 frames, since it wraps at Length-2.
	/// </summary>
	void apper_for()
	{
        gameObject.transform.parent = null;

        time_count += Time.deltaTime;
		if (time_count > sprite_speed) {
			GetComponent<SpriteRenderer> ().sprite = apper_ [index];
			if (index > apper_.Length - 2) {
				index = 0;
			} else {
				index = index + 1;
			}
			time_count = 0;
		}


        // Leaves the appear state on frame 5, going straight down or sideways by
        // check_straight_or_sidewalk.
        if (index == 5)
        {
            if (check_straight_or_sidewalk)
            {
                chancter_state = 1;
            }
            else
            {
                chancter_state = 2;
            }
        }
			
	

	}
    void apper_for_simple_walk()
    {


        time_count = time_count + Time.deltaTime;
        if (time_count > sprite_speed)
        {
            GetComponent<SpriteRenderer>().sprite = apper_[index];
            if (index > apper_.Length - 2)
            {
                index = 0;
            }
            else
            {
                index = index + 1;
            }
            time_count = 0;
        }

        if (index == 5 && check_straight_or_sidewalk)
        {
            chancter_state = 6;
        }



    }

    /// <summary>
    /// Shows one fixed side frame and pins index to 0 on every frame.
    /// </summary>
    void side_walk_different_style()
    {
        GetComponent<SpriteRenderer>().sprite = walk_side_[0];
        index = 0;
    }

    /// <summary>
    /// Shows walk[0] until the close flag is set, then walk[3] with index held at 3, which blocks
    /// taps, then walk[0] with index 0 once the eyes reopen; time_count grows here but no frame
    /// stepping happens.
    /// </summary>
    void walk_in_different_style()
    {
        if (animation_phase == 0)
        {
            index = 0;
            animation_phase = animation_phase + 1;
        }
        time_count += Time.deltaTime;
        timing_for_index_one = timing_for_index_one + Time.deltaTime;
        if (index == 0)
        {
            GetComponent<SpriteRenderer>().sprite = walk[index];
            timing_for_index_one = 0;
        }
        if (position_for_close_eye_match)
        {
            index = 3;
            GetComponent<SpriteRenderer>().sprite = walk[3];
            // The rock keeps walking down with its eyes closed until they reopen below y 0.
            speed = 1;
            // Index was just set to 3, so this test never passes.
            if (index > 4)
            {
                position_for_close_eye_match = false;
            }
        }
        else if (position_for_reopen_eye_match)
        {

            speed = 1;
            index = 0;
            GetComponent<SpriteRenderer>().sprite = walk[0];
        }

    }

    void walk_side()
    {

        time_count += Time.deltaTime;
        if (time_count > sprite_speed)
        {
            GetComponent<SpriteRenderer>().sprite = walk_side_[index];



            if (index > walk_side_.Length - 2)
            {
                index = 0;

            }
            else
            {
                index = index + 1;
            }
            time_count = 0;

        }






    }

    /// <summary>
    /// Resets only index; animation_phase and time_count carry over into the new state's routine.
    /// </summary>
    public void Character_state_change(int state)
	{
		index = 0;
		chancter_state = state;
		}




	/// <summary>
	/// Disabling the collider ends further stay calls, so the score is added once; the state is not
	/// checked, so a rock that is still appearing dies as well.
	/// </summary>
	public void OnTriggerStay2D(Collider2D obj)
	{
		// Touching a "power1" object kills the rock and scores, with no combo, drop or rock count.
		if (obj.gameObject.tag == "power1") {

			Score_Add_Corutine ();
			animation_phase = 0;
			chancter_state = -10;
            gameObject.tag = "Untagged";
                gameObject.GetComponent<Collider2D>().enabled = false;
			check_turn_or_not = false;
		}

	}
	void Score_Add_Corutine() {

		main_handler.score_add ();



	}


    IEnumerator instantiate_combo()
    {
        combo_object = Instantiate(Resources.Load("prefab_of_every_stage/combo_points"), new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + 1, gameObject.transform.position.z), Quaternion.identity) as GameObject;
        combo_object.SetActive(false);
        // Parented so it follows and turns with the rock, which is why the tap path resets its
        // angles.
        combo_object.transform.parent = gameObject.transform;

        // Yields once; the combo object is made at once in Awake.
        yield return true;

    }




}

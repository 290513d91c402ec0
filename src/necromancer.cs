/*
 * Drives one necromancer enemy through an integer state machine in chancter_state, and Update
 * picks the behaviour each frame: walking down, easing along a ping-pong waypoint path, being
 * hurt, summoning skulls or skeletons, boss patrol, descent and retreat phases, and a fading
 * death. Every animation shares the index, time_count and animation_phase fields, and an animation
 * restarts at frame 0 whenever animation_phase is 0. OnMouseDown_ is the outside kill entry point;
 * it switches to state -10 and updates score, combo and a stored kill count. Boss necromancers
 * watch partner objects in necromancer_ and go back into attack states when those partners start
 * dying. Walking past the bottom of the screen costs the player a life once.
 */
using UnityEngine;
using UnityEngine.UI;

public class necromancer : MonoBehaviour {

	public Sprite[] walk;
	public Sprite[] hurt;
	public Sprite[] necromancer_attack_skull;
	public Sprite[] necromancer_attack_skeleton;
	public Sprite[] death_;
	private float time_count;
	/// <summary>
	/// Shared frame cursor for every sprite array; each animation method resets it through
	/// animation_phase before reading from its own array.
	/// </summary>
	private int index;
	public float playerangle;
	public int chancter_state;
	public float sprite_speed;
	private float time_for_traparency;
	public float speed;
	private bool one_live_down;
	private int animation_phase;
	public Transform[] child_array;
	/// <summary>
	/// Lerp target for state 2, replaced by roatation_angle at each waypoint step.
	/// </summary>
	private Vector3 position;
	/// <summary>
	/// Separate timer for state 2 waypoint steps, scaled by rotation_speed.
	/// </summary>
	private float time;
	public bool skull_creation;
	public bool skeleton_creation;
	public float rotation_speed;
	/// <summary>
	/// Waypoints for state 2; roatation_angle reads indices 0 to 27, so at least 28 entries are
	/// needed.
	/// </summary>
	public GameObject[] follow_on;
	private int follow_index;
	private bool follow_forward;
	private bool right_or_left;
	public bool check_necromancer1;
	public bool check_necromancer2;
	public GameObject[] necromancer_;
	/// <summary>
	/// While true, OnMouseDown_ ignores kills; the state 6 patrol clears it.
	/// </summary>
	public bool death_false;
	/// <summary>
	/// Spawned once at x = 0 on the first death tick and then set to null so it cannot spawn again.
	/// </summary>
	public Transform create_skeleton;
	private int total_live;
	private GameObject combo_object;
	[Header("Android Achievement")]
	public GameObject Game_center;


	// Use this for initialization
	void Start () {

		// The combo popup is created one unit above, hidden, and parented so it moves with the
		// necromancer until a kill shows it.
		combo_object = Instantiate (Resources.Load ("prefab_of_every_stage/combo_points"), new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y + 1, gameObject.transform.position.z), Quaternion.identity) as GameObject;
		combo_object.SetActive (false);
		combo_object.transform.parent = gameObject.transform;

		index = 0;
		time_for_traparency = 1;
		one_live_down = false;
		animation_phase = 0;
		playerangle = 0;
		time = 0;
		position = new Vector3 (0, 0, 0);
		follow_index = 0;
		follow_forward = true;
		right_or_left = false;

		// Both branches give 3 plus the upgrade count; for example, Upgrade_live 2 gives
		// total_live 5.
		if (PlayerPrefs.GetInt ("Upgrade_live") == 0) {
			total_live = 3;

		} else {
			total_live = 3+PlayerPrefs.GetInt("Upgrade_live");

		}
	}

	// Update is called once per frame
	void Update ()
    {
        // Global retreat: -Vector3.down points up, and walk_back parks the state at -11, which
        // matches none of the branches below. The object is destroyed once it is above y = 7.
        if (main_handler.game_state == -10 && chancter_state != 10)
        {
            transform.Translate(-Vector3.down * Time.deltaTime * speed);
            walk_back();
            if (gameObject.transform.position.y > 7)
            {
                Destroy(gameObject);
            }
        }

        if (chancter_state == 1)
        {
            transform.Translate(Vector3.down * Time.deltaTime * speed);
            walk_simple();
        }
        if (chancter_state == 2)
        {
            // rotation_speed scales both the waypoint step timer and the Lerp factor, so a larger
            // value advances waypoints sooner and closes the gap faster.
            time = time + Time.deltaTime * rotation_speed;
            if (time > sprite_speed)
            {
                roatation_angle();
                time = 0;
            }

            // A per-frame Lerp factor covers a fixed fraction of the remaining distance each
            // frame, so the necromancer eases toward the target and may not reach it before the
            // next step.
            gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, position, rotation_speed * Time.deltaTime);
            walk_();
        }
        if (chancter_state == 3)
        {
            hurt_();
        }
        if (chancter_state == 4)
        {
            transform.Translate(Vector3.down * Time.deltaTime * speed);
            create_skeleton_animation();
        }
        if (chancter_state == 5)
        {
            transform.Translate(Vector3.down * Time.deltaTime * speed);
            create_skull_animation();

        }
        if (chancter_state == 6)
        {
            character_state_six_animation_main_nec();
        }
        if (chancter_state == 7)
        {
            character_state_seven_second_line();
        }
        if (chancter_state == 8)
        {
            came_back_to_stating_position();
        }

        if (chancter_state == -10)
        {
            Death();

        }
        if (skull_creation)
        {
            // This runs every frame while the flag is set, so at or below y = 6 it overrides
            // walking, path and hurt states until create_skull_animation clears the flag. Boss
            // phases 6 to 8 are exempt.
            if (gameObject.transform.position.y <= 6 && chancter_state != 6 && chancter_state != 7 && chancter_state != 8 && chancter_state != -10)
            {
                chancter_state = 5;
            }
        }
        if (skeleton_creation)
        {
            // Like the skull check, this one never pulls a dying foe back out.
            if (gameObject.transform.position.y <= 6 && chancter_state != -10)
            {
                // This runs after the skull check, so when both flags are set, state 4 wins for
                // that frame.
                chancter_state = 4;
            }
        }
        if (transform.position.y < -6)
        {
            Destroy(gameObject);
        }
        // Destroy takes effect only at the end of the frame, so this still runs on the frame the
        // object drops past y = -6. lives counts up toward total_live, and one_live_down limits
        // the charge to once per necromancer.
        if (transform.position.y < -5.5 && !one_live_down && gameObject.name != "villeger" && main_handler.lives < total_live && Application.loadedLevel != 65)
        {
            main_handler.lives++;
            GameObject.FindGameObjectWithTag("main_handler").GetComponent<main_handler>().live_one_down();
            one_live_down = true;
        }


    }

	public void OnMouseDown_ ()
	{
		// States 7 and 8 are the boss descent and retreat phases and ignore kills, as they do
		// while death_false is set.
		if (chancter_state != 7 && chancter_state != 8) {
			if (!death_false) {
				// Resetting animation_phase makes Death start at frame 0.
				animation_phase = 0;

				chancter_state = -10;
                // Untagging and disabling the collider keep the dying necromancer from being
                // targeted or clicked again.
                gameObject.tag = "Untagged";
				gameObject.GetComponent<Collider2D> ().enabled = false;

				if (main_handler.combo_points > 0) {

					combo_object.SetActive (true);
					combo_object.GetComponentInChildren<combo_> ().for_combo_active_task ();
				}

				// The kill count is stored across sessions; the achievement call fires only when
				// the stored count is exactly 1.
				PlayerPrefs.SetInt ("Necromancer_Boss", PlayerPrefs.GetInt ("Necromancer_Boss") + 1);
				if (PlayerPrefs.GetInt ("Necromancer_Boss") == 1) {
					
					Game_center = GameObject.FindGameObjectWithTag ("android_achievement");
					Game_center.GetComponent<for_Android_Achievement> ().function_for_achivemnet_necromancer ();

				}

				Score_Add_Corutine ();




			}

		}
	}


	void walk_back ()
	{

		// Holds the first walk frame; state -11 keeps every state branch in Update from running.
		GetComponent<SpriteRenderer> ().sprite = walk [0];
		chancter_state = -11;
	}

	void walk_simple ()
	{
		time_count = time_count + Time.deltaTime;
		if (time_count > sprite_speed) {
			GetComponent<SpriteRenderer> ().sprite = walk [index];
			// index > Length - 2 means the last frame was just shown; with 4 frames the cycle is
			// 0, 1, 2, 3, then back to 0.
			if (index > walk.Length - 2) {
				index = 0;
			} else {
				index = index + 1;
			}
			time_count = 0;
		}
	}

	void walk_ ()
	{
		// animation_phase 0 means the animation has not begun; the first frame resets index so a
		// state change mid-cycle starts at frame 0.
		if (animation_phase == 0) {
			index = 0;
			animation_phase = animation_phase + 1;
		}
		time_count += Time.deltaTime;
		if (time_count > sprite_speed) {
			GetComponent<SpriteRenderer> ().sprite = walk [index];
			if (index > walk.Length - 2) {
				index = 0;
				// Resetting animation_phase on wrap triggers the index reset above on the next
				// call, which has the same effect as setting index to 0.
				animation_phase = 0;
			} else {
				index = index + 1;
			}
			time_count = 0;
		}

	}

	void hurt_ ()
	{
		if (animation_phase == 0) {
			index = 0;
			animation_phase = animation_phase + 1;
		}
		time_count += Time.deltaTime;
		if (time_count > sprite_speed) {
			GetComponent<SpriteRenderer> ().sprite = hurt [index];
			if (index > hurt.Length - 2) {
				index = 0;
				animation_phase = 0;
				// Hurt plays once and then returns to plain walking.
				chancter_state = 1;
			} else {
				index = index + 1;
			}
			time_count = 0;
		}

	}

	void create_skull_animation ()
	{

		if (animation_phase == 0) {
			index = 0;
			animation_phase = animation_phase + 1;
		}
		time_count += Time.deltaTime;
		// Frames 1 and 2 add three times deltaTime per frame, so they last about a third as long
		// as the others.
		if (index == 1 || index == 2) {
			time_count += Time.deltaTime;
			time_count += Time.deltaTime;
		}
		if (time_count > sprite_speed) {

			GetComponent<SpriteRenderer> ().sprite = necromancer_attack_skull [index];
			if (index > necromancer_attack_skull.Length - 2) {
				index = 0;
				animation_phase = 0;
				// Clearing the flag stops Update from forcing state 5 again.
				skull_creation = false;
				chancter_state = 1;


			} else {
				index = index + 1;
			}
			// The skull spawns one unit below when the cursor moves to Length - 4; with 8 frames,
			// that is right after frame 3 is shown.
			if (index == necromancer_attack_skull.Length - 4) {
				Instantiate (child_array [1], new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y - 1, gameObject.transform.position.z), Quaternion.identity);
			}
			time_count = 0;
		}

	}

	void create_three_skull ()
	{

		if (animation_phase == 0) {
			index = 0;
			animation_phase = animation_phase + 1;
		}
		time_count += Time.deltaTime;
		if (index == 1 || index == 2) {
			time_count += Time.deltaTime;
			time_count += Time.deltaTime;
		}
		if (time_count > sprite_speed) {

			GetComponent<SpriteRenderer> ().sprite = necromancer_attack_skull [index];
			if (index > necromancer_attack_skull.Length - 2) {
				index = 0;
				animation_phase = 0;
				// Only state 7 advances to the retreat; in state 6 the animation loops and spawns
				// another set each cycle.
				if (chancter_state == 7) {
					chancter_state = 8;

				}

			} else {
				index = index + 1;
			}
			if (index == necromancer_attack_skull.Length - 4) {
				Instantiate (child_array [3], new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y - 1, gameObject.transform.position.z), Quaternion.identity);
				// Clearing skull_creation at the spawn lets the state 6 patrol resume, since it
				// moves sideways only while the flag is false.
				skull_creation = false;
			}
			time_count = 0;
		}

	}

	void create_skeleton_animation ()
	{
		if (animation_phase == 0) {
			index = 0;
			animation_phase = animation_phase + 1;

		}
		time_count += Time.deltaTime;
		if (time_count > sprite_speed) {

			GetComponent<SpriteRenderer> ().sprite = necromancer_attack_skeleton [index];
			// The spawn frame is fixed at 6 whatever the array length, so it happens only if
			// necromancer_attack_skeleton has more than 6 sprites.
			if (index == 6) {
				Instantiate (child_array [0], new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y - 1, gameObject.transform.position.z), Quaternion.identity);

			}
			if (index > necromancer_attack_skeleton.Length - 2) {
				index = 0;
				// Ends in plain walking; clearing skeleton_creation stops Update from forcing
				// state 4 again.
				chancter_state = 1;
				skeleton_creation = false;

			}

			else {
				index = index + 1;

			}
			time_count = 0;
		}

	}


	void Death ()
	{
		if (animation_phase == 0) {
			index = 0;
			animation_phase = animation_phase + 1;
		}
		time_count += Time.deltaTime;
		if (time_count > sprite_speed) {
			GetComponent<SpriteRenderer> ().sprite = death_ [index];
			// The cursor stops at the last frame, which stays on screen while the sprite fades.
			if (index < death_.Length - 1) {
				index++;
			}
			if (create_skeleton != null) {



				Instantiate (create_skeleton, new Vector3 (0, gameObject.transform.position.y, gameObject.transform.position.z), Quaternion.identity);
				create_skeleton = null;

			}
			time_count = 0;
			// Alpha drops only on animation ticks, by 1.2 times that frame's deltaTime, so the
			// fade length depends on sprite_speed as well. At 60 fps each tick removes 0.02, so
			// about 50 ticks are needed.
			time_for_traparency -= Time.deltaTime * 1.2f;
			GetComponent<Renderer> ().material.color = new Vector4 (GetComponent<Renderer> ().material.color.r,
				GetComponent<Renderer> ().material.color.g, GetComponent<Renderer> ().material.color.b, time_for_traparency);
			if (time_for_traparency <= 0) {
				Destroy (gameObject);
			}
		}

	}

	void roatation_angle ()
	{
		// The forward pass targets follow_on[follow_index] and then advances up to 27; at 27 it
		// flips direction and keeps the index.
		if (follow_forward) {

			position = new Vector3 (follow_on [follow_index].transform.position.x, follow_on [follow_index].transform.position.y,
				transform.position.z);



			if (follow_index < 27) {
				follow_index++;
			} else
				follow_forward = false;
		} else if (!follow_forward) {
			// The backward pass steps the index first, down to 1, and targets the point mirrored
			// in x, so the return route is the forward route reflected across x = 0. Index 0 is
			// used only on the first forward pass.
			if (follow_index > 1) {
				follow_index--;
			} else
				follow_forward = true;

			position = new Vector3 (-follow_on [follow_index].transform.position.x, follow_on [follow_index].transform.position.y,
				transform.position.z);
		}
	}

	void character_state_six_animation_main_nec ()
	{
		if (!skull_creation) {
			// Bounces between x = -2.4 and 2.4; right_or_left true means moving right.
			if (transform.position.x < -2.4) {
				right_or_left = true;
			} else if (transform.position.x > 2.4) {
				right_or_left = false;

			}

			if (!right_or_left) {
				transform.Translate (Vector3.left * Time.deltaTime * speed);
				death_false = false;
			}
			if (right_or_left) {

				transform.Translate (Vector3.right * Time.deltaTime * speed);
				death_false = false;
			}
		}
		// Descends until below y = 2.5, then loops the three-skull attack in place.
		if (gameObject.transform.position.y < 2.5)
		{
			create_three_skull ();
		}
		else {
			transform.Translate (Vector3.down * Time.deltaTime * speed);
		}
	}

	void character_state_seven_second_line ()
	{

		// Descends below y = 4 and plays the three-skull attack once, after which
		// create_three_skull moves it to state 8.
		if (gameObject.transform.position.y < 4)
		{
			create_three_skull ();
		}
		else {
			transform.Translate (Vector3.down * Time.deltaTime * speed);
		}

	}

	void came_back_to_stating_position ()
	{
		// Moves upward while below y = 6 and sets skull_creation, so a later state 6 patrol waits
		// for its first skull spawn.
		if (gameObject.transform.position.y < 6) {
			skull_creation = true;

			transform.Translate (Vector3.down * Time.deltaTime * speed*-1);

		}
		GetComponent<SpriteRenderer> ().sprite = walk [0];

		// Partners are read in necromancer_; state 6 or 7 resumes once the watched partner is
		// dying (the single watched partner also once it is gone), and nulling an entry makes it
		// count once.
		if (check_necromancer1 && (necromancer_ [0] == null || necromancer_ [0].GetComponent<necromancer> ().chancter_state == -10)) {

			chancter_state = 6;
		}
		// Partner 0 dying sends this necromancer to state 7 and partner 1 dying sends it to state
		// 6. If both are seen dying in the same frame, state 6 wins because it is assigned last.
		if (check_necromancer2) {
			if (necromancer_ [0] != null && necromancer_ [0].GetComponent<necromancer> ().chancter_state == -10) {

				chancter_state = 7;
				necromancer_ [0] = null;

			}

			if (necromancer_ [1] != null && necromancer_ [1].GetComponent<necromancer> ().chancter_state == -10) {

				chancter_state = 6;
				necromancer_ [1] = null;
			}
		

		}

			
	}


	/// <summary>
	/// Adds the score right away through main_handler; no coroutine is started.
	/// </summary>
	void Score_Add_Corutine() {

		main_handler.score_add ();



	}



}

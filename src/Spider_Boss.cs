/*
 * Runs the spider boss as a frame-timed sprite state machine that Update dispatches on
 * character_state, with time_count, index and animation_phase shared by every animation. The boss
 * walks down to y 2 and then stands. OnMouseDown_ plays pain and resets the eyes and core through
 * Spider_controller. core_hit_death_animation, called from the core, starts death, which fades the
 * boss out and spawns create_wave_lots_of_spider. When main_handler.game_state is -10 it walks
 * back up and is destroyed above y 7.
 */
using UnityEngine;

/// <summary>
/// character_state: 1 walk, 2 pain, 3 create child, 4 stand, -10 death, -11 retreat.
/// animation_phase marks whether the current animation has been rewound to frame 0.
/// </summary>
public class Spider_Boss : MonoBehaviour {

	//walk, death ,pain, create_.
	
	public Sprite[] walk;
	public Sprite[] death;
	public Sprite[] pain;
	public Sprite[] create_child;
	public  Transform create_wave_lots_of_spider;
	public GameObject core;
	public int character_state;
	
	float time_count;
	int index;
	public float sprite_speed;
	float time_for_traparency;
	int animation_phase;
	public GameObject[] eyes_;
	bool eyes_shown;
	public float speed_down;
	int approach_state;
	GameObject combo_object;

	//game play if attach to game center 
	public GameObject Game_center;

	// Use this for initialization
	void Start () {
		// A combo_points prefab is spawned one unit above the boss, hidden and parented so it
		// travels with it.
		combo_object = Instantiate(Resources.Load("prefab_of_every_stage/combo_points"),new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y + 1f, this.gameObject.transform.position.z), Quaternion.identity)as GameObject;
		combo_object.SetActive(false);
		combo_object.transform.parent = this.gameObject.transform;

		index=0;
		time_for_traparency = 1f;
		animation_phase = 0;
		eyes_shown = true;
		approach_state = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if((main_handler.game_state == -10) && (character_state !=-10))
		{	
			// -Vector3.down is up, so the boss climbs while walk_back plays and marks it -11,
			// which no branch below handles.
			transform.Translate(-Vector3.down * Time.deltaTime * speed_down);
			walk_back ();
			if(this.gameObject.transform.position.y > 7f)
			{
				Destroy(this.gameObject);
			}
		}
		// The boss descends only while walking and above y 2. Outside retreat, on the first frame
		// this fails any state but pain or death becomes stand, and approach_state 1 keeps it from
		// descending again.
		if((this.gameObject.transform.position.y > 2) && (approach_state == 0) && (character_state == 1) && (main_handler.game_state != -10))
		{
			transform.Translate(Vector3.down * Time.deltaTime * speed_down);
		}
		else if((character_state!=2 && character_state != -10) && (main_handler.game_state != -10))
		{ 
			character_state = 4;
			approach_state = 1;
		}
		if(character_state == 1)
		{
			Walk();	
		}
		else if(character_state == 2)
		{
			Pain();
		}
		else if(character_state == 3)
		{
			Create_child();
		}
		else if(character_state == 4)
		{
			Stand();
		}
		else if(character_state == -10)
		{
			Death();
		}
	}

	void walk_back()
	{
		if(animation_phase != 0)
		{
			index =0;
			animation_phase = 0;
		}
		time_count += Time.deltaTime;
		if(time_count > sprite_speed)
		{
			
			GetComponent<SpriteRenderer>().sprite = walk[index];
			// Wraps after the last frame is shown: with 4 frames the order is 0,1,2,3,0.
			if(index > walk.Length-2)
			{
				index = 0;
			}
			else
			{
				index++;
			}
			time_count = 0;
		}
		character_state = -11;	
	}

	void Walk()
	{
		if(animation_phase == 0)
		{
			index = 0;
			animation_phase++;
		}
		time_count += Time.deltaTime;
		if(time_count > sprite_speed)
		{
			
			GetComponent<SpriteRenderer>().sprite = walk[index];
			if(index > walk.Length-2)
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

	/// <summary>
	/// Standing turns the eyes back on once after a hit, when eyes_shown was cleared and index is
	/// above 0.
	/// </summary>
	void Stand()
	{
		GetComponent<SpriteRenderer>().sprite = walk[0];
		if(!eyes_shown)
		{
			if(index>0)
			{
				for(int s=0;s<eyes_.Length;++s)
				{
					eyes_[s].GetComponent<Renderer>().enabled = true;
					eyes_[s].gameObject.GetComponent<Collider2D>().enabled = true;
					eyes_shown = true;
				}
			}
		}
	}

	void Death()
	{
		core.SetActive(false);
		if(animation_phase == 0)
		{
			index = 0;
			animation_phase++;
		}
		time_count += Time.deltaTime;
		if(time_count > sprite_speed)
		{
			
			GetComponent<SpriteRenderer>().sprite = death[index];
			if(index<death.Length-1)
			{
				index++;
			}
			if(index == 10)
			{
				Instantiate(create_wave_lots_of_spider,new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y,0.5f),Quaternion.identity);
			}
			time_count = 0;
			// Alpha only drops when a frame advances, by 1.2 × deltaTime: at 0.02 s per frame that
			// is 0.024 a tick, so about 42 ticks until destroy.
			time_for_traparency -= Time.deltaTime*1.2f;
			this.GetComponent<Renderer> ().material.color = new Vector4 (GetComponent<Renderer> ().material.color.r, GetComponent<Renderer> ().material.color.g, GetComponent<Renderer> ().material.color.b, time_for_traparency);
			if (time_for_traparency <= 0) {
				Destroy (this.gameObject);
			}
		}
		// The eyes are hidden from the second death frame on and stay hidden while it fades.
		if(index>0)
		{	
			for(int s = 0;s<eyes_.Length;++s)
			{
				eyes_[s].GetComponent<Renderer>().enabled = false;
				eyes_[s].gameObject.GetComponent<Collider2D>().enabled = false;
			}
		}
	}

	void Pain()
	{
		if(animation_phase == 0)
		{
			index = 0;
			animation_phase++;
		}
		time_count += Time.deltaTime;
		if(time_count > sprite_speed)
		{
			
			GetComponent<SpriteRenderer>().sprite = pain[index];
			// At the last pain frame the boss returns to walking, and animation_phase is reset so
			// Walk restarts at frame 0.
			if(index > pain.Length-2)
			{
				character_state = 1;
				animation_phase = 0;
			}
			else
			{
				index++;
			}
			time_count = 0;
		}
	}
	
	void Create_child()
	{
		if(animation_phase == 0)
		{
			index = 0;
			animation_phase++;
		}
		time_count += Time.deltaTime;
		if(time_count > sprite_speed)
		{
			
			GetComponent<SpriteRenderer>().sprite = create_child[index];
			if(index > create_child.Length-2)
			{
				character_state = 1;
				animation_phase = 0;
			}
			else
			{
				index++;
			}
			time_count = 0;
		}
	}

	public void OnMouseDown_ ()
	{
		// index > 0 is part of the loop test, so the eyes are hidden only if the current animation
		// has moved past frame 0.
		for(int s = 0;s<eyes_.Length && index>0;++s)
		{
			eyes_[s].GetComponent<Renderer>().enabled = false;
			eyes_[s].gameObject.GetComponent<Collider2D>().enabled = false;
			eyes_shown = false;
		}
		// repair_eye hides the core and clears the eye count, so the core stays hidden until
		// Spider_controller's count reaches 6 again.
		this.gameObject.GetComponent<Spider_controller>().repair_eye();
		character_state=2;
		index = 0;
		GetComponent<SpriteRenderer>().sprite = pain[index];
	}

	public void core_hit_death_animation()
	{
		this.gameObject.GetComponent<Collider2D> ().enabled = false;
		character_state = -10;

		// A PlayerPrefs counter tracks spider boss kills; the achievement is sent only when it
		// first reaches 1.
		PlayerPrefs.SetInt ("Spider_boss", PlayerPrefs.GetInt ("Spider_boss", 0) + 1);
		if (PlayerPrefs.GetInt ("Spider_boss") == 1) {
			Game_center = GameObject.FindGameObjectWithTag ("android_achievement");
			Game_center.GetComponent<for_Android_Achievement> ().function_for_achivemnet_spider_boss ();
		}
		index = 0;
	}
}

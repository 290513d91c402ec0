/*
 * Runs a golem boss that walks down the screen as a frame-timed sprite state machine on
 * chancter_state: 1 or 3 walk, 2 smash, -10 death. OnMouseDown_ raises damage_index by 2 per hit
 * and throws three stones. A non-fatal hit outside state 3 plays a smash clip that reveals the
 * next eye child and returns to walking on more damaged frames. Passing y -5.5 calls live_one_down
 * once, and below y -11 the object is destroyed.
 */
using UnityEngine;

public class golem_script : MonoBehaviour {
	
	public Sprite[] walk;
	public Sprite[] death_;
	public Sprite[] smash;
	public GameObject[] child;
	public GameObject[] Stones;

	
	float time_count;
	int index;
	public int chancter_state;
	public float sprite_speed;
	float time_for_traparency;
	public float speed;
	public int set_time_for_smash;

	int save_index_smash_images;
	
	int animation_phase;
	
	int for_smash_index;
	int damage_index;
	int index_;
	
	bool one_live_down;
	bool stone_enable;
	int stone_index;
	Vector2 jumpForce;
	
	int total_live;
	GameObject combo_object;
	public GameObject[] eyes_child;
	int eyes_child_index;
	//Game center if attach to game play 
	public GameObject Game_center;

	// Use this for initialization
	void Start () {
		eyes_child_index = 0;
		combo_object = Instantiate(Resources.Load("prefab_of_every_stage/combo_points"),new Vector3(this.gameObject.transform.position.x, this.gameObject.transform.position.y + 1f, this.gameObject.transform.position.z), Quaternion.identity)as GameObject;
		combo_object.SetActive(false);
		combo_object.transform.parent = this.gameObject.transform;

		index = 0;
		time_for_traparency = 1f;
		animation_phase = 0;
		damage_index = 0;
		for_smash_index = -1;
		one_live_down = false;
		stone_index = 0;

		// total_live is 3 plus the stored Upgrade_live, e.g. 2 upgrades give 5; with none both
		// branches give 3.
		if(PlayerPrefs.GetInt("Upgrade_live")==0)
		{
			total_live = 3;
		}
		else
		{
			total_live = 3 + PlayerPrefs.GetInt("Upgrade_live") ;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(chancter_state == 1 || chancter_state == 3)
		{
			transform.Translate(Vector3.down * Time.deltaTime * speed);
			walk_();
		}
		if(chancter_state == 2)
		{
			smash_it();
		}
		if(chancter_state == -10)
		{
			Death();
		}
		if(this.gameObject.transform.position.y <-11f)
		{
			Destroy(this.gameObject);
		}
		// one_live_down limits this to once per golem, and it is skipped once main_handler.lives
		// has reached total_live.
		if(this.gameObject.transform.position.y < -5.5 && !one_live_down && Application.loadedLevel!= 65 && main_handler.lives < total_live)
		{
			main_handler.lives ++;
			GameObject.FindGameObjectWithTag("main_handler").GetComponent<main_handler>().live_one_down();
			one_live_down = true;
		}
	}

	/// <summary>
	/// Each hit adds 2 to damage_index, so the fourth hit (8) kills the golem; while smashing, hits
	/// are ignored.
	/// </summary>
	public void OnMouseDown_ () 
	{
		if(chancter_state != 2 && damage_index != 8 )
		{	
			damage_index += 2;
			if(damage_index == 8)
			{
				if(main_handler.combo_points>0)
				{
					combo_object.SetActive(true);
					combo_object.GetComponentInChildren<combo_>().for_combo_active_task();
				}
				Score_Add_Corutine();

				PlayerPrefs.SetInt ("Golem_Boss", PlayerPrefs.GetInt ("Golem_Boss", 0) + 1);
				if (PlayerPrefs.GetInt ("Golem_Boss") == 1) {
					Game_center = GameObject.FindGameObjectWithTag ("android_achievement");
					Game_center.GetComponent<for_Android_Achievement> ().function_for_achivemnet_golem ();
				}

				chancter_state = -10;
				this.gameObject.GetComponent<Collider2D>().enabled = false;
				this.gameObject.tag = "Untagged";
			}
			else if(chancter_state != 3)
			{
				chancter_state = 2;
				for_smash_index = -1;
			}
			Stone_enable_after_hit();
		}
	}
	void walk_()
	{
		time_count += Time.deltaTime;
		if(time_count > sprite_speed)
		{

			GetComponent<SpriteRenderer>().sprite = walk[index];

			// Walks frames 0 to damage_index and back, so each hit shifts the walk into a more
			// damaged frame set.
			if(index>damage_index)
			{
				// After climbing from 0 the loop alternates frames damage_index and
				// damage_index+1, e.g. 2,3,2,3 at damage 2, so walk needs damage_index+2 frames.
				index = damage_index;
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
	    this.gameObject.transform.position = new Vector3(
	    	this.gameObject.transform.position.x,
	    	this.gameObject.transform.position.y,
	    	-0.2f
	    );
		this.gameObject.transform.parent = null;
		if(animation_phase == 0)
		{
			index = 0;
			animation_phase++;
		}
		time_count += Time.deltaTime;
		// Death frames advance three times as fast as walking; once index reaches the last frame
		// the object is destroyed 0.1 seconds later.
		if(time_count > sprite_speed/3)
		{
			
			GetComponent<SpriteRenderer>().sprite = death_[index];
			if(index<death_.Length-1)
			{
				index++;
			}
			time_count = 0;
			if(index == death_.Length-1)
			{
				Destroy (this.gameObject,0.1f);
			}
		}
	}

	void smash_it()
	{
		// Picks the smash clip for the current damage: 4 frames per 2 damage, so damage_index 4
		// starts at frame 8 and plays to 12.
		if(for_smash_index == -1)
		{
			for_smash_index = 0;
			index = 0;
			// The loop also leaves index equal to damage_index, so walk_ resumes from that frame.
			while(index < damage_index)
			{
				index+=2;
				for_smash_index+=4;
			}
			save_index_smash_images = for_smash_index;
		}
		time_count += Time.deltaTime;
		if(time_count > sprite_speed)
		{
			
			GetComponent<SpriteRenderer>().sprite = smash[for_smash_index];
			// A clip ends 4 frames past its start or at frame 15: at damage 6 it starts at 12, and
			// 16 is never reached.
			if(for_smash_index == save_index_smash_images+4 || for_smash_index ==15)
			{
				// Each finished smash reveals one more eye child, and only hits bringing damage to
				// 2, 4 or 6 smash, so at most three are used.
				eyes_child[eyes_child_index].SetActive(true);
				eyes_child_index++;
				GetComponent<SpriteRenderer>().sprite = walk[damage_index+1];
				chancter_state = 1;
			
			}
			else
			{
				for_smash_index++;
			}
			time_count = 0;
		}
	}
	
	public void Character_state_change(int state)
	{
		index = 0;
		chancter_state = state;
	}

	public void Stone_enable_after_hit()
	{
		// Hits use stones 0-2, 3-5 and 6-8 in turn; the fourth hit finds stone_index 9 and
		// launches none.
		if(stone_index < 9)
		{
			for(int s =stone_index;s<stone_index+3;++s)
			{
				Stones[s].SetActive(true);
				Stones[s].gameObject.transform.parent = null;
				// Range(0,10) gives 0 to 9, so values 5 to 9 push right and 0 to 4 left, an even
				// split.
				if(Random.Range(0,10)>4)
				{
					jumpForce = new Vector2(40,50);
				}
				else
				{
					jumpForce = new Vector2(-40,50);
				}
				Stones[s].GetComponent<Rigidbody2D>().velocity = Vector2.zero;
				Stones[s].GetComponent<Rigidbody2D>().AddForce(jumpForce);
			}
		}
		stone_index +=3;
	}
	void Score_Add_Corutine()
	{
		main_handler.score_add();
	}
}

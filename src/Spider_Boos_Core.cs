/*
 * Plays the core sprites once and holds the last frame, each frame appearing after sprite_speed
 * seconds. character_state_change rewinds to frame 0, and OnMouseDown_ hands the hit to the parent
 * Spider_Boss to start its death.
 */
using UnityEngine;

public class Spider_Boos_Core : MonoBehaviour {

	public Sprite[] core;
	float time_count;
	int index;
	public float sprite_speed;

	// Use this for initialization
	void Start () {
		index = 0;
		time_count = 0;
	}
	
	// Update is called once per frame
	void Update () {
		core_();
	}
	void core_()
	{
		time_count += Time.deltaTime;
		if(time_count>sprite_speed)
		{
			GetComponent<SpriteRenderer>().sprite = core[index];
			if(index<core.Length-1)
			{
				index++;
			}
			time_count = 0;
		}
	}

	public void OnMouseDown_ ()
	{
		this.gameObject.GetComponentInParent<Spider_Boss>().core_hit_death_animation();
	}
	public void character_state_change()
	{
		index = 0;
		time_count = 0;
		GetComponent<SpriteRenderer>().sprite = core[0];
	}
}

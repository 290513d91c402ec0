/*
 * Controls a summoned minion that plays an appearance animation in place, then walks down, and
 * dies with a fading animation when clicked while walking. chancter_state drives it, with 0 for
 * appearing, 1 for walking and -10 for dying. Character_state_change lets other code set the state
 * directly, and the object is destroyed below y = -11.
 */
using UnityEngine;
using UnityEngine.UI;

public class necromen_script : MonoBehaviour {

	public Sprite[] walk_for_skeleton;
	public Sprite[] walk_for_skull;
	public Sprite[] death_;
	public Sprite[] apper_;
	private float time_count;
	private int index;
	public int chancter_state;
	public float sprite_speed;
	private float time_for_traparency;
	public float speed;
	private int animation_phase;


	// Use this for initialization
	void Start () {
		index = 0;
		time_for_traparency = 1;

		animation_phase = 0;
		chancter_state = 0;

	}

	// Update is called once per frame
	void Update () {

		if (chancter_state == 0) {

			apper_for ();
		}
		if (chancter_state == 1) {
			
			transform.Translate(Vector3.down*Time.deltaTime*speed);
			walk_();
		}
	
		if(chancter_state == -10 )
		{
			Death ();


		}
		if (transform.position.y < -11)
		{
			Destroy (gameObject);
		}

	}
	void OnMouseDown() 
	{
		// Only a walking minion can be killed; clicks during the appearance are ignored.
		if (chancter_state==1) 
		{

			chancter_state = -10;

			animation_phase = 0;

			gameObject.GetComponent<Collider2D> ().enabled = false;
		
		}
	
	
	}
	void walk_()
	{
		if (animation_phase == 0) {
			index = 0;
			animation_phase = animation_phase + 1;
		}
		time_count += Time.deltaTime;
		if (time_count > sprite_speed) {
			GetComponent<SpriteRenderer> ().sprite = walk_for_skeleton [index];
			if (index > walk_for_skeleton.Length - 2) {
				index = 0;
			} 
			else {
				index = index + 1;
			}
			time_count = 0;
		}
	
	}

	void Death()
	{
		time_count += Time.deltaTime;
		if (time_count > sprite_speed) {
			// OnMouseDown resets animation_phase, so the death sprites start at frame 0. The
			// cursor then advances only up to death_.Length - 2 and holds there while alpha falls
			// by deltaTime on each tick.
			if (animation_phase == 0) {
				index = 0;
				animation_phase = animation_phase + 1;
			}
			GetComponent<SpriteRenderer> ().sprite = death_ [index];
			if (index < death_.Length - 2) {
				index = index + 1;
			}
			time_count = 0;
			time_for_traparency-= Time.deltaTime;
			GetComponent<Renderer> ().material.color = new Vector4 (GetComponent<Renderer> ().material.color.r,
				GetComponent<Renderer> ().material.color.g, GetComponent<Renderer> ().material.color.b, time_for_traparency);
		}
	
	}

	void apper_for()
	{
	

		time_count = time_count + Time.deltaTime;
		if (time_count > sprite_speed) {
			GetComponent<SpriteRenderer> ().sprite = apper_ [index];
			if (index > apper_.Length - 2) {
				index = 0;
			} else {
				index = index + 1;
			}
			time_count = 0;
		}

		// This is checked every frame after the cursor moves: once apper_[6] has been shown the
		// cursor is 7 and walking starts. animation_phase 0 makes walk_ begin at frame 0.
		if (index == 7) {
			chancter_state = 1;
			animation_phase = 0;
		}
			
	

	}
	public void Character_state_change(int state)
	{
		// Resets the cursor but not animation_phase.
		index = 0;
		chancter_state = state;
	}
}

/*
 * Runs a timed slow-motion power as a state machine held in the static speed_state. OnMouseDown_
 * starts it in state 1. Each frame in state 1 eases Time.timeScale down toward 0.3 while a bar
 * grows, until the duration runs out. State 2 eases the scale back toward 1 for three more
 * seconds, then Initial_state resets the bar, the position and the state, and deactivates the
 * object. If main_handler.game_state is -10, the scale returns to 1 and the object is destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

public class Time_slow_power : MonoBehaviour {

	public float time_slow_power;
	public float transparency_;
	float lastTime_;
	float start=0;
	public SpriteRenderer time_slow_image;
	/// <summary>
	/// 1 means slowing and 2 means recovering. With 4, or any other value, Update does nothing.
	/// </summary>
	static public int speed_state;
	public GameObject time_bar;
	/// <summary>
	/// Total run length in seconds, which is the duration plus the three recovery seconds. Adding
	/// deltaTime divided by this each frame therefore grows the bar's y scale by about 1 over the
	/// whole run.
	/// </summary>
	float time_for_timebar;
	public GameObject bar;
	Vector3 initial_scale_of_bar;
	Vector3 inital_position;


	// Use this for initialization
	void Start () {
		

		speed_state = 4;
		initial_scale_of_bar = time_bar.transform.localScale;
		inital_position = gameObject.transform.position;
	}

	void OnEnable()
	{
		time_slow_image.GetComponent<Renderer>().enabled = true;
	}

	// Update is called once per frame
	void Update () {
		
		if (main_handler.game_state == -10) {
			
			Time.timeScale=1;
			Destroy(gameObject);
			return;
		}
		if (speed_state == 1) {
			time_bar.transform.localScale = new Vector3 (time_bar.transform.localScale.x, time_bar.transform.localScale.y + (Time.deltaTime/time_for_timebar), time_bar.transform.localScale.z);

			time_slow_power -= Time.deltaTime;
			if (time_slow_power <= 0) {
				speed_state = 2;
				} else
					Slow_speed ();
			}
			else if (speed_state == 2) {
					
				time_bar.transform.localScale = new Vector3 (time_bar.transform.localScale.x, time_bar.transform.localScale.y + (Time.deltaTime/time_for_timebar), time_bar.transform.localScale.z);
				time_slow_power -= Time.deltaTime;
				// Reaching -3 ends the three-second recovery. again_fast still runs in this same
				// frame.
				if (time_slow_power <= -3) {
						Initial_state();
					}
				again_fast ();
				}
			

		}
	void Initial_state()
	{
		bar.SetActive (false);
		time_bar.transform.localScale = initial_scale_of_bar;

		gameObject.transform.position = inital_position;
		speed_state = 4;
		// The again_fast after this call then lands the time scale on exactly 1.
		start = 1;
		gameObject.SetActive (false);

	}
	/// <summary>
	/// Each call moves the scale 1% of the way from start toward 0.3: from 1 the first call gives
	/// 0.993 and the next about 0.986. Start carries the value between frames, and the clamp keeps
	/// it between 0.3 and 1.
	/// </summary>
	void Slow_speed() {

		if (Time.timeScale >= 0.2f) {
			
			Time.timeScale = Mathf.Lerp (start, 0.3f, 0.01f);
		}
		start = Time.timeScale;
		Time.timeScale = Mathf.Clamp (Time.timeScale, 0.3f, 1.0f);
	}

	/// <summary>
	/// Moves the scale 3% of the way toward 1 each call. For example, from 0.3 the next value is
	/// 0.321.
	/// </summary>
	void again_fast() {

		if (Time.timeScale <= 1) {

			Time.timeScale = Mathf.Lerp (start, 1.0f, 0.03f);
		}
		start = Time.timeScale;
		Time.timeScale = Mathf.Clamp (Time.timeScale, 0.3f, 1.0f);
	}
	public void OnMouseDown_ ()
	{



		speed_state = 1;
		start = 1; 
		bar.SetActive (true);
		// Duration is the stored Upgrade_time level plus 2 seconds. A missing key gives 2, and
		// level 2 gives 4 seconds, so time_for_timebar becomes 7.
		time_slow_power = PlayerPrefs.GetInt ("Upgrade_time")+ 2;
		bar.transform.position = new Vector3 (2.4f, -2.5f, -6.52f);

		time_slow_image.GetComponent<Renderer>().enabled = false;

		transparency_ = 1;
		time_for_timebar = time_slow_power + 3;
	}
}

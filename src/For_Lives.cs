/*
 * A life-regeneration timer. Lives are stored in "lives_calculator", and the cap is 3 plus
 * "Upgrade_live". Each full five minutes since the saved reference time adds one life up to the
 * cap, and the reference is then reset to now. time[0] shows a countdown to the next life and
 * time[1] the elapsed time. Flags choose which displays this instance drives. A release either
 * closes the popup in parent_ or sends the player to another scene, depending on the scene index
 * and the lives left.
 */
using UnityEngine;
using System;

public class For_Lives : MonoBehaviour {
	public TextMesh[] time;
	public TextMesh live_show;
	public TextMesh live_show_on_popup;
	private int total_lives_of_user_with_upgrade;
	public SpriteRenderer[] image_heart_bear;
	public bool check_time_text,life_count_check, image_change_check;
	public double time_minutes;
	public float time_seconds;
	private float after_one_second;
	private int minutes_remaining;
	private int seconds_remaining;
	public GameObject parent_;
	public GameObject loading_screen;

	// Use this for initialization
	void Start () {
		total_lives_of_user_with_upgrade = PlayerPrefs.GetInt("Upgrade_live");
		total_lives_of_user_with_upgrade += 3;
		// Both prefs must hold text DateTime.Parse accepts. The code below writes them with
		// ToShortTimeString and ToShortDateString.
		var time_on_exit = DateTime.Parse(PlayerPrefs.GetString("TimeOnExit"));
		var date_on_exit = DateTime.Parse(PlayerPrefs.GetString("DateOnExit"));
		// Takes the date from one string and the clock time from the other. DateTime subtraction
		// ignores Kind, so this is compared directly against the local DateTime.Now.
		var exit_time = new DateTime(date_on_exit.Year, date_on_exit.Month, date_on_exit.Day, time_on_exit.Hour, time_on_exit.Minute, time_on_exit.Second, DateTimeKind.Utc);
		var span = DateTime.Now - exit_time;
		time_minutes = span.TotalMinutes;
		time_seconds = span.Seconds;
		minutes_remaining = 4;
		seconds_remaining = 59;
		// For example, 2 minutes 10 seconds elapsed gives 4 - 2 = 2 and 59 - 10 = 49, shown as
		// "02:49".
		minutes_remaining = minutes_remaining - (int)span.TotalMinutes;
		seconds_remaining = seconds_remaining - span.Seconds;
		if(time[0] != null)
		{
			time[0].text = string.Format("{0:00}:{1:00}", minutes_remaining, seconds_remaining);
			time[1].text = string.Format("{0:00}:{1:00}", (int)span.TotalMinutes, span.Seconds);	
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		var time_on_exit = DateTime.Parse(PlayerPrefs.GetString("TimeOnExit"));
		var date_on_exit = DateTime.Parse(PlayerPrefs.GetString("DateOnExit"));
		var exit_time = new DateTime(date_on_exit.Year, date_on_exit.Month, date_on_exit.Day, time_on_exit.Hour, time_on_exit.Minute, time_on_exit.Second, DateTimeKind.Utc);
		var span = DateTime.Now - exit_time;
		// With at least one life, the popup swaps to the second heart image and shows the count.
		if(image_change_check && PlayerPrefs.GetInt("lives_calculator") >= 1)
		{
			image_heart_bear[0].GetComponent<Renderer>().enabled = false;
			image_heart_bear[1].GetComponent<Renderer>().enabled = true;

			live_show_on_popup.GetComponent<Renderer>().enabled = true;
			live_show_on_popup.text = PlayerPrefs.GetInt("lives_calculator").ToString();
		}
		after_one_second += Time.deltaTime;
		// The countdown ticks at most once a second and only while below the cap.
		if(check_time_text && PlayerPrefs.GetInt("lives_calculator") < total_lives_of_user_with_upgrade && after_one_second >= 1)
		{
			after_one_second = 0;
			seconds_remaining = seconds_remaining - 1;
			// When the seconds reach 0 they wrap to 59 and one minute is taken off.
			if(seconds_remaining == 0 && minutes_remaining >= 0)
			{
				seconds_remaining = 59;
				minutes_remaining--;
			}
				time[0].text = string.Format("{0:00}:{1:00}", minutes_remaining, seconds_remaining);
				time[1].text = string.Format("{0:00}:{1:00}", (int)span.TotalMinutes, span.Seconds);
		}
			if(life_count_check)
			{
				live_show.text = PlayerPrefs.GetInt("lives_calculator").ToString();
			}
			// When this holds, the countdown is recomputed from the real elapsed span, so drift
			// from the per-second tick is corrected.
			if(minutes_remaining - 5 != (int)span.TotalMinutes && seconds_remaining - 59 != span.TotalSeconds)
			{
				minutes_remaining = 4 - (int)span.TotalMinutes;
				if(59 - span.Seconds >=0 && span.Seconds >= 0)
				{
					seconds_remaining = (59 - span.Seconds);
				}
				else
				{
					// This covers a negative span, where the clock is earlier than the saved time
					// and span.Seconds is negative, so the shown seconds stay positive.
					seconds_remaining = (0 - span.Seconds);
				}
				if(time[0] != null)
				{
					time[0].text = string.Format("{0:00}:{1:00}", minutes_remaining, seconds_remaining);
					time[1].text = string.Format("{0:00}:{1:00}", (int)span.TotalMinutes, span.Seconds);	
				}
			}
			
			
			if((int)span.TotalMinutes >= 5 && PlayerPrefs.GetInt("lives_calculator") < total_lives_of_user_with_upgrade)
			{
				double minutes_left = (int)span.TotalMinutes;
				// One life is added per whole five minutes, up to the cap. For example, 12 minutes
				// elapsed with 1 life and a cap of 3 gives 12 → 7 (2 lives) → 2 (3 lives), then
				// the loop stops.
				while(PlayerPrefs.GetInt("lives_calculator") < total_lives_of_user_with_upgrade && minutes_left >= 5)
				{
					minutes_left = minutes_left - 5;
					if(PlayerPrefs.GetInt("lives_calculator") < total_lives_of_user_with_upgrade)
					{
						minutes_remaining = 4;
						seconds_remaining = 59;
						if(time[0] != null && time[1] != null)
						{
								time[0].text = string.Format("{0:00}:{1:00}", minutes_remaining, seconds_remaining);
								time[1].text = string.Format("{0:00}:{1:00}", (int)span.TotalMinutes, span.Seconds);
						}
						PlayerPrefs.SetInt("lives_calculator", PlayerPrefs.GetInt("lives_calculator")+1);
					}
				}
				// The reference moves to now, so any leftover minutes (2 in the example above) do
				// not carry over.
				PlayerPrefs.SetString("TimeOnExit", DateTime.Now.ToShortTimeString());
				PlayerPrefs.SetString("DateOnExit", DateTime.Now.ToShortDateString());
			}
			
			// At the cap the reference keeps moving to now, so no time builds up while lives are
			// full, and the countdown shows "-- : --".
			if(PlayerPrefs.GetInt("lives_calculator") == total_lives_of_user_with_upgrade)
			{
				PlayerPrefs.SetString("TimeOnExit", DateTime.Now.ToShortTimeString());
				PlayerPrefs.SetString("DateOnExit", DateTime.Now.ToShortDateString());
				if(time[0] != null)
				{
					time[0].text = "-- : --";
				}
			}
	}
	void OnMouseUp()
	{
		// On scenes 2 and 3 a release only closes the popup. On scene 65 it always loads scene 2.
		// On scene 64 and all other scenes, having no lives loads scene 2 or 3 respectively, and
		// otherwise a game_end prefab is spawned and the popup closed.
		if(Application.loadedLevel == 3 || Application.loadedLevel == 2)
		{
			Destroy(parent_);
		}
		else if(Application.loadedLevel == 64 || Application.loadedLevel == 65)
		{
			if(Application.loadedLevel == 64)
			{
				if(PlayerPrefs.GetInt("lives_calculator") <= 0)
				{
					loading_screen.SetActive(true);
					Application.LoadLevel(2);
				}
				else
				{
					Instantiate(Resources.Load("prefab/game_end"));
					Destroy(parent_);
				}
			}else
			{
				loading_screen.SetActive(true);
				Application.LoadLevel(2);
			}
		}else if(PlayerPrefs.GetInt("lives_calculator") <= 0)
		{
			loading_screen.SetActive(true);
			Application.LoadLevel(3);
		}else {
	   		Instantiate(Resources.Load("prefab/game_end"));
			Destroy(parent_);
		}
	}	
}

/*
 * Counts down the inspector-set minutes and seconds, shown as mm:ss on this object's TextMesh.
 * Counting starts once main_handler.game_state becomes 1, and that flag is reset to 0 when read.
 * Other code grants five extra seconds by setting the static time_text above zero. At zero the
 * clock shows dashes, opens main_handler's popup with popup_state 3 and removes this component.
 */
using UnityEngine;

public class Time_for_time_mode : MonoBehaviour {

    public static int time_text;

    public int minutes;

    public int seconds;

    private float time;

    private int time_start_state;

	// Use this for initialization
    void Start()
    {
        time_text = 0;

        time = 0f;

        time_start_state = 0;

        this.gameObject.GetComponent<TextMesh>().text = string.Format("{0:00}:{1:00}", minutes, seconds);
    }

	// Update is called once per frame
	void Update () {

        Debug.Log("game_State" + main_handler.game_state);

        if (main_handler.game_state == 1)
        {
            time_start_state = 1;

            main_handler.game_state = 0;
        }

        if (time_start_state == 1)
        {
            if (time_text > 0)
            {
                // One carry is enough because seconds is at most 59 before adding, so 58 becomes
                // 63, shown as 1:03.
                seconds = seconds + 5;

                time_text = 0;

                if (seconds > 59)
                {
                    minutes += 1;

                    seconds = seconds - 60;
                }
            }

            time += Time.deltaTime;

            if (time >= 1.0f)
            {
                time = 0f;

                seconds = seconds - 1;

                // From 0:01 the tick reaches 0:00 and ends the countdown, while from 1:00 it gives
                // -1 seconds, which is wrapped below to 0:59.
                if (minutes <= 0 && seconds <= 0)
                {
                    this.gameObject.GetComponent<TextMesh>().text = "-- : --";

                    GameObject.FindWithTag("main_handler").GetComponent<main_handler>().time_for_opening_popup();

                    main_handler.popup_state = 3;

                    time_start_state = 3;  

                    Destroy(this);
                }
                else
                {

                    if (seconds < 0)
                    {
                        seconds = 59;

                        minutes = minutes - 1;
                    }

                    this.gameObject.GetComponent<TextMesh>().text = string.Format("{0:00}:{1:00}", minutes, seconds);
                }
            }
        }
	}

}

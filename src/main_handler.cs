using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// The game's controller, on the object tagged "main_handler": the state of a round, the taps on
/// monsters, the lives of a round and the popup that ends it. In a level it starts disabled and
/// level_play_button enables it, so a round starts in OnEnable.
/// </summary>
public class main_handler : MonoBehaviour {

	public static int click_state;
	public static int number_level;
	public static int popup_state;
	public static int game_state;
	public static int points_int;
	public static int lives;
	public static int combo_points;
	public static int on_application_pause;
	public static int game_state_for_restart_menu;

	static float time_of_last_kill;
	bool round_over;
	bool pause_open;

	void Awake () {
		// A new scene: no round runs until this is enabled.
		click_state = 0;
		game_state = 0;
		on_application_pause = 0;
		// First run: three stored lives and the refill clock that For_Lives reads.
		if(PlayerPrefs.GetString("TimeOnExit") == string.Empty)
		{
			PlayerPrefs.SetInt("lives_calculator", 3);
			PlayerPrefs.SetString("TimeOnExit", DateTime.Now.ToShortTimeString());
			PlayerPrefs.SetString("DateOnExit", DateTime.Now.ToShortDateString());
		}
	}

	void OnEnable () {
		game_state = 1;
		points_int = 0;
		lives = 0;
		combo_points = 0;
		popup_state = 0;
		Time.timeScale = 1;
		time_of_last_kill = -10;
		round_over = false;
		pause_open = false;
	}

	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			Collider2D hit = Physics2D.OverlapPoint(Camera.main.ScreenToWorldPoint(Input.mousePosition));
			if(hit != null)
			{
				hit.gameObject.SendMessage("OnMouseDown_", SendMessageOptions.DontRequireReceiver);
			}
		}
		// A second without kills ends the streak.
		if(Time.time - time_of_last_kill > 1f)
		{
			combo_points = 0;
		}
		if(popup_state == 0 && game_state != -10)
		{
			on_application_pause = 1;
		}
		else
		{
			on_application_pause = 0;
		}
		if(game_state_for_restart_menu == 1)
		{
			game_state_for_restart_menu = 0;
			lives = 3 + PlayerPrefs.GetInt("Upgrade_live");
			live_one_down();
		}
	}

	/// <summary>
	/// One kill: a kill within a second of the last one raises the streak, a later one clears it.
	/// </summary>
	public static void score_add()
	{
		if(Time.time - time_of_last_kill <= 1f)
		{
			combo_points++;
		}
		else
		{
			combo_points = 0;
		}
		time_of_last_kill = Time.time;
		points_int += 10 * (combo_points + 1);
	}

	/// <summary>
	/// Called after a monster raised lives; once the round's lives are gone the round is lost.
	/// </summary>
	public void live_one_down()
	{
		if(lives >= 3 + PlayerPrefs.GetInt("Upgrade_live") && popup_state == 0 && game_state != -10)
		{
			game_state = -10;
			on_application_pause = 0;
			if(PlayerPrefs.GetInt("lives_calculator") > 0)
			{
				PlayerPrefs.SetInt("lives_calculator", PlayerPrefs.GetInt("lives_calculator") - 1);
			}
			popup_state = 2;
			time_for_opening_popup();
		}
	}

	public void time_for_opening_popup()
	{
		if(!round_over)
		{
			round_over = true;
			click_state = 1;
			StartCoroutine(open_popup());
		}
	}

	IEnumerator open_popup()
	{
		yield return new WaitForSeconds(1f);
		if(popup_state == 1)
		{
			int level = PlayerPrefs.GetInt("level");
			if(PlayerPrefs.GetInt("last_level_complete") < level)
			{
				PlayerPrefs.SetInt("last_level_complete", level);
			}
			// Three stars when no monster got through, two when one did, else one.
			PlayerPrefs.SetInt("" + level + "" + 0, 1);
			if(lives <= 1)
			{
				PlayerPrefs.SetInt("" + level + "" + 1, 1);
			}
			if(lives == 0)
			{
				PlayerPrefs.SetInt("" + level + "" + 2, 1);
			}
		}
		if(Application.loadedLevel == 64 && popup_state == 2)
		{
			if(PlayerPrefs.GetInt("highscore1") < points_int)
			{
				PlayerPrefs.SetInt("highscore1", points_int);
			}
			for_Android_Achievement achievement = GameObject.FindGameObjectWithTag("android_achievement").GetComponent<for_Android_Achievement>();
			achievement.function_for_achievement_survival_mode();
			achievement.survial_score_gamecenter();
		}
		if(popup_state == 3)
		{
			if(PlayerPrefs.GetInt("highscore2") < points_int)
			{
				PlayerPrefs.SetInt("highscore2", points_int);
			}
			for_Android_Achievement achievement = GameObject.FindGameObjectWithTag("android_achievement").GetComponent<for_Android_Achievement>();
			achievement.function_for_achievement_time_mode();
			achievement.time_score_gamecenter();
		}
		if(PlayerPrefs.GetInt("bestScore") < points_int)
		{
			PlayerPrefs.SetInt("bestScore", points_int);
		}
		create_popup();
	}

	public void create_popup()
	{
		if(popup_state == 1 || popup_state == 5)
		{
			Instantiate(Resources.Load("prefab_of_every_stage/level_complete"));
		}
		else if(popup_state == 2)
		{
			Instantiate(Resources.Load("prefab_of_every_stage/game_over"));
		}
		else if(popup_state == 3)
		{
			Instantiate(Resources.Load("prefab_of_every_stage/time_over"));
		}
		click_state = 0;
	}

	public void pause()
	{
		if(!pause_open)
		{
			pause_open = true;
			Time.timeScale = 0;
			Instantiate(Resources.Load("prefab_of_every_stage/pause"));
		}
	}

	/// <summary>
	/// Sent by a level tile: levels 1 to 60 are scenes 4 to 63.
	/// </summary>
	void level_load()
	{
		PlayerPrefs.SetInt("level", number_level);
		Application.LoadLevel(number_level + 3);
	}
}

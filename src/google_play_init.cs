/*
 * Opens the leaderboard each time the object is enabled. It refreshes achievements through
 * for_Android_Achievement, reports both high scores, shows the leaderboard UI and then deactivates
 * itself. When the user is not signed in, it starts authentication and LateUpdate finishes the
 * same steps once signed in.
 */
using UnityEngine;

public class google_play_init : MonoBehaviour {

	private bool showscore;
	public GameObject achivement;
	// Use this for initialization
	void Start () {
	}
	void OnEnable()
	{
		showscore = true;
		if(Social.localUser.authenticated)
		{
			PostScore_LB();
			Social.ShowLeaderboardUI();
			gameObject.SetActive(false);
		}
		else
		{
			// The sign-in result is ignored. LateUpdate keeps waiting for authentication while the
			// object stays active.
			Social.localUser.Authenticate((bool success) => { });
		}

	}
	void LateUpdate () 
	{
		if(showscore && Social.localUser.authenticated)
		{
			PostScore_LB();
			Social.ShowLeaderboardUI();
			showscore = false;
			gameObject.SetActive(false);
		}

	}

	void PostScore_LB()
	{
		achivement.GetComponent<for_Android_Achievement>().update_all_achivement();
		// A score that was never saved is reported as 0.
		Social.ReportScore(PlayerPrefs.GetInt("highscore1",0), "LEADERBOARD_ID_HIGHSCORE1", (bool success) => {});
		Social.ReportScore(PlayerPrefs.GetInt("highscore2",0), "LEADERBOARD_ID_HIGHSCORE2", (bool success) => {});

	}
}

using UnityEngine;

/// <summary>
/// Polls every frame until sign-in, reports the best score once, then deactivates itself.
/// </summary>
public class google_post_score : MonoBehaviour {
	
	// Update is called once per frame
	void LateUpdate () 
	{
		if(Social.localUser.authenticated)
		{
			Social.ReportScore(PlayerPrefs.GetInt("bestScore",0), "LEADERBOARD_ID_BEST_SCORE", (bool success) => {});
			gameObject.SetActive(false);
		}
	}
}

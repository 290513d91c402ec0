/*
 * Connects the game to Google Play Games through Unity's Social API. Awake activates the platform.
 * Start fills the 63 achievement ids and, when the user is signed in and scene 1 is loaded,
 * reports every achievement whose saved counter has reached its threshold. The public per-category
 * methods each check one saved counter; most fire only on exact threshold values, while the
 * score-mode methods use >= together with saved flags. All achievement reports go through
 * Report_achievement. The score methods send saved high scores to leaderboards, and OnMouseDown
 * opens the leaderboard or achievements screen.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using GooglePlayGames;


/// <summary>
/// Must sit on a GameObject with a collider for OnMouseDown to fire; the object's name picks which
/// Play Games screen opens.
/// </summary>
public class for_Android_Achievement : MonoBehaviour {
	/// <summary>
	/// Start writes indices 0 to 62, so the array assigned in the Inspector must hold at least 63
	/// elements, or Start throws IndexOutOfRangeException before it reaches the sign-in check.
	/// Every method below reports by index, never by id, so the index order is fixed.
	/// </summary>
	public string[] all_achivement_ids ;
    /// <summary>
    /// Static, so all instances share one board object; the load callback reads this field when it
    /// runs.
    /// </summary>
    static ILeaderboard m_Leaderboard;
    /// <summary>
    /// Second shared board, used only by DoLeaderboard2.
    /// </summary>
    static ILeaderboard m_Leaderboard2;
    public string leaderboardName = "Survival Mode";
    /// <summary>
    /// DoLeaderboard loads the board with this id.
    /// </summary>
    public string leaderboardID = "YOUR_SURVIVAL_LEADERBOARD_ID";
	public string leaderboardName2 = "Time Mode";
	/// <summary>
	/// DoLeaderboard2 loads the board with this id.
	/// </summary>
	public string leaderboardID2 = "YOUR_TIME_LEADERBOARD_ID";
	//----- Awake--------------------
	void Awake()
	{
		PlayGamesPlatform.DebugLogEnabled = false;
		// Activate makes Play Games the active Social platform, so the later Social calls in this
		// class go to it; it runs in Awake so that it comes before the Social calls made in Start.
		PlayGamesPlatform.Activate();
	}
	//---------Start------------------
	void Start () {
		// Ids are stored in index order 0 to 62, and the tier-to-index pairs in
		// update_all_achivement and the per-category methods assume exactly this order.
		all_achivement_ids[0] = "YOUR_ACHIEVEMENT_ID_0";
		all_achivement_ids[1] = "YOUR_ACHIEVEMENT_ID_1";
		all_achivement_ids[2] = "YOUR_ACHIEVEMENT_ID_2";
		all_achivement_ids[3] = "YOUR_ACHIEVEMENT_ID_3";
		all_achivement_ids[4] = "YOUR_ACHIEVEMENT_ID_4";
		all_achivement_ids[5] = "YOUR_ACHIEVEMENT_ID_5";
		all_achivement_ids[6] = "YOUR_ACHIEVEMENT_ID_6";
		all_achivement_ids[7] = "YOUR_ACHIEVEMENT_ID_7";
		all_achivement_ids[8] = "YOUR_ACHIEVEMENT_ID_8";
		all_achivement_ids[9] = "YOUR_ACHIEVEMENT_ID_9";
		all_achivement_ids[10] = "YOUR_ACHIEVEMENT_ID_10";
		all_achivement_ids[11] = "YOUR_ACHIEVEMENT_ID_11";
		all_achivement_ids[12] = "YOUR_ACHIEVEMENT_ID_12";
		all_achivement_ids[13] = "YOUR_ACHIEVEMENT_ID_13";
		all_achivement_ids[14] = "YOUR_ACHIEVEMENT_ID_14";
		all_achivement_ids[15] = "YOUR_ACHIEVEMENT_ID_15";
		all_achivement_ids[16] = "YOUR_ACHIEVEMENT_ID_16";
		all_achivement_ids[17] = "YOUR_ACHIEVEMENT_ID_17";
		all_achivement_ids[18] = "YOUR_ACHIEVEMENT_ID_18";
		all_achivement_ids[19] = "YOUR_ACHIEVEMENT_ID_19";
		all_achivement_ids[20] = "YOUR_ACHIEVEMENT_ID_20";
		all_achivement_ids[21] = "YOUR_ACHIEVEMENT_ID_21";
		all_achivement_ids[22] = "YOUR_ACHIEVEMENT_ID_22";
		all_achivement_ids[23] = "YOUR_ACHIEVEMENT_ID_23";
		all_achivement_ids[24] = "YOUR_ACHIEVEMENT_ID_24";
		all_achivement_ids[25] = "YOUR_ACHIEVEMENT_ID_25";
		all_achivement_ids[26] = "YOUR_ACHIEVEMENT_ID_26";
		all_achivement_ids[27] = "YOUR_ACHIEVEMENT_ID_27";
		all_achivement_ids[28] = "YOUR_ACHIEVEMENT_ID_28";
		all_achivement_ids[29] = "YOUR_ACHIEVEMENT_ID_29";
		all_achivement_ids[30] = "YOUR_ACHIEVEMENT_ID_30";
		all_achivement_ids[31] = "YOUR_ACHIEVEMENT_ID_31";
		all_achivement_ids[32] = "YOUR_ACHIEVEMENT_ID_32";
		all_achivement_ids[33] = "YOUR_ACHIEVEMENT_ID_33";
		all_achivement_ids[34] = "YOUR_ACHIEVEMENT_ID_34";
		all_achivement_ids[35] = "YOUR_ACHIEVEMENT_ID_35";
		all_achivement_ids[36] = "YOUR_ACHIEVEMENT_ID_36";
		all_achivement_ids[37] = "YOUR_ACHIEVEMENT_ID_37";
		all_achivement_ids[38] = "YOUR_ACHIEVEMENT_ID_38";
		all_achivement_ids[39] = "YOUR_ACHIEVEMENT_ID_39";
		all_achivement_ids[40] = "YOUR_ACHIEVEMENT_ID_40";
		all_achivement_ids[41] = "YOUR_ACHIEVEMENT_ID_41";
		all_achivement_ids[42] = "YOUR_ACHIEVEMENT_ID_42";
		all_achivement_ids[43] = "YOUR_ACHIEVEMENT_ID_43";
		all_achivement_ids[44] = "YOUR_ACHIEVEMENT_ID_44";
		all_achivement_ids[45] = "YOUR_ACHIEVEMENT_ID_45";
		all_achivement_ids[46] = "YOUR_ACHIEVEMENT_ID_46";
		all_achivement_ids[47] = "YOUR_ACHIEVEMENT_ID_47";
		all_achivement_ids[48] = "YOUR_ACHIEVEMENT_ID_48";
		all_achivement_ids[49] = "YOUR_ACHIEVEMENT_ID_49";
		all_achivement_ids[50] = "YOUR_ACHIEVEMENT_ID_50";
		all_achivement_ids[51] = "YOUR_ACHIEVEMENT_ID_51";
		all_achivement_ids[52] = "YOUR_ACHIEVEMENT_ID_52";
		all_achivement_ids[53] = "YOUR_ACHIEVEMENT_ID_53";
		all_achivement_ids[54] = "YOUR_ACHIEVEMENT_ID_54";
		all_achivement_ids[55] = "YOUR_ACHIEVEMENT_ID_55";
		all_achivement_ids[56] = "YOUR_ACHIEVEMENT_ID_56";
		all_achivement_ids[57] = "YOUR_ACHIEVEMENT_ID_57";
		all_achivement_ids[58] = "YOUR_ACHIEVEMENT_ID_58";
		all_achivement_ids[59] = "YOUR_ACHIEVEMENT_ID_59";
		all_achivement_ids[60] = "YOUR_ACHIEVEMENT_ID_60";
		all_achivement_ids[61] = "YOUR_ACHIEVEMENT_ID_61";
		all_achivement_ids[62] = "YOUR_ACHIEVEMENT_ID_62";
		// The bulk re-report runs only when the local user is already signed in and the loaded
		// scene has build index 1; in any other scene, or before sign-in, Start reports nothing.
		if (Social.localUser.authenticated == true && Application.loadedLevel == 1) {
			update_all_achivement ();
		}

    }

	void DoLeaderboard()
	{
		// Each call replaces the shared static board with a fresh one.
		m_Leaderboard = Social.CreateLeaderboard();
		m_Leaderboard.id = leaderboardID;
		// The lambda reads m_Leaderboard when the load finishes, not when the lambda was created,
		// so if DoLeaderboard runs again before then, the callback logs the newer board.
		m_Leaderboard.LoadScores((bool result) => { DidLoadLeaderboard(result, m_Leaderboard); });
	}
	void DoLeaderboard2()
	{
		m_Leaderboard2 = Social.CreateLeaderboard();
		m_Leaderboard2.id = leaderboardID2;
		// Same pattern as DoLeaderboard, using the second static field and id.
		m_Leaderboard2.LoadScores((bool result) => { DidLoadLeaderboard(result, m_Leaderboard2); });
	}


	/// <summary>
	/// result is not checked; the method logs how many entries board.scores holds and then the
	/// string form of each score.
	/// </summary>
	void DidLoadLeaderboard(bool result, ILeaderboard board)
	{
		Debug.Log("Received " + board.scores.Length + " scores");
		foreach (IScore score in board.scores)
			Debug.Log(score);
    }

	//send survival score 
	public void survial_score_gamecenter(){
		// Sends the saved survival best, or 0 if highscore1 was never saved, to the board with
		// this id; the callback discards success, so a failed upload is not retried here.
		Social.ReportScore(PlayerPrefs.GetInt("highscore1", 0), "YOUR_SURVIVAL_LEADERBOARD_ID", success =>
		{
			
		});		
	}

	//send time mode score
	public void time_score_gamecenter(){
		// Same as survial_score_gamecenter, but with highscore2 and the time board id.
		Social.ReportScore(PlayerPrefs.GetInt("highscore2", 0), "YOUR_TIME_LEADERBOARD_ID", success =>
		{
			
		});			
	}

	//update all achivement
	public void update_all_achivement(){
	// Every check uses >=, so a counter reports all tiers it has passed, not just the latest:
	// goblin at 250 reports indices 0, 1 and 3. Achievements already unlocked are sent again on
	// each call. A key never saved reads as 0, which passes no check.
	if (PlayerPrefs.GetInt ("goblin") >= 1){
			Report_achievement (all_achivement_ids [0], 100, true);
		}
		if (PlayerPrefs.GetInt ("goblin") >= 40){
			Report_achievement (all_achivement_ids [1], 100, true);
		}
		if (PlayerPrefs.GetInt ("goblin") >= 200){
			Report_achievement (all_achivement_ids [3], 100, true);
		}
		if (PlayerPrefs.GetInt ("goblin") >= 500){
			Report_achievement (all_achivement_ids [7], 100, true);
		}
		if (PlayerPrefs.GetInt ("goblin") >= 1000){
			Report_achievement (all_achivement_ids [16], 100, true);
		}
		if (PlayerPrefs.GetInt ("goblin") >= 5000){
			Report_achievement (all_achivement_ids [39], 100, true);
		}
 
		// PlayerPrefs keys are case-sensitive, so this key is "Zombie" with a capital Z, as in
		// function_for_achivemnet_zombie; Zombie tiers start at 40, while goblin also has a tier
		// at 1.
		if (PlayerPrefs.GetInt ("Zombie") >= 40 ){
			Report_achievement (all_achivement_ids [2], 100, true);
		}
		if (PlayerPrefs.GetInt ("Zombie") >= 200 ){
			Report_achievement (all_achivement_ids [4], 100, true);
		}
		if (PlayerPrefs.GetInt ("Zombie") >= 500 ){
			Report_achievement (all_achivement_ids [8], 100, true);
		}
		if (PlayerPrefs.GetInt ("Zombie") >= 1000 ){
			Report_achievement (all_achivement_ids [17], 100, true);
		}
		if (PlayerPrefs.GetInt ("Zombie") >= 5000 ){
			Report_achievement (all_achivement_ids [40], 100, true);
		}

		// Every threshold and index here also appears in the matching per-category method, so a
		// change to a tier has to be made in both places to keep them in agreement.
		if (PlayerPrefs.GetInt ("rocks") >= 40) {
			Report_achievement (all_achivement_ids [6], 100, true);
		}
		if (PlayerPrefs.GetInt ("rocks") >= 200) {
			Report_achievement (all_achivement_ids [9], 100, true);
		}
		if (PlayerPrefs.GetInt ("rocks") >= 500) {
			Report_achievement (all_achivement_ids [19], 100, true);
		}
		if (PlayerPrefs.GetInt ("rocks") >= 1000) {
			Report_achievement (all_achivement_ids [34], 100, true);
		}
		if (PlayerPrefs.GetInt ("rocks") >= 5000) {
			Report_achievement (all_achivement_ids [49], 100, true);
		}

		// Werewolf tiers map to indices 11, 18, 26, 41 and 50.
		if (PlayerPrefs.GetInt ("werewolf") >= 40) {
			Report_achievement (all_achivement_ids [11], 100, true);
		}
		if (PlayerPrefs.GetInt ("werewolf") >= 200) {
			Report_achievement (all_achivement_ids [18], 100, true);
		}
		if (PlayerPrefs.GetInt ("werewolf") >= 500) {
			Report_achievement (all_achivement_ids [26], 100, true);
		}
		if (PlayerPrefs.GetInt ("werewolf") >= 1000) {
			Report_achievement (all_achivement_ids [41], 100, true);
		}
		if (PlayerPrefs.GetInt ("werewolf") >= 5000) {
			Report_achievement (all_achivement_ids [50], 100, true);
		}
 
		// The big and small spider tiers use neighbouring indices at each level, from 28 and 29 at
		// 40 up to 58 and 59 at 5000.
		if (PlayerPrefs.GetInt ("big_spider") >= 40) {
			Report_achievement (all_achivement_ids [28], 100, true);
		}
		if (PlayerPrefs.GetInt ("big_spider") >= 200) {
			Report_achievement (all_achivement_ids [35], 100, true);
		}
		if (PlayerPrefs.GetInt ("big_spider") >= 500) {
			Report_achievement (all_achivement_ids [44], 100, true);
		}
		if (PlayerPrefs.GetInt ("big_spider") >= 1000) {
			Report_achievement (all_achivement_ids [53], 100, true);
		}
		if (PlayerPrefs.GetInt ("big_spider") >= 5000) {
			Report_achievement (all_achivement_ids [58], 100, true);
		}
 
		if (PlayerPrefs.GetInt ("small_spider") >= 40) {
			Report_achievement (all_achivement_ids [29], 100, true);
		}
		if (PlayerPrefs.GetInt ("small_spider") >= 200) {
			Report_achievement (all_achivement_ids [36], 100, true);
		}
		if (PlayerPrefs.GetInt ("small_spider") >= 500) {
			Report_achievement (all_achivement_ids [45], 100, true);
		}
		if (PlayerPrefs.GetInt ("small_spider") >= 1000) {
			Report_achievement (all_achivement_ids [54], 100, true);
		}
		if (PlayerPrefs.GetInt ("small_spider") >= 5000) {
			Report_achievement (all_achivement_ids [59], 100, true);
		}
 
		if (PlayerPrefs.GetInt ("skull") >= 40) {
			Report_achievement (all_achivement_ids [25], 100, true);
		}
		if (PlayerPrefs.GetInt ("skull") >= 200) {
			Report_achievement (all_achivement_ids [30], 100, true);
		}
		if (PlayerPrefs.GetInt ("skull") >= 500) {
			Report_achievement (all_achivement_ids [33], 100, true);
		}
		if (PlayerPrefs.GetInt ("skull") >= 1000) {
			Report_achievement (all_achivement_ids [42], 100, true);
		}
		if (PlayerPrefs.GetInt ("skull") >= 5000) {
			Report_achievement (all_achivement_ids [52], 100, true);
		}
 
		if (PlayerPrefs.GetInt ("skeleton") >= 40) {
			Report_achievement (all_achivement_ids [20], 100, true);
		}
		if (PlayerPrefs.GetInt ("skeleton") >= 200) {
			Report_achievement (all_achivement_ids [24], 100, true);
		}
		if (PlayerPrefs.GetInt ("skeleton") >= 500) {
			Report_achievement (all_achivement_ids [32], 100, true);
		}
		if (PlayerPrefs.GetInt ("skeleton") >= 1000) {
			Report_achievement (all_achivement_ids [43], 100, true);
		}
		if (PlayerPrefs.GetInt ("skeleton") >= 5000) {
			Report_achievement (all_achivement_ids [51], 100, true);
		}

		// Boss flags unlock once their value is at least 1.
		if (PlayerPrefs.GetInt ("Golem_Boss") >= 1) {
			Report_achievement (all_achivement_ids [15], 100, true);
		}
		if (PlayerPrefs.GetInt ("Necromancer_Boss") >= 1) {
			Report_achievement (all_achivement_ids [27], 100, true);
		}
		if (PlayerPrefs.GetInt ("Spider_boss") >= 1) {
			Report_achievement (all_achivement_ids [60], 100, true);
		}
 
		// The meteor, soul and time-slow counters use tiers 1, 10, 50, 100 and 500 instead of the
		// enemy tiers 40 to 5000.
		if (PlayerPrefs.GetInt ("meteor_achivement") >= 1) {
			Report_achievement (all_achivement_ids [5], 100, true);
		}
		if (PlayerPrefs.GetInt ("meteor_achivement") >= 10) {
			Report_achievement (all_achivement_ids [21], 100, true);
		}
		if (PlayerPrefs.GetInt ("meteor_achivement") >= 50) {
			Report_achievement (all_achivement_ids [31], 100, true);
		}
		if (PlayerPrefs.GetInt ("meteor_achivement") >= 100) {
			Report_achievement (all_achivement_ids [46], 100, true);
		}
		if (PlayerPrefs.GetInt ("meteor_achivement") >= 500) {
			Report_achievement (all_achivement_ids [55], 100, true);
		}
 
 
		if (PlayerPrefs.GetInt ("soul_achivement") >= 1) {
			Report_achievement (all_achivement_ids [10], 100, true);
		}
		if (PlayerPrefs.GetInt ("soul_achivement") >= 10) {
			Report_achievement (all_achivement_ids [22], 100, true);
		}
		if (PlayerPrefs.GetInt ("soul_achivement") >= 50) {
			Report_achievement (all_achivement_ids [37], 100, true);
		}
		if (PlayerPrefs.GetInt ("soul_achivement") >= 100) {
			Report_achievement (all_achivement_ids [47], 100, true);
		}
		if (PlayerPrefs.GetInt ("soul_achivement") >= 500) {
			Report_achievement (all_achivement_ids [56], 100, true);
		}
 
		if (PlayerPrefs.GetInt ("timeslow_achivement") >= 1) {
			Report_achievement (all_achivement_ids [14], 100, true);
		}
		if (PlayerPrefs.GetInt ("timeslow_achivement") >= 10) {
			Report_achievement (all_achivement_ids [23], 100, true);
		}
		if (PlayerPrefs.GetInt ("timeslow_achivement") >= 50) {
			Report_achievement (all_achivement_ids [38], 100, true);
		}
		if (PlayerPrefs.GetInt ("timeslow_achivement") >= 100) {
			Report_achievement (all_achivement_ids [48], 100, true);
		}
		if (PlayerPrefs.GetInt ("timeslow_achivement") >= 500) {
			Report_achievement (all_achivement_ids [57], 100, true);
		}
 
		// These score tiers ignore the survival_*_not_done_yet and time_*_not_done_yet flags, so
		// they are reported again even after the mode methods have marked them.
		if (PlayerPrefs.GetInt ("highscore1") >= 1000) {
			Report_achievement (all_achivement_ids [12], 100, true);
		}
		if (PlayerPrefs.GetInt ("highscore1") >= 25000) {
			Report_achievement (all_achivement_ids [61], 100, true);
		}
 
		if (PlayerPrefs.GetInt ("highscore2") >= 1000) {
			Report_achievement (all_achivement_ids [13], 100, true);
		}
		if (PlayerPrefs.GetInt ("highscore2") >= 25000) {
			Report_achievement (all_achivement_ids [62], 100, true);
		}
	}

	//achivement goblin
	public void function_for_achivemnet_goblin(){
			// Exact == matches, so an achievement is reported only by a call made while the
			// counter sits exactly on a tier: goblin at 200 reports index 3, while 199 or 201
			// reports nothing. A counter that steps over a tier between calls, say from 198 to
			// 201, leaves that tier unreported until update_all_achivement runs. The else-if chain
			// reports at most one achievement per call.
			if (PlayerPrefs.GetInt ("goblin") == 1) {
				Report_achievement (all_achivement_ids [0], 100, true);
			} else if (PlayerPrefs.GetInt ("goblin") == 40) {
				Report_achievement (all_achivement_ids [1], 100, true);
			} else if (PlayerPrefs.GetInt ("goblin") == 200) {
				Report_achievement (all_achivement_ids [3], 100, true);
			} else if (PlayerPrefs.GetInt ("goblin") == 500) {
				Report_achievement (all_achivement_ids [7], 100, true);
			} else if (PlayerPrefs.GetInt ("goblin") == 1000) {
				Report_achievement (all_achivement_ids [16], 100, true);
			} else if (PlayerPrefs.GetInt ("goblin") == 5000) {
				Report_achievement (all_achivement_ids [39], 100, true);
			}
	}
	/// <summary>
	/// Same exact-match pattern as the goblin method, with tiers 40 to 5000 on the "Zombie" key.
	/// </summary>
	public void function_for_achivemnet_zombie(){
			if (PlayerPrefs.GetInt ("Zombie") == 40 ){
				Report_achievement (all_achivement_ids [2], 100, true);
			}else if (PlayerPrefs.GetInt ("Zombie") == 200 ){
				Report_achievement (all_achivement_ids [4], 100, true);
			}else if (PlayerPrefs.GetInt ("Zombie") == 500 ){
				Report_achievement (all_achivement_ids [8], 100, true);
			}else if (PlayerPrefs.GetInt ("Zombie") == 1000 ){
				Report_achievement (all_achivement_ids [17], 100, true);
			}else if (PlayerPrefs.GetInt ("Zombie") == 5000 ){
				Report_achievement (all_achivement_ids [40], 100, true);
			}
	}
	/// <summary>
	/// Rocks tiers 40 to 5000 map to indices 6, 9, 19, 34 and 49.
	/// </summary>
	public void function_for_achivemnet_rock(){
			if (PlayerPrefs.GetInt ("rocks") ==40 ){
				Report_achievement (all_achivement_ids [6], 100, true);
			}else if (PlayerPrefs.GetInt ("rocks") ==200 ){
				Report_achievement (all_achivement_ids [9], 100, true);
			}else if (PlayerPrefs.GetInt ("rocks") ==500 ){
				Report_achievement (all_achivement_ids [19], 100, true);
			}else if (PlayerPrefs.GetInt ("rocks") ==1000 ){
				Report_achievement (all_achivement_ids [34], 100, true);
			}else if (PlayerPrefs.GetInt ("rocks") ==5000 ){
				Report_achievement (all_achivement_ids [49], 100, true);
			}
	}
	/// <summary>
	/// Werewolf tiers use the same exact-match chain, with indices 11 to 50.
	/// </summary>
	public void function_for_achivemnet_werewolf(){
		if (PlayerPrefs.GetInt ("werewolf") == 40) {
				Report_achievement (all_achivement_ids [11], 100, true);
			}else if (PlayerPrefs.GetInt ("werewolf") == 200) {
				Report_achievement (all_achivement_ids [18], 100, true);
			}else if (PlayerPrefs.GetInt ("werewolf") == 500) {
				Report_achievement (all_achivement_ids [26], 100, true);
			}else if (PlayerPrefs.GetInt ("werewolf") == 1000) {
				Report_achievement (all_achivement_ids [41], 100, true);
			}else if (PlayerPrefs.GetInt ("werewolf") == 5000) {
				Report_achievement (all_achivement_ids [50], 100, true);
			}
	}
	/// <summary>
	/// Big spider tiers map to indices 28, 35, 44, 53 and 58.
	/// </summary>
	public void function_for_achivemnet_big_spider(){
		if (PlayerPrefs.GetInt ("big_spider") == 40) {
				Report_achievement (all_achivement_ids [28], 100, true);
			} else if (PlayerPrefs.GetInt ("big_spider") == 200) {
				Report_achievement (all_achivement_ids [35], 100, true);
			} else if (PlayerPrefs.GetInt ("big_spider") == 500) {
				Report_achievement (all_achivement_ids [44], 100, true);
			} else if (PlayerPrefs.GetInt ("big_spider") == 1000) {
				Report_achievement (all_achivement_ids [53], 100, true);
			} else if (PlayerPrefs.GetInt ("big_spider") == 5000) {
				Report_achievement (all_achivement_ids [58], 100, true);
			}
	}
	/// <summary>
	/// Small spider tiers map to indices 29, 36, 45, 54 and 59.
	/// </summary>
	public void function_for_achivemnet_small_spider(){
		if (PlayerPrefs.GetInt ("small_spider") == 40) {
				Report_achievement (all_achivement_ids [29], 100, true);
			} else if (PlayerPrefs.GetInt ("small_spider") == 200) {
				Report_achievement (all_achivement_ids [36], 100, true);
			} else if (PlayerPrefs.GetInt ("small_spider") == 500) {
				Report_achievement (all_achivement_ids [45], 100, true);
			} else if (PlayerPrefs.GetInt ("small_spider") == 1000) {
				Report_achievement (all_achivement_ids [54], 100, true);
			} else if (PlayerPrefs.GetInt ("small_spider") == 5000) {
				Report_achievement (all_achivement_ids [59], 100, true);
			}
	}
	/// <summary>
	/// Skull tiers map to indices 25, 30, 33, 42 and 52.
	/// </summary>
	public void function_for_achivemnet_skull(){
		if (PlayerPrefs.GetInt ("skull") == 40) {
				Report_achievement (all_achivement_ids [25], 100, true);
			} else if (PlayerPrefs.GetInt ("skull") == 200) {
				Report_achievement (all_achivement_ids [30], 100, true);
			} else if (PlayerPrefs.GetInt ("skull") == 500) {
				Report_achievement (all_achivement_ids [33], 100, true);
			} else if (PlayerPrefs.GetInt ("skull") == 1000) {
				Report_achievement (all_achivement_ids [42], 100, true);
			} else if (PlayerPrefs.GetInt ("skull") == 5000) {
				Report_achievement (all_achivement_ids [52], 100, true);
			}
	}
	/// <summary>
	/// Skeleton tiers map to indices 20, 24, 32, 43 and 51.
	/// </summary>
	public void function_for_achivemnet_skeleton(){
		if (PlayerPrefs.GetInt ("skeleton") == 40) {
				Report_achievement (all_achivement_ids [20], 100, true);
			} else if (PlayerPrefs.GetInt ("skeleton") == 200) {
				Report_achievement (all_achivement_ids [24], 100, true);
			} else if (PlayerPrefs.GetInt ("skeleton") == 500) {
				Report_achievement (all_achivement_ids [32], 100, true);
			} else if (PlayerPrefs.GetInt ("skeleton") == 1000) {
				Report_achievement (all_achivement_ids [43], 100, true);
			} else if (PlayerPrefs.GetInt ("skeleton") == 5000) {
				Report_achievement (all_achivement_ids [51], 100, true);
			}
	}
	//achivement for first boss
	public void function_for_achivemnet_golem(){
		// Only the value 1 reports; a flag saved as 2 or more reports nothing here, though
		// update_all_achivement would still send it.
		if (PlayerPrefs.GetInt ("Golem_Boss") == 1) {
				Report_achievement (all_achivement_ids [15], 100, true);
			}
	}
	//achivement for second boss
	public void function_for_achivemnet_necromancer(){
		// Same rule as the golem method, with index 27.
		if (PlayerPrefs.GetInt ("Necromancer_Boss") == 1) {
				Report_achievement (all_achivement_ids [27], 100, true);
			}
	}
	//achivement for third boss
	public void function_for_achivemnet_spider_boss(){
		// Same rule as the golem method, with index 60.
		if (PlayerPrefs.GetInt ("Spider_boss") == 1) {
				Report_achievement (all_achivement_ids [60], 100, true);
			}
	}
	//achivemnet for meteore
	public void function_for_achivemnet_meteor(){
		// Tiers 1, 10, 50, 100 and 500 map to indices 5, 21, 31, 46 and 55, as exact matches with
		// at most one report per call.
		if (PlayerPrefs.GetInt ("meteor_achivement") == 1) {
				Report_achievement (all_achivement_ids [5], 100, true);
			}else if (PlayerPrefs.GetInt ("meteor_achivement") == 10) {
				Report_achievement (all_achivement_ids [21], 100, true);
			}else if (PlayerPrefs.GetInt ("meteor_achivement") == 50) {
				Report_achievement (all_achivement_ids [31], 100, true);
			}else if (PlayerPrefs.GetInt ("meteor_achivement") == 100) {
				Report_achievement (all_achivement_ids [46], 100, true);
			}else if (PlayerPrefs.GetInt ("meteor_achivement") == 500) {
				Report_achievement (all_achivement_ids [55], 100, true);
			}
	}
	//achivment for soul
	public void function_for_achivemnet_soul(){
			// Same tiers as meteor, mapped to indices 10, 22, 37, 47 and 56.
			if (PlayerPrefs.GetInt ("soul_achivement") == 1) {
				Report_achievement (all_achivement_ids [10], 100, true);
			}else if (PlayerPrefs.GetInt ("soul_achivement") == 10) {
				Report_achievement (all_achivement_ids [22], 100, true);
			}else if (PlayerPrefs.GetInt ("soul_achivement") == 50) {
				Report_achievement (all_achivement_ids [37], 100, true);
			}else if (PlayerPrefs.GetInt ("soul_achivement") == 100) {
				Report_achievement (all_achivement_ids [47], 100, true);
			}else if (PlayerPrefs.GetInt ("soul_achivement") == 500) {
				Report_achievement (all_achivement_ids [56], 100, true);
			}
	}
	//achicement for timeslower
	public void function_for_achivemnet_time_slower(){
			// Same tiers as meteor, mapped to indices 14, 23, 38, 48 and 57.
			if (PlayerPrefs.GetInt ("timeslow_achivement") == 1) {
				Report_achievement (all_achivement_ids [14], 100, true);
			}else if (PlayerPrefs.GetInt ("timeslow_achivement") == 10) {
				Report_achievement (all_achivement_ids [23], 100, true);
			}else if (PlayerPrefs.GetInt ("timeslow_achivement") == 50) {
				Report_achievement (all_achivement_ids [38], 100, true);
			}else if (PlayerPrefs.GetInt ("timeslow_achivement") == 100) {
				Report_achievement (all_achivement_ids [48], 100, true);
			}else if (PlayerPrefs.GetInt ("timeslow_achivement") == 500) {
				Report_achievement (all_achivement_ids [57], 100, true);
			}
	}
	//achivement for survival mode
	public void function_for_achievement_survival_mode(){
			// Uses >= with a saved flag instead of ==, so a high score that jumps past 1000 in one
			// game still counts. The flag reads 0 when never saved, and once it is 1 this tier is
			// skipped on later calls. The two ifs are independent: highscore1 at 30000 with both
			// flags 0 reports indices 12 and 61 in one call.
			if (PlayerPrefs.GetInt ("highscore1") >= 1000 && PlayerPrefs.GetInt ("survival_1000_not_done_yet", 0) == 0) {
				Report_achievement (all_achivement_ids [12], 100, true);
				// The flag is set right after the asynchronous report is started, not in its
				// callback, so it is marked even if the upload later fails; only
				// update_all_achivement would send it again.
				PlayerPrefs.SetInt ("survival_1000_not_done_yet", 1);
			}
			if (PlayerPrefs.GetInt ("highscore1") >= 25000 && PlayerPrefs.GetInt ("survival_25000_not_done_yet", 0) == 0) {
				Report_achievement (all_achivement_ids [61], 100, true);
				PlayerPrefs.SetInt ("survival_25000_not_done_yet", 1);
			}
	}
	//achivemnet for time mode
	public void function_for_achievement_time_mode(){
		// Same flag pattern as the survival method, on highscore2 with the time_*_not_done_yet
		// keys and indices 13 and 62.
		if (PlayerPrefs.GetInt ("highscore2") >= 1000 && PlayerPrefs.GetInt ("time_1000_not_done_yet", 0) == 0) {
				Report_achievement (all_achivement_ids [13], 100, true);
				PlayerPrefs.SetInt ("time_1000_not_done_yet", 1);
			}
			if (PlayerPrefs.GetInt ("highscore2") >= 25000 && PlayerPrefs.GetInt ("time_25000_not_done_yet", 0) == 0) {
				Report_achievement (all_achivement_ids [62], 100, true);
				PlayerPrefs.SetInt ("time_25000_not_done_yet", 1);
			}
	}


	/// <summary>
	/// Reports the progress for the given id; every caller passes 100, a full unlock. The callback
	/// ignores success, so this method does not retry a failed report.
	/// </summary>
	void Report_achievement(string achivement_id,float progress,bool banner_show)
	{
		Social.ReportProgress(achivement_id, progress, success => { 
		} );
	}


	/// <summary>
	/// Unity calls this when this GameObject's collider is clicked or tapped.
	/// </summary>
	void OnMouseDown(){
		// The object's name picks the screen: "Leader_Board" starts sign-in first, and any other
		// name opens the achievements screen directly without starting sign-in.
		if (gameObject.name == "Leader_Board") {
			// Starts sign-in. The callback logs the result and then opens the leaderboards.
			Social.localUser.Authenticate (success => {
				Debug.Log (success);
				// Runs whether or not sign-in succeeded.
				Social.ShowLeaderboardUI ();
			});
		} else {
			Social.ShowAchievementsUI ();
		}
	}



}

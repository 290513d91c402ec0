/*
 * Drives a reward button whose behaviour depends on its GameObject name. A tap, when the device
 * reports network reachability, either calls start() on the Game_Center_Task for "gc" while
 * unauthenticated, or arms a one-shot grant that Update carries out on the next frame. The grant
 * stores a PlayerPrefs flag under the object's name so each button pays out once, adds 5 to
 * "brain" except for "wv", and refreshes the texts. For "wv", Update keeps stamping the current
 * time while its flag is 0; once the flag is 1 it counts down from the last stamp until 60 minutes
 * pass and the flag is cleared.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
public class More_Meat_Task : MonoBehaviour {
    public GameObject all_gets_meat;
	//to show that product is purchased
	public TextMesh[] show_text;
	//show time count ...pop up
	float time;
	bool check_add;
	public TextMesh meat_text;
	int minutes_remaining;
	int seconds_remaining;
    public GameObject game_center_object;
    public GameObject rate_popup;
    public GameObject []texts;
    bool isrewardedvideoavailable;
    /// <summary>
    /// Restores the claimed look from the PlayerPrefs flag keyed by this object's name, so a button
    /// already paid out stays hidden after a reload.
    /// </summary>
    void Start()
    {
        // The "gc" object hides itself and shows rate_popup on every start, whatever its claim
        // flag says.
        if (gameObject.name == "gc")
        {
            gameObject.SetActive(false);
            rate_popup.SetActive(true);
        }
        
        // Starting at 100 keeps the time counter in Update idle until a tap resets it to 0.
        time = 100.0f;
        check_add = false;
        string name = gameObject.name;
        if (PlayerPrefs.GetInt(name, 0) == 1)
        {
           
            all_gets_meat.SetActive(false);
            show_text[0].gameObject.SetActive(true);
            if (gameObject.name == "wv")
            {
                gameObject.GetComponent<BoxCollider2D>().enabled = false;
                show_text[1].gameObject.SetActive(true);
            }

        }
        if (gameObject.name == "gc" && Game_Center_Task.check_Authentication !=true)
        {
            game_center_object.GetComponent<Game_Center_Task>().OnMouseDown_();
        }
    }
    void Update()
	{
		if (time <= 2)
		{
			time += Time.deltaTime;
		}
		// check_add is the real gate: time stays at or above 0, so the grant runs on the first
		// frame after a tap, and for_text_changing clears check_add so it runs once.
		if (time >= 0 && check_add == true)
		{
			gameObject.GetComponent<BoxCollider2D>().enabled = true;
			for_text_changing();
		}
        if (gameObject.name == "wv")
        {
            if(PlayerPrefs.GetInt("wv", 0) == 1)
            {
                for_time_count();
                gameObject.GetComponent<BoxCollider2D>().enabled = false;
            }
            
        }
        Watch_Video_Button_Available();
	}
    private void OnMouseUp()
    {
        if (InternetStatus())
        {
            if (gameObject.name == "gc" && Game_Center_Task.check_Authentication == false)
            {
                game_center_object.GetComponent<Game_Center_Task>().start();
            }
            else
            {
                time = 0;
                check_add = true;
                gameObject.GetComponent<BoxCollider2D>().enabled = false;
            }
        }
        else
        {
            if (GameObject.FindGameObjectWithTag("connection_error") == null)
            {
                // The tag lookup keeps at most one connection error popup open at a time.
                Instantiate(Resources.Load("prefab_of_every_stage/popuop connection error"));
            }
        }
    }

    void for_time_count()
    {
        // Date and time were saved as separate strings by Watch_Video_Button_Available and are
        // recombined here into the moment the flag stopped being 0.
        DateTime video_time = DateTime.Parse(PlayerPrefs.GetString("Timeforvideo"));
        DateTime video_date = DateTime.Parse(PlayerPrefs.GetString("Dateforvideo"));
        DateTime claim_time = new DateTime(video_date.Year, video_date.Month, video_date.Day, video_time.Hour, video_time.Minute, video_time.Second, DateTimeKind.Utc);
        TimeSpan difference = DateTime.Now - claim_time;
        show_text[1].gameObject.SetActive(true);
        if ((minutes_remaining - 60 != (int)difference.TotalMinutes) && (seconds_remaining - 59 != difference.TotalSeconds))
        {
            // Example: 12 minutes 20 seconds elapsed gives 59 - 12 = 47 and 59 - 20 = 39, shown as
            // "47:39".
            minutes_remaining = 59 - (int)difference.TotalMinutes;
            // difference.Seconds is negative when the stored moment lies ahead of now; the else
            // branch then shows its absolute value.
            if (59 - difference.Seconds >= 0 && difference.Seconds >= 0)
            {
                seconds_remaining = 59 - difference.Seconds;
            }
            else
            {
                seconds_remaining = 0 - difference.Seconds;

            }
            show_text[1].text = string.Format("{0:00}:{1:00}", minutes_remaining, seconds_remaining);
        }

        // After 60 whole minutes the flag is reset to 0, so Watch_Video_Button_Available resumes
        // stamping and can re-enable the button.
        if ((int)difference.TotalMinutes >= 60)
        {
            double minus_time = (int)difference.TotalMinutes;
            while (minus_time >= 60)
            {
                minus_time = minus_time - 60;
                show_text[1].gameObject.SetActive(false);
                show_text[0].gameObject.SetActive(false);
                PlayerPrefs.SetInt("wv", 0);
            }
        }
    }
    void for_text_changing()
    {
        check_add = false;
        string name = gameObject.name;
        if (PlayerPrefs.GetInt(name, 0) == 0)
        {
            
            PlayerPrefs.SetInt(name, 1);
            if (gameObject.name != "wv")
            {
                // The default of 10 applies when "brain" was never saved, so a first claim stores
                // 15.
                PlayerPrefs.SetInt("brain", PlayerPrefs.GetInt("brain", 10) + 5);
            }
            all_gets_meat.SetActive(false);
            if (gameObject.name == "gc")
            {
                rate_popup.SetActive(true);
            }
            else
            {
                show_text[0].gameObject.SetActive(true);
            }
            meat_text.text = PlayerPrefs.GetInt("brain", 10).ToString();
        }
    }
    /// <summary>
    /// Reports only whether a carrier or local network is reachable, not whether a request would
    /// succeed.
    /// </summary>
    public static bool InternetStatus()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Keeps the previous availability value when no object tagged "admob" exists.
    /// </summary>
    private void IsRewardedVideoAvailable()
    {

        GameObject Check_is_adds_available = GameObject.FindGameObjectWithTag("admob");
        if (Check_is_adds_available != null)
        {
            isrewardedvideoavailable = Check_is_adds_available.GetComponent<GoogleMobileAdsDemoScript>().HasVideoAdsAchievement();
        
        }
    }
    /// <summary>
    /// Runs every frame; texts[0] shows when a video is available and texts[1] when it is not, and
    /// the collider is enabled only in the first case.
    /// </summary>
    private void Watch_Video_Button_Available()
    {
        IsRewardedVideoAvailable();
        if (gameObject.name == "wv")
        {
            if (PlayerPrefs.GetInt("wv", 0) == 0)
            {
                if (isrewardedvideoavailable)
                {
                    texts[0].SetActive(true);
                    texts[1].SetActive(false);
                    all_gets_meat.SetActive(true);
                    gameObject.GetComponent<BoxCollider2D>().enabled = true;
                }
                else
                {
                    texts[0].SetActive(false);
                    texts[1].SetActive(true);
                    all_gets_meat.SetActive(true);

                }
                PlayerPrefs.SetString("Timeforvideo", DateTime.Now.ToLongTimeString());
                PlayerPrefs.SetString("Dateforvideo", DateTime.Now.ToShortDateString());
            }
        }
    }
} 

/*
 * Unlocks and opens the game-mode popups. Start reads the stored last_level_complete value, where
 * a missing key reads as 0. At 5 or more, the survival button's collider is enabled and its lock
 * image hidden; at 10 or more, the time button's are too. On click, the script picks a popup
 * prefab by this object's name. It loads that prefab from Resources only when no object carries
 * any of the four popup tags, so a click is ignored while one is open.
 */
using UnityEngine;

public class Mode_lock : MonoBehaviour {
    public GameObject survival;
    public GameObject time;
    /// <summary>
    /// Index 0 is the survival lock and index 1 is the time lock; Start uses no other entries.
    /// </summary>
    public GameObject[] lock_image;

    // Use this for initialization
    void Start () {
        if(PlayerPrefs.GetInt("last_level_complete")>=5)
        {
            survival.GetComponent<Collider2D>().enabled = true;
            lock_image[0].SetActive(false);
        }
        if (PlayerPrefs.GetInt("last_level_complete") >= 10)
        {
            time.GetComponent<Collider2D>().enabled = true;
            lock_image[1].SetActive(false);
        }
    }
	
	/// <summary>
	/// Objects with any name other than the four checked here do nothing when clicked.
	/// </summary>
	void OnMouseDown () {
        if (gameObject.name == "survival")
        {
            if (GameObject.FindGameObjectWithTag("survival_popup") == null && GameObject.FindGameObjectWithTag("time_popup") == null && GameObject.FindGameObjectWithTag("war_mode") == null && GameObject.FindGameObjectWithTag("legend_mode") == null)
            {
                Instantiate(Resources.Load("prefab_of_every_stage/survival_popup"));
            }
        }
        else if (gameObject.name == "time")
        {
            if (GameObject.FindGameObjectWithTag("survival_popup") == null && GameObject.FindGameObjectWithTag("time_popup") == null && GameObject.FindGameObjectWithTag("war_mode") == null && GameObject.FindGameObjectWithTag("legend_mode") == null)
            {
                Instantiate(Resources.Load("prefab_of_every_stage/time_popup"));
            }
        }
        else if (gameObject.name == "war")
        {
            if (GameObject.FindGameObjectWithTag("survival_popup") == null && GameObject.FindGameObjectWithTag("time_popup") == null && GameObject.FindGameObjectWithTag("war_mode") == null && GameObject.FindGameObjectWithTag("legend_mode") == null)
            {
                Instantiate(Resources.Load("prefab_of_every_stage/war_mode_popup"));
            }
        }
        else if (gameObject.name == "legend")
        {
            if (GameObject.FindGameObjectWithTag("survival_popup") == null && GameObject.FindGameObjectWithTag("time_popup") == null && GameObject.FindGameObjectWithTag("war_mode") == null && GameObject.FindGameObjectWithTag("legend_mode") == null)
            {
                Instantiate(Resources.Load("prefab_of_every_stage/legend_mode_popup "));
            }
        }


    }
}

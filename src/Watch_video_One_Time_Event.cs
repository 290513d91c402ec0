/*
 * Toggles a Box object and a buy_power_box. Box is hidden only when the admob-tagged object
 * reports a rewarded video at Start. It reappears after a mouse release, and every frame in which
 * lives_calculator equals 3 plus the Upgrade_live level.
 */
using UnityEngine;


public class Watch_video_One_Time_Event : MonoBehaviour {

	public GameObject Box;
	public GameObject buy_power_box;
	bool isrewardedvideoavailable;

	void Awake()
	{
		if(PlayerPrefs.GetInt("brain",10)<3)
			buy_power_box.SetActive(true);
	}

	void Start () {
		IsRewardedVideoAvailable ();
		if (isrewardedvideoavailable) 
		{
					Box.SetActive (false);
		}
		else
		{
			Box.SetActive (true);
		}
	}
	void OnMouseUp()
	{
		Box.SetActive (true);
	}
	void Update()
	{
		
		if (3 + PlayerPrefs.GetInt ("Upgrade_live") == PlayerPrefs.GetInt ("lives_calculator")) {
			Box.SetActive (true);
			buy_power_box.SetActive (true);
		}
	}

	
	void IsRewardedVideoAvailable()
	{
		// When no object has this tag, the flag stays false and Start shows Box.
		GameObject target=GameObject.FindGameObjectWithTag("admob");
		if (target != null) {
			isrewardedvideoavailable = target.GetComponent<GoogleMobileAdsDemoScript>().HasVideoAdsAchievement ();
		}
	}



}

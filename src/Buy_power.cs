/*
 * A shop button for one power-up, chosen by the object's name: Buy_light, Buy_splash or Buy_time.
 * Start seeds the starting stock and shows the power's count in power_number[0] and the brain
 * balance in power_number[2]. A release spends 5, 10 or 15 brain to add one power, up to a cap of
 * 36. It also starts a one-second pulse of the count text, which Update drives.
 */
using UnityEngine;

public class Buy_power : MonoBehaviour {
	public TextMesh[] power_number;
	public float time_delay_for_scaling;
	private Vector3 scale;
	// Use this for initialization
	void Start () {
		// At -1 the pulse stays idle until a purchase sets the timer to 1.
		time_delay_for_scaling = -1f;
		// On a first run the missing flag reads 0, so the player gets 3 of each power and 10
		// brain. Setting the flag to 1 stops this grant from repeating.
		if(PlayerPrefs.GetInt("start_power_for_user") == 0)
		{
			PlayerPrefs.SetInt("light", 3);
			PlayerPrefs.SetInt("splash", 3);
			PlayerPrefs.SetInt("slowtime", 3);
			PlayerPrefs.SetInt("start_power_for_user", 1);
			PlayerPrefs.SetInt("brain", 10);
		}
		if(gameObject.name == "Buy_light")
		{
			power_number[0].text = PlayerPrefs.GetInt("light").ToString();
		}
		else if(gameObject.name == "Buy_splash")
		{
			power_number[0].text = PlayerPrefs.GetInt("splash").ToString();
		}
		else if(gameObject.name == "Buy_time")
		{
			power_number[0].text = PlayerPrefs.GetInt("slowtime").ToString();
		}
		power_number[2].text = PlayerPrefs.GetInt("brain").ToString();
	}
	// Update is called once per frame
	void Update () {
		time_delay_for_scaling -= Time.deltaTime;
		// The pulse lasts while the timer stays at or above 0, which is one second. It grows
		// during the first 0.2 seconds, with the timer at 0.8 or more and the scale capped near
		// 3.5, then shrinks back.
		if(time_delay_for_scaling >= 0)
		{
			if(time_delay_for_scaling >= 0.8 && power_number[0].transform.localScale.x <= 3.5f && power_number[0].transform.localScale.y <= 3.5f)
			{
				scale = new Vector3(0.3f, 0.3f, 0);
				// Each frame adds a Lerp from 0.3 toward the current scale. At scale 1 and 60 fps,
				// t is 0.02 and x and y grow by 0.3 + 0.7 × 0.02 = 0.314.
				power_number[0].transform.localScale += Vector3.Lerp(scale,power_number[0].transform.localScale, Time.deltaTime*1.2f);
			}
			else
			{
				if(power_number[0].transform.localScale.x >= 1)
				{
					if(power_number[0].transform.localScale.y >= 1)
					{
						scale = new Vector3(0.3f, 0.3f, 0);
						power_number[0].transform.localScale -= Vector3.Lerp(scale,power_number[0].transform.localScale, Time.deltaTime*1.2f);
						if(power_number[0].transform.localScale.x <= 1)
						{
							if(power_number[0].transform.localScale.y <= 1)
							{
								// The scale snaps to exactly 1 once shrinking passes it, so the
								// text ends at its normal size.
								power_number[0].transform.localScale = new Vector2(1f, 1f);
							}
						}
					}
				}
			}
		}
	}
	void OnMouseUp()
	{
		// "brain - 5 > -1" requires at least 5. With exactly 5 the purchase goes through and
		// leaves 0.
		if(gameObject.name == "Buy_light" && PlayerPrefs.GetInt("brain")-5 > -1)
		{
			// At 35 one more purchase is allowed, reaching 36. At 36 the press does nothing, and
			// no other branch runs.
			if(PlayerPrefs.GetInt("light") < 36)
			{
				// The label is set from the same arithmetic as the saved value, so the display and
				// the stored value agree.
				power_number[2].text = (PlayerPrefs.GetInt("brain")-5).ToString();
				PlayerPrefs.SetInt("brain", PlayerPrefs.GetInt("brain",10)-5);
				power_number[0].text = (PlayerPrefs.GetInt("light")+1).ToString();
				PlayerPrefs.SetInt("light", PlayerPrefs.GetInt("light")+1);
				time_delay_for_scaling = 1f;
				power_number[0].transform.localScale = new Vector2(1f, 1f);
			}
		}
		else if(gameObject.name == "Buy_splash" && PlayerPrefs.GetInt("brain")-10 > -1)
		{
			if(PlayerPrefs.GetInt("splash") < 36)
			{
				power_number[2].text = (PlayerPrefs.GetInt("brain")-10).ToString();
				PlayerPrefs.SetInt("brain", PlayerPrefs.GetInt("brain",10)-10);
				power_number[0].text = (PlayerPrefs.GetInt("splash")+1).ToString();
				PlayerPrefs.SetInt("splash", PlayerPrefs.GetInt("splash")+1);
				time_delay_for_scaling = 1f;
				power_number[0].transform.localScale = new Vector2(1f, 1f);
			}
		}
		else if(gameObject.name == "Buy_time" && PlayerPrefs.GetInt("brain")-15 > -1)
		{
			if(PlayerPrefs.GetInt("slowtime") < 36)
			{
				power_number[2].text = (PlayerPrefs.GetInt("brain")-15).ToString();
				PlayerPrefs.SetInt("brain", PlayerPrefs.GetInt("brain")-15);
				power_number[0].text = (PlayerPrefs.GetInt("slowtime")+1).ToString();
				PlayerPrefs.SetInt("slowtime", PlayerPrefs.GetInt("slowtime")+1);
				time_delay_for_scaling = 1f;
				power_number[0].transform.localScale = new Vector2(1f, 1f);
			}
		}
	}
}

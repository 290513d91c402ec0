using UnityEngine;

/// <summary>
/// The meteor's strike: for half a second it is tagged "power1", so monsters under it die.
/// </summary>
public class meteor_power : MonoBehaviour {

	float time_for_strike;

	// Update is called once per frame
	void Update () {
		if(time_for_strike > 0)
		{
			time_for_strike -= Time.deltaTime;
			if(time_for_strike <= 0)
			{
				gameObject.tag = "Untagged";
			}
		}
	}

	public void OnMouseDown_ ()
	{
		gameObject.tag = "power1";
		time_for_strike = 0.5f;
		PlayerPrefs.SetInt("meteor_achivement", PlayerPrefs.GetInt("meteor_achivement") + 1);
		GameObject.FindGameObjectWithTag("android_achievement").GetComponent<for_Android_Achievement>().function_for_achivemnet_meteor();
	}
}

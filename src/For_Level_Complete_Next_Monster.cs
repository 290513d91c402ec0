/*
 * Lets the object's animation play only the first time the current scene loads. A PlayerPrefs flag
 * keyed by the scene name records the first load. Later loads destroy the object, and scene index
 * 63 always does.
 */
using UnityEngine;

public class For_Level_Complete_Next_Monster : MonoBehaviour {
	private int one_Time_Open;
	// Use this for initialization
	void Awake () {
		if(PlayerPrefs.GetInt(string.Empty+Application.loadedLevelName+string.Empty+one_Time_Open) == 1)
		{
			Destroy(gameObject);
		}
		else
		{
			PlayerPrefs.SetInt(string.Empty+Application.loadedLevelName+string.Empty+one_Time_Open, 1);
			if(Application.loadedLevel == 63)
			{
				Destroy(gameObject);
			}
			else
			{
				gameObject.GetComponent<Animation_objects>().enabled = true;
			}
		}
	}
}

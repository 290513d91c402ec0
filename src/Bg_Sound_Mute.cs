/*
 * Enables the background music AudioSource only while "music" is 0, where a missing key counts as
 * 0. It rechecks every frame, so a change made elsewhere applies at once.
 */
using UnityEngine;

public class Bg_Sound_Mute : MonoBehaviour {
	public Bg_Sound_Mute()
	{

	}
	// Use this for initialization
	void Awake () {
		// Moves the object to the scene root.
		transform.parent = null;
		if(PlayerPrefs.GetInt("music") == 0)
		{
			gameObject.GetComponent<AudioSource>().enabled = true;
		}
		else
		{
			gameObject.GetComponent<AudioSource>().enabled = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(PlayerPrefs.GetInt("music") == 0)
		{
			gameObject.GetComponent<AudioSource>().enabled = true;
		}
		else
		{
			gameObject.GetComponent<AudioSource>().enabled = false;
		}
	}
}

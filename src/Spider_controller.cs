/*
 * Counts damaged eyes in the static demage_eye, shared by all instances; at 6 the core is shown
 * and the count moves to 7 so this happens once. repair_eye resets each eye and the core
 * animation, hides the core and clears the count.
 */
using UnityEngine;

public class Spider_controller : MonoBehaviour {

	public GameObject[] eyes;
	public static int demage_eye;

	public GameObject core;

	// Use this for initialization
	void Start () {
		demage_eye = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if(demage_eye == 6)
		{
			core_appear();
			demage_eye = 7;
		}
	}

	public void repair_eye()
	{
		for(int s=0;s<eyes.Length;++s)
		{
			eyes[s].GetComponent<spider_eyes>().character_state_change();
		}

				if (core.GetComponent<Spider_Boos_Core> () != null) {
					core.GetComponent<Spider_Boos_Core> ().character_state_change ();
				}
		core.GetComponent<Renderer>().enabled = false;
		core.GetComponent<Collider2D>().enabled = false;

		demage_eye = 0;
	}

	void core_appear()
	{
		core.GetComponent<Renderer>().enabled = true;
		core.GetComponent<Collider2D>().enabled = true;
	}
}

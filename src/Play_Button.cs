using UnityEngine;

public class Play_Button  : MonoBehaviour {

	// Use this for initialization
	void  Start ()
	{
				// Spawns the play prefab once, when this object starts.
				Instantiate (Resources.Load ("prefab_of_every_stage/play"));
				
		}
}

using UnityEngine;

public class Buttons_Positioning_task : MonoBehaviour {
	public Vector3 newposition;
	// Use this for initialization
	void Awake () {
	
		// Set in Awake so the scene position is replaced before any Start runs.
		gameObject.transform.position = newposition;
	}

}

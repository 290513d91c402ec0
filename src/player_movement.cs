using UnityEngine;

public class player_movement : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Removes only this component on start, leaving its object in place.
		Destroy (this);

	}
	

}

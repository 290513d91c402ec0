using UnityEngine;

public class game_over_scripr_level : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Removes the object named "level" when this component starts.
		Destroy (GameObject.Find ("level"));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

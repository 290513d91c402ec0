using UnityEngine;

public class Instruction_Moving : MonoBehaviour {

	Vector2 endMarker ;
	// Use this for initialization
	void Start () {

		endMarker = new Vector2(0,15);
	}
	
	// Update is called once per frame
	void Update () {


		// Moves about 2% of the remaining distance per second toward (0, 15), slowing as it nears.
		// z becomes 0 because endMarker is a Vector2.
		transform.position = Vector3.Lerp (gameObject.transform.position, endMarker, Time.deltaTime * 0.02f);
	}
}

using UnityEngine;

/// <summary>
/// Moves a walking monster's root down by speed each second; once the round is lost it walks
/// back up.
/// </summary>
public class skeleton_speed : MonoBehaviour {

	public float speed;

	// Update is called once per frame
	void Update () {
		if(main_handler.game_state == -10)
		{
			transform.Translate(-Vector3.down * Time.deltaTime * speed);
		}
		else
		{
			transform.Translate(Vector3.down * Time.deltaTime * speed);
		}
	}
}

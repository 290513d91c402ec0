using UnityEngine;

/// <summary>
/// One of the spider boss's six eyes. A tap closes it and counts it in Spider_controller.
/// </summary>
public class spider_eyes : MonoBehaviour {

	public Sprite[] eye;
	public float sprite_speed;
	float time_count;
	int index;

	// Update is called once per frame
	void Update () {
		time_count += Time.deltaTime;
		if(time_count > sprite_speed)
		{
			GetComponent<SpriteRenderer>().sprite = eye[index];
			if(index > eye.Length-2)
			{
				index = 0;
			}
			else
			{
				index++;
			}
			time_count = 0;
		}
	}

	public void OnMouseDown_ ()
	{
		GetComponent<Renderer>().enabled = false;
		GetComponent<Collider2D>().enabled = false;
		Spider_controller.demage_eye++;
	}

	/// <summary>
	/// Rewinds the animation to its first frame.
	/// </summary>
	public void character_state_change()
	{
		index = 0;
		time_count = 0;
		GetComponent<SpriteRenderer>().sprite = eye[0];
	}
}

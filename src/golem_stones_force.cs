/*
 * Lets a thrown stone fall for time_stop seconds, then removes its Rigidbody2D so it freezes in
 * place. After twice time_stop it lowers alpha by deltaTime each frame and vanishes about one
 * second later. A stone below y -7 is destroyed at once.
 */
using UnityEngine;

public class golem_stones_force : MonoBehaviour {

	public float speed;

	Vector2 jumpForce;
	int random_number;

	public float time_for_stop_rock ;
	public float time_stop;

	float rock_transparency;
	// Use this for initialization
	void Start () {
		rock_transparency = 1f;
		time_for_stop_rock = 0;
	}
	
	// Update is called once per frame
	void Update () {
		time_for_stop_rock += Time.deltaTime;
		if(time_for_stop_rock >= time_stop)
		{
			Destroy(GetComponent<Rigidbody2D>());
		}
		if(this.gameObject.transform.position.y <-7f)
		{
			Destroy (this.gameObject);
		}
		
		if(time_for_stop_rock >= time_stop*2f)
		{
			rock_transparency -= Time.deltaTime;
			GetComponent<Renderer>().material.color = new Vector4(GetComponent<Renderer>().material.color.r, GetComponent<Renderer>().material.color.g, GetComponent<Renderer>().material.color.b, rock_transparency);
			if(rock_transparency <= 0f)
			{
				Destroy(this.gameObject);
			}
		}
	}
}

/*
 * Moves the object toward position every frame. For down_to_up objects, once the object is within
 * 0.1 units it asks the object tagged admob to show its game-over ad, exactly once.
 */
using UnityEngine;

public class Animation_objects : MonoBehaviour {

	// Use this for initialization
	public bool Up_to_down, down_to_up;
	public Vector2 position;
	public Vector2 start_position;
	private bool adsshow;
	private float time;
	private float speed;
	void Start () 
	{
		time = 0;
		speed = 8;
		adsshow = false;
		start_position = new Vector2(gameObject.transform.position.x, gameObject.transform.position.y);
	}
	
	// Update is called once per frame
	void Update () 
	{
		time += Time.deltaTime;
		// The Lerp factor is the accumulated time. It grows each frame and is clamped at 1, so
		// after one second the object sits exactly on position.
		transform.position = Vector3.Lerp(transform.position, position, time);
		if(down_to_up && !adsshow)
		{
			if(Vector3.Distance(transform.position, position) <= 0.1f)
			{
				ShowAds();
				adsshow = true;
			}
		}
	}
	void ShowAds()
	{
		GameObject admob = GameObject.FindGameObjectWithTag("admob");
		if(admob != null)
		{
			admob.SendMessage("ShowAdsGameOver");
		}
	}
}

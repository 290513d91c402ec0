using UnityEngine;

/// <summary>
/// Slides the level pages one page at a time for the left_or_right arrows, from the first page to
/// the last.
/// </summary>
public class level_slider : MonoBehaviour {

	public Transform pages;
	public float page_width;
	public int page_count;
	int page;
	float speed;
	Vector3 startMarker, endMarker;

	// Use this for initialization
	void Start () {
		speed = 1;
		startMarker = pages.localPosition;
		endMarker = pages.localPosition;
	}

	// Update is called once per frame
	void Update () {
		speed += Time.deltaTime;
		pages.localPosition = Vector3.Lerp(startMarker, endMarker, speed);
	}

	/// <summary>
	/// 1 moves the pages one page to the left, 2 one page back.
	/// </summary>
	public void slide_state(int state)
	{
		if(state == 1 && page < page_count - 1)
		{
			page++;
		}
		else if(state == 2 && page > 0)
		{
			page--;
		}
		else
		{
			return;
		}
		speed = 0;
		startMarker = pages.localPosition;
		endMarker = new Vector3(-page * page_width, startMarker.y, startMarker.z);
	}
}

using UnityEngine;

public class left_or_right : MonoBehaviour
{

	// Use this for initialization
	void Start()
	{
		
	}
	
	// Update is called once per frame
	void Update()
	{
	}

	void OnMouseUp()
	{
		// The button's behaviour depends on its GameObject name; "right" passes 1 and "left"
		// passes 2 to the parent level_slider.
		if (this.gameObject.name == "right") 
		{
            this.GetComponentInParent<level_slider>().slide_state(1);
		}
		if (this.gameObject.name == "left") 
		{
            this.GetComponentInParent<level_slider>().slide_state(2);
        }   
	}
}

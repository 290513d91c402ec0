/*
 * Switches between two panels: the object named "free meat" shows free_meat and hides buy_meat,
 * and any other name does the reverse.
 */
using UnityEngine;

public class Buy_Free_Meat : MonoBehaviour {
	public GameObject free_meat, buy_meat;

	// Use this for initialization
	void Start () {
	
	}
	void OnMouseUp()
	{
		if(gameObject.name == "free meat")
		{
			buy_meat.SetActive(false);
			free_meat.SetActive(true);
		}
		else
		{
			free_meat.SetActive(false);
			buy_meat.SetActive(true);
		}
	
	}
}

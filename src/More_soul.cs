/*
 * Switches shop pages: tapping the object named "more_meat" or "upgrade" hides both buttons and
 * the first page, then shows the second or third page. The escape key, polled each frame, restores
 * the first page and its buttons.
 */
using UnityEngine;

public class More_soul : MonoBehaviour {
	//PAGES
	public GameObject firs_page;
	public GameObject second_page;
	public GameObject third_page;

	//button
	public GameObject upgrade_button;
	public GameObject more_meat_button;
	public GameObject[] play_screen_enable;
	public GameObject []shop_game_object;
	private void OnMouseUp()
	{
		//More Meat button id
		if (gameObject.name == "more_meat")
		{
			more_meat_button.SetActive(false);
			upgrade_button.SetActive(false);
			firs_page.SetActive(false);
			second_page.SetActive(true);
		}
		//upgrade page
		else if (gameObject.name == "upgrade")
		{
			more_meat_button.SetActive(false);
			upgrade_button.SetActive(false);
			firs_page.SetActive(false);
			third_page.SetActive(true);
		}
	}

	void Update () {
		// Escape resets both sub-pages unconditionally, so it returns to the first page from
		// whichever one is open.
		if(Input.GetKeyDown("escape"))
		{
			//first page
			more_meat_button.SetActive(true);
			upgrade_button.SetActive(true);
			//second_page
			second_page.SetActive(false);
			//3rd page
			third_page.SetActive(false);
			firs_page.SetActive(true);
		}
	}
}

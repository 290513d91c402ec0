/*
 * On release, if the main screen is showing, it leaves: it loads scene index 3 from any scene
 * above index 2, or else hides the completion popup and shows the main-menu screen. Otherwise it
 * closes the meat and upgrade panels and restores the main screen and both buttons.
 */
using UnityEngine;

public class Back_Button_Only : MonoBehaviour {
	public GameObject Main_screen;
	public GameObject More_meat;
	public GameObject Upgrade;
	public GameObject Button_meat;
	public GameObject Button_upgrade;
	public GameObject Complete_popup;
	public GameObject Main_screen_of_main_menu;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnMouseUp()
	{
		if(Main_screen.activeSelf == true)
		{
			if(Application.loadedLevel > 2)
			{
				Application.LoadLevel(3);
			}
			else
			{
				Complete_popup.SetActive(false);
				Main_screen_of_main_menu.SetActive(true);
			}
		}
		else
		{
			More_meat.SetActive(false);
			Upgrade.SetActive(false);
			Main_screen.SetActive(true);
			Button_upgrade.SetActive(true);
			Button_meat.SetActive(true);
		}
	}
}

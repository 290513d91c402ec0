/*
 * Handles going back, chosen by scene index. Escape on scene 1 swaps the two play-screen objects.
 * A mouse release shows the loading screen and loads the parent scene asynchronously.
 */
using UnityEngine;
using System.Collections;

public class Back_Button : MonoBehaviour {
	public GameObject[] play_screen_enable;
	public	GameObject loading_screen;
	private string levelName;
	private AsyncOperation async;
	private bool StartCoroutine_check = true;

	// Use this for initialization
	void Start () {
		StartCoroutine_check = true;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown ("escape") ) {
			if(Application.loadedLevel == 1)
			{
				play_screen_enable[0].SetActive(false);
				play_screen_enable[1].SetActive(true);
			}
		}
	}
	void OnMouseUp()
	{
		if(Application.loadedLevel == 2)
		{
			loading_screen.GetComponent<Renderer>().enabled = true;
			levelName = "playgame";
			StartLoading();
		}
		// The index ranges do not overlap, so at most one load is requested per release. Index 2
		// goes to "playgame", 3, 64 and 65 go to "selcet_play_type", and 4 to 63 go to
		// "level_scene".
		if(Application.loadedLevel == 3 || Application.loadedLevel == 64 || Application.loadedLevel == 65)
		{
			loading_screen.GetComponent<Renderer>().enabled = true;
			levelName = "selcet_play_type";
			StartLoading();
		}
		if(Application.loadedLevel >= 4 && Application.loadedLevel <= 63)
		{
			loading_screen.GetComponent<Renderer>().enabled = true;
			levelName = "level_scene";
			StartLoading();
		}
	}
	public void StartLoading()
	{
		// The flag lets only the first request start a load, so repeated clicks cannot start a
		// second one.
		if(StartCoroutine_check)
		{
			StartCoroutine_check = false;
			StartCoroutine(Load());
		}
	}

	IEnumerator Load()
	{
		async = Application.LoadLevelAsync(levelName);
		// The scene is held back from activating until SwitchScene sets the flag again after the
		// yield.
		async.allowSceneActivation = false;

		yield return async.isDone;
		SwitchScene();
	}
	
	void SwitchScene()
	{
		if(async != null)
		{
			async.allowSceneActivation = true;
		}
	}
}

/*
 * Fades this object's alpha from 1 to 0 over about a second, beginning one second after Awake,
 * then loads scene index 1. StartLoading, at most once, begins an async load of "playgame" whose
 * activation SwitchScene later releases.
 */
using UnityEngine;
using System.Collections;

public class for_transparency_of_menu : MonoBehaviour {
	private float count;
	private float transparency_;
	AsyncOperation async = null;
	bool StartCoroutine_check = true;
	string levelName ;
	void Awake(){
		count = 0;
		transparency_ = 1f;
	  	PlayerPrefs.SetInt ("level", 1);
	}

	void Update () {
		Time.timeScale = 1;
		count += Time.deltaTime;

		if (count > 1) {
			transparency_ -= Time.deltaTime;
			gameObject.GetComponent<Renderer> ().material.color = new Vector4 (gameObject.GetComponent<Renderer> ().material.color.r, gameObject.GetComponent<Renderer> ().material.color.g, gameObject.GetComponent<Renderer> ().material.color.b, transparency_);
		}

		if (transparency_ <= 0.01f) {
			Application.LoadLevel (1);
		}

		
	}
	public void StartLoading(){
		if (StartCoroutine_check) {
			StartCoroutine_check = false;
			levelName = "playgame";

			StartCoroutine (Load ());
		}
	}
	IEnumerator Load(){
		async = Application.LoadLevelAsync (levelName);
		async.allowSceneActivation = false;
		// Yielding a bool waits only one frame, not for the load to finish.
		yield return (async.isDone);
		SwitchScene ();
	}
	void SwitchScene(){
		if (async != null) {
			async.allowSceneActivation = true;
		}
	}

}

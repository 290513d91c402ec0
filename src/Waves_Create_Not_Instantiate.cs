/*
 * Runs a level's waves by activating pre-placed wave objects rather than spawning them. wave_state
 * 1 waits until no object is tagged wave_start, 5 launches the next wave, 6 waits for the launched
 * wave's wave_start to appear, and -10 ends the run after the level-complete popup. The last slot
 * is always the final wave, and each launch slides the monster marker down.
 */
using UnityEngine;
using System.Collections;

public class Waves_Create_Not_Instantiate : MonoBehaviour {

	public GameObject[] waves_prefab;

	public int wave_state;
	public int wave_count;

	public GameObject monster;

	float monster_distance ;
	int array_index;

	float speed;
	Vector3 new_position;

	GameObject wave_object;
	// Use this for initialization
	void Start () {

		main_handler.on_application_pause = 0;

		wave_state = 1;
		wave_count = 0;
		// With 4 wave objects each launch lowers the marker 0.4, 1.6 over the whole level.
		monster_distance = 1.6f/waves_prefab.Length;
		monster = GameObject.Find("monster_count");
		speed = 0;
		new_position.x = monster.transform.position.x;
		new_position.y = monster.transform.position.y;
		new_position.z = monster.transform.position.z;
	}
	/// <summary>
	/// pauseStatus is not read, so this runs on both pausing and resuming whenever
	/// on_application_pause is 1.
	/// </summary>
	void OnApplicationPause(bool pauseStatus)
	{
		if(main_handler.on_application_pause == 1)
		{
			GameObject.FindGameObjectWithTag("main_handler").GetComponent<main_handler>().pause();
		}
	}
	// Update is called once per frame
	void Update () {
		if(main_handler.popup_state == 2 )
		{
			Destroy(this.gameObject);
		}
		if(main_handler.game_state == 1)
		{
			wave_state = 1;
			main_handler.game_state = 0;
		}
		if(wave_state == 5)
		{
			Instantiate_waves();
		}
		if(wave_state == 1)
		{
			Is_wave_end();
		}
		if(wave_state == 6)
		{
			if(GameObject.FindWithTag("wave_start") != null)
			{
				wave_state = 1;
			}
		}
		speed += Time.deltaTime;
		// speed restarts at 0 on each launch, so t = speed × 0.41 reaches 1 after about 2.4
		// seconds and the marker settles on new_position.
		monster.transform.position = Vector3.Lerp(monster.transform.position, new_position, speed*0.41f);
	}
	void Instantiate_waves()
	{
		wave_state = 6;
		new_position.x = monster.transform.position.x;
		new_position.y = monster.transform.position.y - monster_distance;
		new_position.z = monster.transform.position.z;
		speed = 0;
		// Integer Random.Range excludes its upper bound, so this draws from 0 to Length-2 and
		// never picks the final wave.
		array_index = Random.Range(0,waves_prefab.Length-1);
		if(wave_count != waves_prefab.Length-1)
		{
			StartCoroutine(show_random_wave());

		}
		else
		{
			StartCoroutine(show_final_wave());
		}
		wave_count ++;
	}
	void Is_wave_end()
	{
		if((GameObject.FindWithTag("wave_start") == null)&&(wave_count<waves_prefab.Length))
		{
			wave_state = 5;
			// Before the last wave is launched the final_wave object is enabled and shown.
			if(wave_count == waves_prefab.Length-1)
			{
				GameObject.FindWithTag("final_wave").GetComponent<final_wave>().enabled = true;
				GameObject.FindWithTag("final_wave").GetComponent<Renderer>().enabled = true;
			}
		}
		else if((wave_count ==waves_prefab.Length)&&(GameObject.FindWithTag("wave_start") == null))
		{
			StartCoroutine(level_complete());
		}
	}
	void send_message_for_level_complete()
	{
	}
	IEnumerator show_final_wave()
	{
		yield return new WaitForSeconds(2);
		Destroy (wave_object);
		waves_prefab[waves_prefab.Length-1].transform.position = this.transform.position;
		waves_prefab[waves_prefab.Length-1].SetActive(true);
	}
	IEnumerator show_random_wave()
	{
		yield return new WaitForSeconds(0.7f);
		Destroy (wave_object);
		while(waves_prefab[array_index] == null )
		{
			array_index = Random.Range(0,waves_prefab.Length-1);
		}

		Destroy (wave_object);
		waves_prefab[array_index].transform.position = this.transform.position;
		waves_prefab[array_index].SetActive(true);
		// Nulling the used slot makes the loop above redraw, so each random wave plays at most
		// once.
		waves_prefab[array_index] = null;
	
	}
	IEnumerator level_complete()
	{
		yield return new WaitForSeconds(1.5f);

		if((GameObject.FindGameObjectWithTag ("game_over") == null)&&(GameObject.FindGameObjectWithTag ("level_complete") == null))
		{
			main_handler.popup_state = 1;
			wave_state=-10;
			GameObject.FindWithTag("main_handler").GetComponent<main_handler>().time_for_opening_popup();
		}
	}
}

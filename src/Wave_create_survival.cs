using UnityEngine;

/// <summary>
/// Endless waves for the survival and time modes: a random copy of a wave template each time the
/// last one is cleared, until the round ends. rotation_state_of_Wave is 1 while a wave runs, 5
/// while one is made, 6 until it shows and -10 once stopped.
/// </summary>
public class Wave_create_survival : MonoBehaviour {

	public GameObject[] waves_prefab;
	public static int rotation_state_of_Wave;
	float time_for_wave;

	// Use this for initialization
	void Start () {
		rotation_state_of_Wave = 1;
	}

	// Update is called once per frame
	void Update () {
		if(main_handler.game_state == -10 || main_handler.popup_state == 2 || main_handler.popup_state == 3)
		{
			rotation_state_of_Wave = -10;
		}
		if(rotation_state_of_Wave == 1 && GameObject.FindWithTag("wave_start") == null)
		{
			rotation_state_of_Wave = 5;
			time_for_wave = 0.7f;
		}
		if(rotation_state_of_Wave == 5)
		{
			time_for_wave -= Time.deltaTime;
			if(time_for_wave <= 0)
			{
				GameObject wave = Instantiate(waves_prefab[Random.Range(0, waves_prefab.Length)], transform.position, Quaternion.identity) as GameObject;
				wave.SetActive(true);
				rotation_state_of_Wave = 6;
			}
		}
		if(rotation_state_of_Wave == 6 && GameObject.FindWithTag("wave_start") != null)
		{
			rotation_state_of_Wave = 1;
		}
	}
}

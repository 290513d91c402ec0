using UnityEngine;

public class level_play_button : MonoBehaviour
{
	//to prevent some script from working before the level really starts
	public GameObject main_handler;
	//in order to find a specific gameobject
	public GameObject level;
    public GameObject Play_prefab;
    public GameObject loading_screen;
	//main back_ground
	GameObject back_ground;
	float time;
	// Use this for initialization
	void Awake ()
    {
        back_ground = Instantiate(Resources.Load("prefab_of_every_stage/back_ground1")) as GameObject;
        main_handler=GameObject.FindGameObjectWithTag("main_handler");
        level = GameObject.Find ("level");
        // Starting at 5 keeps the enable window closed until a play click resets time to zero.
        time = 5;

    }

	// Update is called once per frame
	void Update ()
	{
		//if loading finished, enable some necessary scripts
		time += Time.deltaTime;
		// This window runs every frame for roughly 3.8 seconds, repeating the enables; the 0.2
		// second delay lets the loading screen show first.
		if (time > 0.2f && time < 4f) 
		{
            main_handler.GetComponent<main_handler>().enabled = true;
			//if level 64 and 65, classic codes are replaced by wave_create_survival
			if (Application.loadedLevel != 64 && Application.loadedLevel != 65) 
			{
				level.GetComponent<Waves_Create_Not_Instantiate> ().enabled = true;
			}
			else 
			{
				level.GetComponent<Wave_create_survival> ().enabled = true;
			}
			//open back_ground, destroy play_prefab
			back_ground.SetActive (true);
            Destroy(Play_prefab);
		}
		
	}

	void OnMouseUp()
	{
        // The "(Clone)" name covers a play button created with Instantiate.
        if (this.gameObject.name == "play" || this.gameObject.name == "play(Clone)") 
		{
			//play the loading screen and update the time to zero
            loading_screen.GetComponent<Renderer>().enabled=true;
            loading_screen.GetComponent<Collider2D>().enabled=true;
			// Resetting time here opens the 0.2 to 4 second window in Update.
			time = 0;
		}
	}
}

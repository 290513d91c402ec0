/*
 * Builds a level button from its object name. It spawns a star and a number label as children,
 * then locks, unlocks or highlights the level based on saved progress.
 */
using UnityEngine;

public class Star_instantiater : MonoBehaviour {


	GameObject star_obj,level_,lock_image;

	int level_number , index_of_live ;

	// Use this for initialization
	void Start () {
		index_of_live =2;
	star_obj = Instantiate (Resources.Load("prefab/Star"),
                                 new Vector3(gameObject.transform.position.x ,gameObject.transform.position.y -0.465f,  - 2),
	                                    Quaternion.identity) as GameObject;
		star_obj.transform.parent = gameObject.transform ;


		level_ = Instantiate (Resources.Load("prefab/level_number"),
		                                        new Vector3(gameObject.transform.position.x ,gameObject.transform.position.y -0.15f,  - 2),
		                                        Quaternion.identity) as GameObject;
		level_.transform.parent =gameObject.transform;
		level_.GetComponentInChildren< TextMesh>().text =gameObject.name;


		level_number = int.Parse(gameObject.name);
		// Missing keys read as 0. Example with last_level_complete at 4: level 5 is enabled and
		// blinks, level 3 is enabled, and level 7 gets a lock. A level whose key ending in 2 is
		// set skips this branch and is not enabled here.
		if(PlayerPrefs.GetInt(""+level_number+""+index_of_live)!=1){
			if(PlayerPrefs.GetInt("last_level_complete")+1<level_number){
			lock_image = Instantiate (Resources.Load("prefab/lock_image"),
		                                 new Vector3(gameObject.transform.position.x ,gameObject.transform.position.y  ,  - 5),
			                                    Quaternion.identity) as GameObject;
			lock_image.transform.parent =gameObject.transform;}
			else {
				gameObject.GetComponent<BoxCollider2D>().enabled=true;
				}
			
			}
		
		if(PlayerPrefs.GetInt("last_level_complete")+1 ==level_number){
			
			gameObject.AddComponent<New_Level_Unlocke_Blinking>();
			
			}
		}

}

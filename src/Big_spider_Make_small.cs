using UnityEngine;

public class Big_spider_Make_small : MonoBehaviour {


	public Transform[] child_create;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
		// Once the tag changes from wave_start, one random child spawns 0.3 below. Removing the
		// script afterwards makes this happen only once.
		if(gameObject.tag!="wave_start")
		{
			
			Instantiate (child_create[Random.Range(0,child_create.Length)],new Vector3 (gameObject.transform.position.x,gameObject.transform.position.y-0.3f,0),Quaternion.identity);
			
			Destroy(this);
		}
	}


}

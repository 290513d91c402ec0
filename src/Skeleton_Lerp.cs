/*
 * Eases the object toward endMarker, each frame covering speed × deltaTime of the remaining
 * distance.
 */
using UnityEngine;

public class Skeleton_Lerp : MonoBehaviour {
	
	public Vector3 endMarker;
	public Vector3 startMarker;
	public float time_for_delete_this;
	public float speed;
	
	float time;
	// Use this for initialization
	void Start () {
		startMarker = new Vector3(0,2.5f,this.gameObject.transform.position.z);
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = Vector3.Lerp(this.gameObject.transform.position,endMarker,speed*Time.deltaTime);
		time+=Time.deltaTime;
		if(time>=time_for_delete_this)
		{
			// Removes only this component, so the object stays where it stopped.
			Destroy(this);
		}
	}
}

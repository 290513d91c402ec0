/*
 * Leaves the color alone for half a second, then sets alpha to the remaining time so it fades from
 * 1 to 0 over one second and is destroyed.
 */
using UnityEngine;

public class Transparency_Only : MonoBehaviour {
	
	float time;
	// Use this for initialization
	void Start () {
		time = 1.5f;
	}
	
	// Update is called once per frame
	void Update () {
		time-=Time.deltaTime;
		if(time <=1f)
		{
			this.gameObject.GetComponent<Renderer>().material.color = new Vector4(this.gameObject.GetComponent<Renderer>().material.color.r, this.gameObject.GetComponent<Renderer>().material.color.g, this.gameObject.GetComponent<Renderer>().material.color.b, time);
		}
		if(time<=0)
		{
			Destroy(this.gameObject);
		}
	}
}

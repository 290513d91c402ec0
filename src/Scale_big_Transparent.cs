/*
 * Shrinks and fades the object each frame. Alpha drops 0.2 per second from 1, and the scale loses
 * about 0.05 plus a small share of itself. Once x or y goes negative, the object destroys itself.
 */
using UnityEngine;

public class Scale_big_Transparent : MonoBehaviour {

	private Vector3 newScaleVec;
private float trasparency ;
	// Use this for initialization
	void Start () {
trasparency = 1;
		
	}
	
	// Update is called once per frame
	void Update () {
		trasparency  -= (Time.deltaTime*0.2f);
		if(gameObject.transform.localScale.y >=0 && gameObject.transform.localScale.x >=0){

		
		newScaleVec = new Vector3(0.05f , 0.05f , 0f);
		gameObject.transform.localScale-=Vector3.Lerp(newScaleVec, gameObject.transform.localScale,Time.deltaTime *0.5f);
			gameObject.GetComponent<Renderer>().material.color = new Vector4(gameObject.GetComponent<Renderer>().material.color.r, gameObject.GetComponent<Renderer>().material.color.g ,  gameObject.GetComponent<Renderer>().material.color.b, trasparency);
			}
		else {
			Destroy(gameObject );
			}

	}
}

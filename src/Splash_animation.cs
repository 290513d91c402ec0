/*
 * On enable, places the object at a random point and flies splash from (8.5, 8.5) toward it. Once
 * splash comes within 0.4 on both axes, it calls splash's meteor_power.OnMouseDown_ and stops
 * until the next enable.
 */
using UnityEngine;

public class Splash_animation : MonoBehaviour {


	public float random_time;
	public GameObject destination, splash;

	public float speed;
	int meteor_position_state;
	// Use this for initialization

	void OnEnable(){
	
		random_time =0f;
		gameObject.transform.position =new Vector2( Random.Range(-2.4f,2.4f), Random.Range(-4f,4f));
		speed =1;
		meteor_position_state =0;
	
	
	}


	// Update is called once per frame
	void Update () {
		if(meteor_position_state==1){
			return;}
		
		random_time -=Time.deltaTime;
		
		if(random_time<=0){
			speed+=Time.deltaTime;
			// speed starts at 1, so t starts at 0.85 and clamps at 1 about 0.18 s later.
			splash.transform.position=Vector3.Lerp ( new Vector3(8.5f,8.5f, -9.69f) ,gameObject.transform.position, speed*0.85f);
			
			}
		
		if(gameObject.transform.position.x+0.4f >=splash.transform.position.x )
			if(gameObject.transform.position.y+0.4f >= splash.transform.position.y){
			splash.GetComponent<meteor_power>().OnMouseDown_();
			meteor_position_state =1;
			
			}
		}
}

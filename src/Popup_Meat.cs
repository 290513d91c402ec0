/*
 * Slides the object between two heights. function_popup_anim raises the target to y -4.8 and
 * restarts a timer, and Update eases the position toward the target, sending it back to y -5.8 two
 * seconds later.
 */
using UnityEngine;




public class Popup_Meat : MonoBehaviour {
	float speed;
	Vector3 new_position;
	float time_for_popup_down;
	int state_for_anim ;
	







	// Use this for initialization
	void  Start (){
	speed = 0;
	new_position= new Vector3(0f,-5.8f, -12f);
	time_for_popup_down = 5;
	state_for_anim =0 ;
		
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		speed+=Time.deltaTime;
	time_for_popup_down+=Time.deltaTime;
	
	   gameObject.transform.position= Vector3.Lerp (gameObject.transform.position, new_position, speed);
	if(time_for_popup_down > 2 && state_for_anim ==1){
	
		speed=0;
		new_position= new Vector3(0f,-5.8f, -12f);
		state_for_anim=2;
		
		}
	
	
	}
	
	public void function_popup_anim(){
		
		
		state_for_anim =1;
		time_for_popup_down = 0;
		speed=0;
		new_position= new Vector3(0f, -4.8f, -12f);

	}
}

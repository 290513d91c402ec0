/*
 * Drains an image as a countdown. Each for_anim method sets a duration from a stored upgrade level
 * plus a base and refills the image. Update lowers fillAmount to zero, then enables
 * object_anim_script's BoxCollider2D and disables this component.
 */
using UnityEngine;
using UnityEngine.UI;



public class Power_Canvas_anim : MonoBehaviour {

	public GameObject object_anim_script;
	public Image canvas_image;
	float time_for_canvas;
	float timecount;
	
	
	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	timecount+=Time.deltaTime;
	if(timecount >time_for_canvas){
		disabling_object ();}
		else {
			canvas_image.fillAmount=Mathf.Lerp (1,0,timecount/time_for_canvas);
		}
	}
	
	
	void disabling_object(){
		object_anim_script.GetComponent<BoxCollider2D>().enabled=true;
		canvas_image.fillAmount=0;
		gameObject.GetComponent<Power_Canvas_anim>().enabled=false;
		}
	
	
	
	
	
	public  void for_anim_meteor(){
	
	
		// Example: Upgrade_meteor 2 gives 5 s, so the fill is 0.5 at 2.5 s. These methods reset
		// the timer but do not re-enable the component.
		time_for_canvas = PlayerPrefs.GetInt("Upgrade_meteor")+3;
		
		
		canvas_image.fillAmount=1;
		timecount=0;
	}
	
	public  void for_anim_soul(){
		time_for_canvas =PlayerPrefs.GetInt("Upgrade_soul")+2.5f;
		
		canvas_image.fillAmount=1;
		timecount=0;
	}
	public  void for_anim_slowtime(){
		time_for_canvas = PlayerPrefs.GetInt("Upgrade_time")+3f;
		
		canvas_image.fillAmount=1;
		timecount=0;
	}
}

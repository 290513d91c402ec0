/*
 * Makes the object pulse. Start enlarges its scale by 1.2 and keeps that as the peak, and Update
 * lerps the scale between 80% of the peak and the peak. Each time a bound is passed, it resets the
 * step and switches the target.
 */
using UnityEngine;

public class New_Level_Unlocke_Blinking : MonoBehaviour {


	private Vector3 newScaleVec;

	private float scaling_anim;
	public float scalling_multiplier;
	private Vector3 initial_sclae;
	private float speed;
	private int animation_turn = 0; 
	
	
	// Use this for initialization
	void  Start () {
		scaling_anim = 5;
		// Start always sets this to 1.2, so any value set in the inspector is replaced.
		scalling_multiplier = 1.2f;
		initial_sclae = gameObject.transform.localScale*scalling_multiplier;
		gameObject.transform.localScale = gameObject.transform.localScale*scalling_multiplier;

		newScaleVec =gameObject.transform.localScale ;
		speed = 0;
		animation_turn = 0;
	}
	
	// Update is called once per frame
	void  Update () {
		 speed = speed+ (Time.deltaTime*0.8f);

		
		if(animation_turn==0){
			gameObject.transform.localScale =Vector3.Lerp(initial_sclae-initial_sclae/scaling_anim, newScaleVec, speed );
		}
		else {
			gameObject.transform.localScale =Vector3.Lerp(initial_sclae, newScaleVec, speed );
		} 
		
		
		if(animation_turn==0){
			if(gameObject.transform.localScale.x >= initial_sclae.x){
		
				speed=0f;
				
			// The new target is 60% of the peak, past the 80% bound, so shrinking from the peak
			// crosses the bound at t 0.5, about 0.63 s at 0.8 per second.
			newScaleVec =initial_sclae-initial_sclae/(scaling_anim/2);
			animation_turn =1;
			}
		}

		
		else if(animation_turn==1){
			if(gameObject.transform.localScale.x <= initial_sclae.x-initial_sclae.x/scaling_anim){
				speed=0;
			newScaleVec =initial_sclae+initial_sclae/(scaling_anim/2);
			animation_turn =0;
			}
		}

	} 
	
}

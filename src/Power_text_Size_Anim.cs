/*
 * Plays a one-second pop on the object's scale. A click or function_for_animation_start resets the
 * scale to 2 and starts the timer. For the first half second Update grows the scale up to about
 * 3.5, then it shrinks the scale and snaps it back to 2.
 */
using UnityEngine;

public class Power_text_Size_Anim : MonoBehaviour {
	float time_delay_for_scaling ;
	float scale_of_text;
	// Use this for initialization
	public void Start () {
	
		gameObject.transform.localScale =new Vector2 (2, 2);
		time_delay_for_scaling  = -1;
		}
	
	// Update is called once per frame
	void Update () {
	time_delay_for_scaling -=Time.deltaTime ;
	if(time_delay_for_scaling >= 0 )
		{
			if(time_delay_for_scaling>=0.5){
		if(gameObject.transform.localScale.x<= 3.5)
		{
			if(gameObject.transform.localScale.y<= 3.5)
			{
				
				Vector3 scale_vec= new Vector3(0.3f,0.3f,0);
				// Growth per frame is 0.3 plus (scale minus 0.3) times deltaTime*1.2. At scale 2
				// and 60 fps that is about 0.33, so the 3.5 cap is reached within a few frames.
				gameObject.transform.localScale += Vector3.Lerp(scale_vec,gameObject.transform.localScale, Time.deltaTime*1.2f );
				return;
				
				}
				}
			}
			
			if(gameObject.transform.localScale.x>= 2 )
			{
					if(gameObject.transform.localScale.y>= 2  )
			{
				
				Vector3 scale_vec= new Vector3(0.3f,0.3f,0);
				gameObject.transform.localScale -= Vector3.Lerp(scale_vec,gameObject.transform.localScale, Time.deltaTime*1.2f );
				
				if(gameObject.transform.localScale.x<= 2)
				{
					if(gameObject.transform.localScale.y<= 2)
					
					{
						gameObject.transform.localScale = new Vector2 (2, 2);
						}
					
					
					}
				
			}
			
			}
			}
		
	
	}
	
	public void function_for_animation_start(){
		gameObject.transform.localScale =new Vector2 (2, 2);

		time_delay_for_scaling=1;
		
		
		}
	
	void OnMouseDown(){
		
	gameObject.transform.localScale =new Vector2 (2, 2);

		time_delay_for_scaling=1;
	}
}

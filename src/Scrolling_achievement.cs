/*
 * Moves the object toward a fixed height on a vertical touch swipe. The first move of the first
 * touch picks a target, and Update lerps from the position at that moment toward it.
 */
using UnityEngine;

public class Scrolling_achievement : MonoBehaviour {



	private Vector2 startTouch;
	private Vector3 startPos;
	private Vector3 newPosition;
	
	private float swipeStartTime;
	
	private bool couldBeSwipe;
	private float maxSwipeTime , minSwipeDist ;
	public float max_jump ,speed ;
	
	public Vector3 nextposition ;
	
	bool is_swipe  ;
public Vector3 startMarker ;
public Vector3 endMarker ;


	// Use this for initialization
	void Start () {
		is_swipe =false;
		speed = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
		// The step grows by 0.03 per frame plus deltaTime, so at 60 fps the lerp completes in
		// about 22 frames.
		speed +=Time.deltaTime +0.03f;
			gameObject.transform.position= Vector3.Lerp (startMarker , endMarker  , speed);
		
			if (Input.touchCount > 0)
			{ Touch touch = Input.GetTouch(0);
			  if (touch.phase == TouchPhase.Began)
			    { startTouch = touch.position; }
			    if (touch.phase == TouchPhase.Moved)
			    {
					 if(!is_swipe){
		if(startTouch.y > touch.position.y ){
		is_swipe =true;
			
			
			print ("down");
	
			speed =0;
			startMarker = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y ,gameObject.transform.position.z);
				
				// The target y is absolute: it is the sign of startTouch minus the current touch.
				// A downward drag aims at y 1, and an upward one aims at y -1.
				endMarker = new Vector3(gameObject.transform.position.x ,Mathf.Sign( startTouch.y - touch.position.y) ,gameObject.transform.position.z);

			    
			    
			    
			    }
			if(startTouch.y < touch.position.y ){
			is_swipe =true;
		
			
			print ("up");
		
			speed =0;
		startMarker = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y ,gameObject.transform.position.z);
				
				endMarker = new Vector3(gameObject.transform.position.x ,Mathf.Sign( startTouch.y - touch.position.y) ,gameObject.transform.position.z);
			    
			    }
			    }
			    
			    } if (touch.phase == TouchPhase.Ended)
			    { 
				    	// Lifting the finger lets the next touch start another swipe.
				    	is_swipe =false;
			    }
			    
			    
			    
			    
			    }
		}

}

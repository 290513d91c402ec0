/*
 * Scrolls the object vertically by drag and fling. A press anywhere starts following the pointer's
 * world y, and the release measures the swipe in pixels. A quick, long swipe sets markers that
 * Update lerps between, retargeting to y -7.225106 or 5.069907 when the position passes either
 * bound.
 */
using UnityEngine;

public class SwipeDetector : MonoBehaviour {

	public enum SwipeDirection
	{
		None, Up,Down};
	
	public float comfortZone = 70.0f;
	public float minSwipeDist = 14.0f;
	public float maxSwipeTime = .5f;
	
	private RaycastHit2D hit;
	private Vector3 mouse_position;
	
	
	private float startTime;
	
	private Vector2 startPos;
	public float swipeTime ;
	public float swipeDist;
	public Vector3 startMarker ;
	public Vector3 endMarker ;

	public float speed ;
	private bool swipe_ = false ;

	public SwipeDirection lastSwipe;
	public float lastSwipeTime;
	
	bool ismove = false ;
	// Use this for initialization


	Vector3 currentPos;
	
	Vector3 startPos_;
	
	public float  maximum_position  , minimum_position;
	
	GameObject mainflow_ ;
	
	int packnumber;
	GameObject gameobj;
	
	public bool ismovee;

	void Start () {
		ismovee = true;
		startMarker = endMarker = transform.position;
	
	
	}
	
	
	// Update is called once per frame
	void Update () {

		if(ismove){
			currentPos =  Camera.main.ScreenToWorldPoint(Input.mousePosition);
			
			// A frame's move is skipped, not clamped, if it would leave the open range between
			// minimum_position and maximum_position. startPos_ still advances, so that frame's
			// movement is lost.
			if(transform.position.y +currentPos.y - startPos_.y > minimum_position){
				if(transform.position.y +currentPos.y - startPos_.y < maximum_position){
					transform.position += new Vector3(0, (currentPos.y - startPos_.y), 0);
				}
			}
			startPos_ = currentPos;
			
			
			if (Input.GetMouseButtonUp(0)) {
				ismove = false;
				// Releasing ends the drag and runs the fling check in OnMouseUp.
				OnMouseUp();
			}
		}
		
		// Presses are caught anywhere on screen, not only over this object.
		if (Input.GetMouseButtonDown(0)) {
			OnMouseDown();
		}
		
		
		if(!swipe_){
			speed +=Time.deltaTime +0.03f;
			// t is speed scaled by swipeDist/60, so a 120-pixel fling runs twice as fast as a
			// 60-pixel one. With swipeDist at 0, the object stays on startMarker.
			gameObject.transform.position= Vector3.Lerp (startMarker , endMarker  , speed * swipeDist/60);
			
			
			// speed is not reset here, so if t is already past 1 the object lands on the bound on
			// the next frame.
			if(gameObject.transform.position.y <  -7.225106){
				startMarker = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y ,gameObject.transform.position.z);
				
				endMarker = new Vector3(gameObject.transform.position.x , -7.225106f ,gameObject.transform.position.z);
			}
			if(gameObject.transform.position.y >  5.069907    ){
				startMarker = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y ,gameObject.transform.position.z);
				
				endMarker = new Vector3(gameObject.transform.position.x , 5.069907f ,gameObject.transform.position.z);
			}
			
		}
	}
	
	
	public void OnMouseDrag() {
		
		swipe_ = true;
		ismove = true;
		ismovee =true;
	}
	
	public void OnMouseUp() {
		
		 swipeTime = Time.time - startTime;
		 // startPos and mousePosition are both pixels. A release without a fling keeps the list
		 // where it was dragged.
		 startMarker = endMarker = gameObject.transform.position;
		 // Only the vertical pixel difference counts.
		 swipeDist = (new Vector3(0 , Input.mousePosition.y ,0  ) - new Vector3(0 , startPos.y , 0)).magnitude;
		
		
		
		// A fling needs release within 0.5 s and over 14 pixels.
		if (swipeTime < maxSwipeTime && 
		    swipeDist > minSwipeDist) {
			
			
			float direction = Mathf.Sign(Input.mousePosition.y - startPos.y);
			if (direction > 0) {
				lastSwipeTime = 0;
				
				
				// Example: a 140-pixel upward fling targets 14 units higher, and t reaches 1 once
				// speed is about 0.43, roughly ten frames at 60 fps.
				speed =0;
				lastSwipe = SwipeDirection.Up;
				startMarker = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y ,gameObject.transform.position.z);
				
				// Target y is the swipe distance over 10, added to the current position.
				endMarker = new Vector3(gameObject.transform.position.x ,  gameObject.transform.position.y + swipeDist/10 ,gameObject.transform.position.z);
			
			} else if (direction < 0) {
				lastSwipeTime = 0;
				
				
				speed =0;
				lastSwipe = SwipeDirection.Down;
				startMarker = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y ,gameObject.transform.position.z);
				
				endMarker = new Vector3(gameObject.transform.position.x , gameObject.transform.position.y - swipeDist/10 ,gameObject.transform.position.z);
				
			}
			lastSwipeTime = Time.time;
		}
		
		
		
		
		// Clearing swipe_ hands the position back to Update's lerp.
		swipe_ =false;
	}
	
	
	public void OnMouseDown() {
		swipe_ = true;
		lastSwipe = SwipeDirection.None;
		lastSwipeTime = 0;
		// The drag's start point is in world coordinates, the fling's in pixels.
		startPos = Input.mousePosition;
		startPos_ = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		startTime = Time.time;
		currentPos = startPos_;
		
		// ismove makes Update follow the pointer from the next frame.
		ismove = true;
		ismovee = true;
		
		
	}
	
	
	
}

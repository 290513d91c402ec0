/*
 * A sprite button that reacts to a press and, on a release over it, plays an optional click sound.
 * It then either loads the scene named levelName or sends methodname as a message to the object
 * tagged main_handler. Presses do nothing unless main_handler.click_state is 0. Feedback is a swap
 * to the actived sprite or, with no actived sprite, a shrink by 1.1. With dontreturnnormalstate
 * the button acts as a toggle instead.
 */
using UnityEngine;

public class ActionBtn : MonoBehaviour {
	public Sprite normal;
	public Sprite actived;
	public bool dontreturnnormalstate;
	public string levelName;
	public GameObject targetobject;
	public string methodname;
	public AudioClip sfxButton;
	private SpriteRenderer spriteRenderer;
	private Vector3 initialscale;
	private bool currentimage;
	private bool ready;
	
	void Start()
	{
		spriteRenderer = GetComponent<SpriteRenderer>();
		initialscale = transform.localScale;
		// Any target set in the inspector is replaced by the tagged object, which is null if none
		// exists.
		targetobject = GameObject.FindGameObjectWithTag("main_handler");
	}
	void OnMouseDown()
	{
		if(main_handler.click_state == 0)
		{
			if(actived != null)
			{
				if(dontreturnnormalstate)
					DontReturnToNormalState();
				else
					spriteRenderer.sprite = actived;
			}
			else
			{
				// Dividing by 1.1 turns a scale of 1 into about 0.909. Release and exit reset to
				// initialscale rather than multiplying back, so repeated presses do not drift.
				transform.localScale = new Vector3(transform.localScale.x/1.1f, transform.localScale.y/1.1f, transform.localScale.z/1.1f);
			}
		}
	}
	void PlaySound () {
		// A missing "sound" key reads as 0, so sound is on by default.
		if(PlayerPrefs.GetInt("sound") == 0 && sfxButton != null)
			AudioSource.PlayClipAtPoint(sfxButton, transform.position);
	}
	void DontReturnToNormalState()
	{
		transform.localScale = new Vector3(transform.localScale.x/1.1f, transform.localScale.y/1.1f, transform.localScale.z/1.1f);
	}
	
	void DontReturnToNormalStateUp()
	{
		transform.localScale = initialscale;
		// currentimage starts false, so the first toggle release shows normal and sets it true,
		// and the next shows actived.
		if(normal != null && currentimage)
		{
			spriteRenderer.sprite = actived;
			currentimage = !currentimage;
		}
		else if(actived != null && !currentimage)
		{
			spriteRenderer.sprite = normal;
			currentimage = !currentimage;
		}
		PlaySound();
	}
	
	void DontReturnToNormalStateOut()
	{
		transform.localScale = initialscale;
	}
	
	void OnMouseUpAsButton()
	{
		if(main_handler.click_state == 0)
		{
			if(normal != null)
			{
				if(dontreturnnormalstate)
					DontReturnToNormalStateUp();
				else
				{
					spriteRenderer.sprite = normal;
					PlaySound();
				}
			}
			else
			{
				transform.localScale = initialscale;
				PlaySound();
			}
			// A non-empty levelName takes precedence and no message is sent.
			if(levelName != string.Empty)
			{
				Application.LoadLevel(levelName);
			}
			else if(targetobject != null)
			{
				targetobject.SendMessage(methodname);
			}
		}
	}
	void OnMouseExit()
	{
		if(normal != null)
		{
			if(dontreturnnormalstate)
				DontReturnToNormalStateOut();
			else
				spriteRenderer.sprite = normal;
		} 
		else
		{
			transform.localScale = initialscale;
		}
	}
	void Update ()
	{
	}
}

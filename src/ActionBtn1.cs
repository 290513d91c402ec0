/*
 * Works like ActionBtn: the same press feedback, click sound and scene-or-message dispatch on
 * release. It adds a lives check for level buttons on scene index 3. There, any button except
 * back_btn is blocked when no lives remain and shows a no_more_lives popup instead. Otherwise the
 * button's own name is parsed as the level number and stored in main_handler.number_level before
 * the message goes out.
 */
using UnityEngine;

public class ActionBtn1 : MonoBehaviour {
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
		// This overrides any inspector value with the object tagged main_handler.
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
				// Shrinks by 1.1 while held; release or exit restores the scale captured in Start.
				transform.localScale = new Vector3(transform.localScale.x/1.1f, transform.localScale.y/1.1f, transform.localScale.z/1.1f);
			}
		}
	}
	void PlaySound () {
		// Sound plays only while "sound" is 0, which includes a missing key.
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
		// This is a two-state toggle: the first release shows normal, and each later release
		// alternates between actived and normal.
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
			if(levelName != string.Empty)
			{
				Application.LoadLevel(levelName);
			}
			else if(targetobject != null)
			{
				// Any click sound has played above, before the lives check, so a blocked press
				// still gives audio feedback.
				// Only applies on scene 3, to buttons other than back_btn, and only while no
				// "no_more_live" popup exists, so repeated taps do not stack popups.
				if(gameObject.name != "back_btn" && Application.loadedLevel == 3 && GameObject.FindGameObjectWithTag("no_more_live") == null)
				{
					// Zero or a negative count blocks the level.
					if(PlayerPrefs.GetInt("lives_calculator") <= 0)
					{
						Instantiate(Resources.Load("prefab_of_every_stage/no_more_lives"));
					}
					else
					{
						// int.Parse throws on a non-numeric name, so level buttons here must be
						// named by number. For example, a button named "12" stores 12 before the
						// message is sent.
						main_handler.number_level = int.Parse(gameObject.name);
						targetobject.SendMessage(methodname);
					}
				}
				else
				{
					targetobject.SendMessage(methodname);
				}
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

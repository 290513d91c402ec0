/*
 * Handles two rating-popup buttons, chosen by object name. Each button stores rate_us, sets
 * main_handler.popup_state, has the object tagged main_handler create a popup, and destroys
 * parent. Objects with any other name do nothing.
 */
using UnityEngine;

public class Rate_Popup_Task : MonoBehaviour {


	private GameObject mainhandler;
	public GameObject parent;
	// Use this for initialization
	void Start () {
		mainhandler = GameObject.FindGameObjectWithTag("main_handler");
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public void OnMouseUp(){

			if(gameObject.name =="5star"){
			
				PlayerPrefs.SetInt("rate_us",1);
				main_handler.popup_state = 1;
				mainhandler.GetComponent<main_handler>().create_popup();
				 Destroy(parent);
				
				
				}
		
		else if(gameObject.name =="remindlater"){
			
			PlayerPrefs.SetInt("rate_us",0);
			main_handler.popup_state = 5;
			mainhandler.GetComponent<main_handler>().create_popup();
				Destroy(parent);
			
			
			}
		
		
		}

}

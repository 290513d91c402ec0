/*
 * A shop button for one of four upgrades, chosen by this object's name, with each level stored in
 * PlayerPrefs under the same key. The next level costs 100 times the level plus 100 brains. Start
 * shows that cost and enables one sprite per owned level. A click spends the brains when the
 * player has enough, raises the level, and shows the next cost and sprite. Once the level is 6,
 * the type_max method writes Max, removes brain_cross and destroys this component, so later clicks
 * do nothing.
 */
using UnityEngine;

public class Upgrade_power : MonoBehaviour {

	public SpriteRenderer[] upgrade_sprites;
	public TextMesh cost_for_upgradation_text;
	int cost_for_upgradation_value;
	/// <summary>
	/// The current level, read again from PlayerPrefs before each use.
	/// </summary>
	int upgrade_index;
	public TextMesh brain_text;
	public GameObject brain_cross;

	// Use this for initialization
	void Start () {

		if(gameObject.name=="Upgrade_live")
		{
			 upgrade_index = PlayerPrefs.GetInt ("Upgrade_live");
			// For example, level 2 shows a cost of 300, and a missing key reads as level 0 and
			// shows 100.
			cost_for_upgradation_text.text = (100 * upgrade_index + 100).ToString ();
			// Enables sprite c-1 for each owned level, so upgrade_sprites needs at least as many
			// entries as the stored level.
			for (int c = 1; c <= upgrade_index; c++) {
				upgrade_sprites[c-1].enabled = true;
			}
			type_max_Upgrade_live();
		
		}
		else if (gameObject.name=="Upgrade_soul")
		{
			 upgrade_index = PlayerPrefs.GetInt ("Upgrade_soul");
			cost_for_upgradation_text.text = (100 * upgrade_index + 100).ToString ();
			for (int c = 1; c <= upgrade_index; c++) {
				upgrade_sprites[c-1].enabled = true;
			}
			type_max_Upgrade_soul();
		}
		else if (gameObject.name=="Upgrade_meteor")
		{
			 upgrade_index = PlayerPrefs.GetInt ("Upgrade_meteor");
			cost_for_upgradation_text.text = (100 * upgrade_index + 100).ToString ();
			for (int c = 1; c <= upgrade_index; c++) {
				upgrade_sprites[c-1].enabled = true;
			}
			type_max_Upgrade_meteor();
		}
		else if (gameObject.name=="Upgrade_time")
		{
			 upgrade_index = PlayerPrefs.GetInt ("Upgrade_time");
			cost_for_upgradation_text.text = (100 * upgrade_index + 100).ToString ();
			for (int c = 1; c <= upgrade_index; c++) {
				upgrade_sprites[c-1].enabled = true;
			}
			type_max_Upgrade_time();
		}

	
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnMouseDown()
	{
		if (gameObject.name == "Upgrade_live") {
			upgrade_index = PlayerPrefs.GetInt ("Upgrade_live");
			// Passes when brains minus cost is 0 or more, and the level is below 6. A missing
			// brain key reads as 0 and always fails, so the default of 10 in the SetInt line below
			// is never used. For example, at level 1 with 200 brains the cost is 200, the check
			// passes, and 0 brains remain.
			if(upgrade_index<6 && PlayerPrefs.GetInt ("brain") - (100 * upgrade_index + 100)>-1)
			{
			brain_text.text = (PlayerPrefs.GetInt ("brain") - (100 * upgrade_index + 100)).ToString ();
			PlayerPrefs.SetInt ("brain", PlayerPrefs.GetInt ("brain", 10) - (100 * upgrade_index + 100));
			upgrade_index = PlayerPrefs.GetInt ("Upgrade_live");
			PlayerPrefs.SetInt ("Upgrade_live", upgrade_index + 1);
			cost_for_upgradation_text.text = (100 * (upgrade_index+1) +100).ToString ();
			// upgrade_index still holds the old level, which is the zero-based index of the new
			// level's sprite. Buying level 3 from level 2 enables upgrade_sprites[2].
			upgrade_sprites [upgrade_index].enabled = true;
			// Stores 3 plus the new level; Watch_video_One_Time_Event compares against this value.
			PlayerPrefs.SetInt ("lives_calculator",3+PlayerPrefs.GetInt("Upgrade_live"));
				type_max_Upgrade_live();
			}
				
		} 
		else if (gameObject.name == "Upgrade_soul") {
			upgrade_index = PlayerPrefs.GetInt ("Upgrade_soul");
			if(upgrade_index<6 && PlayerPrefs.GetInt ("brain") - (100 * upgrade_index + 100)>-1)
			{
				brain_text.text = (PlayerPrefs.GetInt ("brain") - (100 * upgrade_index + 100)).ToString ();
				PlayerPrefs.SetInt ("brain", PlayerPrefs.GetInt ("brain", 10) - (100 * upgrade_index + 100));
				upgrade_index = PlayerPrefs.GetInt ("Upgrade_soul");
				PlayerPrefs.SetInt ("Upgrade_soul", upgrade_index + 1);
				cost_for_upgradation_text.text = (100 * (upgrade_index+1) +100).ToString ();
				upgrade_sprites [upgrade_index].enabled = true;
				type_max_Upgrade_soul();
			}
		
		
		}
		else if (gameObject.name == "Upgrade_meteor") {
			upgrade_index = PlayerPrefs.GetInt ("Upgrade_meteor");
			if(upgrade_index<6 && PlayerPrefs.GetInt ("brain") - (100 * upgrade_index + 100)>-1)
			{
				brain_text.text = (PlayerPrefs.GetInt ("brain") - (100 * upgrade_index + 100)).ToString ();
				PlayerPrefs.SetInt ("brain", PlayerPrefs.GetInt ("brain", 10) - (100 * upgrade_index + 100));
				upgrade_index = PlayerPrefs.GetInt ("Upgrade_meteor");
				PlayerPrefs.SetInt ("Upgrade_meteor", upgrade_index + 1);
				cost_for_upgradation_text.text = (100 * (upgrade_index+1) +100).ToString ();
				upgrade_sprites [upgrade_index].enabled = true;
				type_max_Upgrade_meteor();
			}

		}
		else if (gameObject.name == "Upgrade_time") {
			upgrade_index = PlayerPrefs.GetInt ("Upgrade_time");
			if(upgrade_index<6 && PlayerPrefs.GetInt ("brain") - (100 * upgrade_index + 100)>-1)
			{
				brain_text.text = (PlayerPrefs.GetInt ("brain") - (100 * upgrade_index + 100)).ToString ();
				PlayerPrefs.SetInt ("brain", PlayerPrefs.GetInt ("brain", 10) - (100 * upgrade_index + 100));
				upgrade_index = PlayerPrefs.GetInt ("Upgrade_time");
				PlayerPrefs.SetInt ("Upgrade_time", upgrade_index + 1);
				cost_for_upgradation_text.text = (100 * (upgrade_index+1) +100).ToString ();
				upgrade_sprites [upgrade_index].enabled = true;
				type_max_Upgrade_time();
			}
		
		
		}
		
	}
	/// <summary>
	/// Destroy(this) removes only this component, so the sprites and cost text stay in the scene
	/// with the Max label.
	/// </summary>
	void type_max_Upgrade_live()
	{
		if (PlayerPrefs.GetInt ("Upgrade_live") == 6) {
			cost_for_upgradation_text.text = "Max";
			cost_for_upgradation_text.fontSize = 50;
			cost_for_upgradation_text.transform.localPosition=new Vector2(-2.1f,-1.57f);
			Destroy (brain_cross);
			Destroy (this);
			
		}
	}
	void type_max_Upgrade_soul()
	{
		if (PlayerPrefs.GetInt ("Upgrade_soul") == 6) {
			cost_for_upgradation_text.text = "Max";
			cost_for_upgradation_text.fontSize = 50;
			cost_for_upgradation_text.transform.localPosition=new Vector2(-2.1f,-1.57f);
			Destroy (brain_cross);
			Destroy (this);
			
		}
	}
	void type_max_Upgrade_meteor()
	{
		if (PlayerPrefs.GetInt ("Upgrade_meteor") == 6) {
			cost_for_upgradation_text.text = "Max";
			cost_for_upgradation_text.fontSize = 50;
			cost_for_upgradation_text.transform.localPosition=new Vector2(-2.1f,-1.57f);
			Destroy (brain_cross);
			Destroy (this);
			
		}
	}
	void type_max_Upgrade_time()
	{
		if (PlayerPrefs.GetInt ("Upgrade_time") == 6) {
			cost_for_upgradation_text.text = "Max";
			cost_for_upgradation_text.fontSize = 50;
			cost_for_upgradation_text.transform.localPosition=new Vector2(-2.1f,-1.57f);
			Destroy (brain_cross);
			Destroy (this);
			
		}
	}


}

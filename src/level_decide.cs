using UnityEngine;

public class level_decide : MonoBehaviour {

	int level_number;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}
	/// <summary>
	/// The button's name must be the level number. The scene index is that number plus 3, and
	/// int.Parse throws on a non-numeric name.
	/// </summary>
	public void level_select(GameObject gameobj)
	{
		level_number = int.Parse(gameobj.name);
		PlayerPrefs.SetInt("level",level_number);
		Application.LoadLevel(level_number+3);
	}
}

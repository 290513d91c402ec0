/*
 * Shows one achievement as locked or unlocked from a saved counter. Both text meshes start in an
 * orange tint. Once the PlayerPrefs value stored under player_pref_name reaches achivement_count,
 * the trophy sprite replaces the before image and the texts turn white.
 */
using UnityEngine;

public class Achive_Task : MonoBehaviour {

	public GameObject before_acheivement_image;
	public GameObject after_acheivement_image;
	public GameObject[] text;
	public int achivement_count;
	public string player_pref_name;
	// Use this for initialization
	void Start () {
		text[0].GetComponent<TextMesh>().color = new Vector4(0.92f,0.64f,0.07f,1);
		text[1].GetComponent<TextMesh>().color = new Vector4(0.92f,0.64f,0.07f,1);
		// The threshold is inclusive: a saved value equal to achivement_count already unlocks.
		if(PlayerPrefs.GetInt(player_pref_name) >= achivement_count)
		{
			after_acheivement_image.SetActive(true);
			after_acheivement_image.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("prefab/trophy");
			after_acheivement_image.transform.localScale = new Vector3(0.7f,0.7f,1);
			after_acheivement_image.transform.localPosition = new Vector3(-4.2f,0,-2);
			before_acheivement_image.SetActive(false);
			text[0].GetComponent<TextMesh>().color = Color.white;
			text[1].GetComponent<TextMesh>().color = Color.white;
		}
	}
}

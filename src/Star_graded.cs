/*
 * Lights one star for each PlayerPrefs key set to 1, using keys made of the parent's level number
 * followed by 0, 1 or 2 (level 12 reads "120" to "122"). Stars fill from index 0, and any hit
 * enables the nearest BoxCollider2D.
 */
using UnityEngine;

public class Star_graded : MonoBehaviour {

	public GameObject[] star ;
	int index_of_live;
	public int level_number ;
	int index=0;
	// Use this for initialization
	void Start () {
	index =0;
	level_number = int.Parse(gameObject.transform.parent.name);
		index_of_live = 0;
		while(index_of_live<3){
			if(PlayerPrefs.GetInt(""+level_number+""+index_of_live)==1){
			
				star[index].SetActive(true);
				gameObject.GetComponentInParent<BoxCollider2D>().enabled =true;
				index++;
				
			}
			
	index_of_live ++;
		}
	}
}

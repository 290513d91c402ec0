/*
 * Lets the player spend 3 of the stored "brain" count to set "lives_calculator" to 3 plus
 * "Upgrade_live", then refreshes the count text.
 */
using UnityEngine;

public class More_lives_Task : MonoBehaviour
{
    public TextMesh meat_count;
    void Start () {
        meat_count.text = PlayerPrefs.GetInt("brain", 0).ToString();
    }
	
	private void OnMouseUp()
	{
		// Nothing is spent when lives already equal the target, for example Upgrade_live 2 with
		// lives_calculator 5.
		if (gameObject.name == "buy_lives_with_meat" && PlayerPrefs.GetInt("brain") >= 3 && (3+PlayerPrefs.GetInt("Upgrade_live")) != PlayerPrefs.GetInt("lives_calculator"))
		{
            PlayerPrefs.SetInt("lives_calculator" , (3+PlayerPrefs.GetInt("Upgrade_live")));
			PlayerPrefs.SetInt("brain", PlayerPrefs.GetInt("brain", 10) - 3);
			meat_count.text = PlayerPrefs.GetInt("brain", 0).ToString();
		}
	}
}

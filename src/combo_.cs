using UnityEngine;

/// <summary>
/// The combo text over a monster: shows the streak, then hides itself about a second later.
/// </summary>
public class combo_ : MonoBehaviour {

	float time_for_hide;

	// Update is called once per frame
	void Update () {
		time_for_hide -= Time.deltaTime;
		if(time_for_hide <= 0)
		{
			gameObject.SetActive(false);
		}
	}

	public void for_combo_active_task()
	{
		GetComponent<TextMesh>().text = "x" + main_handler.combo_points;
		time_for_hide = 1f;
	}
}

/*
 * In survival mode, raises the level whenever the shared main_handler points reach the current
 * threshold and no object tagged wave_start exists, then updates the level label and spawns the
 * level-name prefab if none is showing.
 */
using UnityEngine;

public class Score_survival : MonoBehaviour {

    private int points;

    private int level;

    private int number;

    public GUIText points_score;

    public GUIText level_name;

    public static int level_run_state;

    void Start()
    {
        points = 300;

        level = 1;

        number = 50;

        level_run_state = 1;

        if (Application.loadedLevelName != "survival_mode")
        {
            Destroy(this);
        }
    }

    void Update()
    {
        if (main_handler.points_int >=  points && GameObject.FindGameObjectWithTag("wave_start") == null)
        {

            // The threshold grows by 300 plus a widening step, so 300 becomes 650 (number 50),
            // then 1100 (number 150).
            points = 300 + points + number;

            number = number + 100;

            level = level + 1;

            level_name.text = "Level " + level;

            if (GameObject.FindGameObjectWithTag("level_name_survival") == null)
            {
                Instantiate(Resources.Load("prefab_of_every_stage/level_name"));
            }
        }
    }
}

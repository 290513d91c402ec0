/*
 * Waits three seconds, then fades the renderer's alpha from 1 at 2 per second and destroys the
 * object at 0, while forcing Time.timeScale to 1 every frame.
 */
using UnityEngine;

public class tTransparency_and_delete : MonoBehaviour {

    float count;
    float transparency_;

    Vector2 newScaleVec;
    Vector2 oldScaleVec;

    float for_time_image_scaling;

    int state_for_pick;

    // Use this for initialization
    void Start () {
        // Starting at -2 means the fade begins once count passes 1, three seconds later.
        count = -2;

        transparency_ = 1;
	}
	
	// Update is called once per frame
	void Update () {
        Time.timeScale = 1;

        count += Time.deltaTime;

        if (count > 1)
        {

            transparency_ -= Time.deltaTime * 2;
            gameObject.GetComponent<Renderer>().material.color = new Vector4(gameObject.GetComponent<Renderer>().material.color.r, gameObject.GetComponent<Renderer>().material.color.g, gameObject.GetComponent<Renderer>().material.color.b, transparency_);
        }

        if (transparency_ < 0)
        {
            Destroy(gameObject);
        }




    }
}

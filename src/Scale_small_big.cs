/*
 * Grows the object to a 0.8 scale while it is near x = 0 and collapses it once it moves away. It
 * grows inside -0.5 < x < 0.5 and shrinks outside ±0.35, so both run in the band between. The
 * final clamp holds x and y within 0 to 0.8 and z at 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Scale_small_big : MonoBehaviour
{
    Vector3 oldScaleVec;
    Vector3 newScaleVec;

    // Use this for initialization
    void Start()
    {
        newScaleVec = new Vector3(0f, 0f, 1f);
        this.gameObject.transform.localScale = new Vector2(0.8f, 0.8f);
    }
    
    // Update is called once per frame
    void Update()
    {
        if (this.gameObject.transform.position.x > -0.5f)
        {
            if (this.gameObject.transform.position.x < 0.5f)
            {
                if (this.gameObject.transform.localScale.y < 0.81f)
                {
                    newScaleVec = new Vector3(0.1f, 0.1f, 1f);
                    // Lerp stays near 0.1 for small t, so each frame adds about 0.1; from 0 the
                    // cap is reached in about eight frames.
                    this.gameObject.transform.localScale += Vector3.Lerp(newScaleVec, this.gameObject.transform.localScale, Time.deltaTime * 0.8f);
                }

            }
        }
        if ((this.gameObject.transform.position.x < -0.35f) || (this.gameObject.transform.position.x > 0.35f))
        {
            if (this.gameObject.transform.localScale.y >= 0f)
            {
                newScaleVec = new Vector3(0f, 0f, 1f);
                // This scales x and y by t: at 60 fps t is about 0.013, so 0.8 falls to about
                // 0.011 in one frame.
                this.gameObject.transform.localScale = Vector3.Lerp(newScaleVec, this.gameObject.transform.localScale, Time.deltaTime * 0.8f);
            }
        }

        Vector3 tempScaleVec = this.gameObject.transform.localScale;
        tempScaleVec.x = Mathf.Clamp(this.gameObject.transform.localScale.x, 0f, 0.8f);
        tempScaleVec.y = Mathf.Clamp(this.gameObject.transform.localScale.y, 0f, 0.8f);
        tempScaleVec.z = Mathf.Clamp(this.gameObject.transform.localScale.z, 1f, 1f);
        this.gameObject.transform.localScale = tempScaleVec;
    }
}

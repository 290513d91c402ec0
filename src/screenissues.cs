/*
 * Rescales the main camera's horizontal projection once at startup, relative to a base aspect
 * ratio.
 */
using UnityEngine;

[System.Serializable]
public partial class screenissues : MonoBehaviour
{
    public float baseAspect;

    public screenissues()
    {
        baseAspect = 0.625f;
    }

    public virtual void Start()
    {
        // 1.0f forces float division; a 1000x1000 screen gives aspect 1, so x is scaled by 1/0.625
        // = 1.6.
        float aspect = 1.0f * Screen.width / Screen.height;
        Camera.main.projectionMatrix = Matrix4x4.Scale(new Vector3(aspect / baseAspect, 1.0f, 1.0f)) * Camera.main.projectionMatrix;
    }
}

/*
 * Component whose per-frame Update does nothing.
 */
using UnityEngine;

[System.Serializable]
public class sprite_player : MonoBehaviour
{
    public virtual void Update()
    {
    }
}

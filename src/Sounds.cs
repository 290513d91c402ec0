/*
 * Plays the clip at a given array index through this object's AudioSource, replacing any clip
 * already set.
 */
using UnityEngine;

[System.Serializable]
public partial class Sounds : MonoBehaviour
{
    public AudioClip[] audioclip_;

    public virtual void Start()
    {
    }

    public virtual void Others(int index)
    {
        GetComponent<AudioSource> ().clip = audioclip_ [index];
        GetComponent<AudioSource> ().Play ();
    }
}

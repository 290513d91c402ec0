using UnityEngine;

public class rock_as_child_ins : MonoBehaviour {
    public Transform rock;
    // Use this for initialization
    void Start ()
    {
        // Detaches first so the rock is parented to this object at its world position, not nested
        // in the old parent.
        transform.parent = null;
        Transform clone;
        clone = Instantiate(rock, transform.position, Quaternion.identity) as Transform;
        clone.transform.parent = gameObject.transform;


        
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}

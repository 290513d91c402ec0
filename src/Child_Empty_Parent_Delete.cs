using UnityEngine;

/// <summary>
/// Only holds a child array; there is no behaviour yet.
/// </summary>
public class Child_Empty_Parent_Delete : MonoBehaviour {
	public GameObject[] child;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

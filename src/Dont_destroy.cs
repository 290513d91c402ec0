using UnityEngine;

/// <summary>
/// Keeps this object alive across scene loads.
/// </summary>
public class Dont_destroy : MonoBehaviour {
	public Dont_destroy()
	{

	}

	// Use this for initialization
	void Awake () {
		DontDestroyOnLoad(gameObject);
	}
	
	// Update is called once per frame
	void Update () {
	}
}

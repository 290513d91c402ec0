/*
 * An empty MonoBehaviour with only an empty constructor, adding no behaviour.
 */
using UnityEngine;

public class For_Achievement : MonoBehaviour {
	public For_Achievement()
	{

	}
}
